/*
 * Contracts for relaying popup item actions from a repeater to one registered listener, along with
 * a popup ID.
 */
namespace Elravo.Notifier.Wpf
{
    public interface IPopupItemActionListener {
        void ListenPopupItemAction(PopupItemAction action, string popupID);
    }

    public interface IPopupItemActionRepeater {
        void SetPopupItemActionListener(IPopupItemActionListener listener);
        void RelayPopupItemAction(PopupItemAction action);
    }
}
