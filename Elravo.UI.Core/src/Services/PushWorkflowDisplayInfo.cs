/*
 * Holds a display name plus normal and pressed icon paths as settable strings.
 */
namespace Elravo.UI.Core.Services
{
    public class PushWorkflowDisplayInfo
    {
        public string DisplayName { get; set; }

        public string NormalIconPath { get; set; }

        public string PressedIconPath { get; set; }
    }
}
