/*
 * Holds one on/off flag for each behaviour of an embedded WebView2 browser, such as dev tools,
 * context menus, script, zoom, autofill and web messages. Every flag is false until set, and
 * nothing in this class applies the flags to a control.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public class WebView2Settings
    {
        public bool AreBrowserAcceleratorKeysEnabled { get; set; }
        public bool AreDefaultContextMenusEnabled { get; set; }
        public bool AreDefaultScriptDialogsEnabled { get; set; }
        public bool AreDevToolsEnabled { get; set; }
        public bool AreHostObjectsAllowed { get; set; }
        public bool IsBuiltInErrorPageEnabled { get; set; }
        public bool IsGeneralAutofillEnabled { get; set; }
        public bool IsPasswordAutosaveEnabled { get; set; }
        public bool IsPinchZoomEnabled { get; set; }
        public bool IsReputationCheckingRequired { get; set; }
        public bool IsScriptEnabled { get; set; }
        public bool IsStatusBarEnabled { get; set; }
        public bool IsSwipeNavigationEnabled { get; set; }
        public bool IsWebMessageEnabled { get; set; }
        public bool IsZoomControlEnabled { get; set; }
    }
}
