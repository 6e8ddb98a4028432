/*
 * Each Create call hands out a new USB command socket that stays unconnected until Connect
 * succeeds.
 */
namespace AppControl.Extension.Win32.Impl
{
    public class USBCommandSocketFactory : Interface.IUSBCommandSocketFactory
    {
        public Interface.IUSBCommandSocket Create()
        {
            return new USBCommandSocket();
        }
    }
}
