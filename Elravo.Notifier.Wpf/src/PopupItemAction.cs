/*
 * Describes an action a popup item asks its host to perform, with a parameter whose meaning
 * depends on the action type.
 */
namespace Elravo.Notifier.Wpf
{
    public class PopupItemAction
    {
        public ItemAction ActionType { get; set; }

        public object Parameter { get; set; }

        public enum ItemAction
        {
            ClosePopupItem = 0,
            CancelScan = 1,
            OpenFolder = 2,
            Timeout = 3,
            ApplicationUpdate = 4,
        }
    }
}
