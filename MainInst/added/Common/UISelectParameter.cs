// What the user chose on the wizard's pages, written from its callers.
namespace MainInst.Common
{
    class UISelectParameter
    {
        public string UsedLanguageName { get; set; }
        public string SysLanguageName { get; set; }
        /// <summary>
        /// A ConnectType value.
        /// </summary>
        public int ConnectType { get; set; }
        public ModelInfoClass.ModelInfo SelModelInfo { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
    }
}
