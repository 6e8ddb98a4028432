// One row of the additional-apps page, written from its caller (InstallAdditionalAppViewModel).
namespace MainInst.Common
{
    class AddtionalAppInfo
    {
        public string AppName { get; set; }
        public string AppDescription { get; set; }
        public string AppButton { get; set; }
        /// <summary>
        /// The program the page's button starts; empty when the entry has none.
        /// </summary>
        public string AppLocation { get; set; }
    }
}
