/*
 * User action on a popup with an optional Parameter; for OpenFolder, NotifyBalloonViewModel reads
 * the Parameter as the folder path string.
 */
using Elravo.UI.Shared.Wpf;

namespace Elravo.Notifier.Wpf
{
    public class PopupItemAction
    {
        public enum ItemAction
        {
            ClosePopupItem,
            CancelScan,
            OpenFolder,
            Timeout
        }
        public ItemAction ActionType { get; set; }
        public object Parameter { get; set; }
    }
}
