/*
 * Declares one factory method, Create, which hands back an IUSBCommandSocket; implementations
 * decide how it is made.
 */
namespace AppControl.Extension.Interface
{
    public interface IUSBCommandSocketFactory
    {
        IUSBCommandSocket Create();
    }
}
