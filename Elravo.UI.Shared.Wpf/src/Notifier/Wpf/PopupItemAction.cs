/*
 * Describes one action raised by a popup item, with an optional parameter supplied by its command.
 */
namespace Elravo.Notifier.Wpf
{
    public class PopupItemAction
    {
        public enum ItemAction
        {
            ClosePopupItem = 0,
            CancelScan = 1,
            OpenFolder = 2,
            Timeout = 3,
        }

        public ItemAction ActionType { get; set; }
        public object Parameter { get; set; }
    }
}
