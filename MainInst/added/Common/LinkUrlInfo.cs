// The language the wizard's links open in, written from its caller (MainWindowViewModel).
namespace MainInst.Common
{
    class LinkUrlInfo
    {
        public string LinkLanguage { get; private set; }

        /// <summary>
        /// Takes the link language from the system culture name (e.g. "de-AT").
        /// </summary>
        public void GetLinkLanguage(string sysLanguageName)
        {
            LinkLanguage = sysLanguageName;
        }
    }
}
