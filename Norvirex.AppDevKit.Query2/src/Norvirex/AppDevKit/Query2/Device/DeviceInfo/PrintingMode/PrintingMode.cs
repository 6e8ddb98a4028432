// Query2 (written from its callers): the device's printing mode number (0 normal, 1 black printing only).
namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.PrintingMode
{
    public class PrintingMode
    {
        public PrintingMode(int mode)
        {
            Mode = mode;
        }

        public int Mode { get; }
    }
}
