/*
 * Contract that reports, for a model name, whether A3 duplex is supported.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IA3DuplexSupportDeviceTableService
    {
        bool A3DuplexSupports(string modelName);
    }
}
