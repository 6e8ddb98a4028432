/*
 * Contract for a button display object: its label, tooltip, normal and pressed icons, the action
 * to run, a notification flag with a settable checker delegate, a menu flag, and a call that
 * re-raises every property.
 */
using System;

namespace Elravo.UI.Core.DisplayObjects
{
    public interface IHomeButtonDisplayObject
    {
        string DisplayName { get; }
        string ToolTipString { get; }
        LayeredIconDisplayObject NormalIcon { get; }
        LayeredIconDisplayObject PressedIcon { get; }
        Action PressedAction { get; }
        bool HasNotification { get; }
        Func<bool> NotificationCheckablityChecker { get; set; }
        void RaiseAllPropertyChanged ();
        bool ShouldShowMenu { get; }
        string AutomationID { get; }
    }
}
