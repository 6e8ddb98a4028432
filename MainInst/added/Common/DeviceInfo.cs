// A device found by the USB or network search, written from its callers (SearchDeviceLibrary, RunSoftwareInstallViewModel).
namespace MainInst.Common
{
    class DeviceInfo
    {
        public string ModelName { get; set; }
        public string NodeName { get; set; }
        public string HostName { get; set; }
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
        public string UUID { get; set; }
        public string VID { get; set; }
        public string PID { get; set; }
    }
}
