/*
 * Holds the EULA body and the privacy-policy title and body as plain settable strings for display.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    public class EULADisplayObject
    {

        public string EULABody { get; set; }

        public string PrivacyPolicyTitle { get; set; }

        public string PrivacyPolicyBody { get; set; }

    }
}
