/*
 * Contract reporting, for a model name, whether printing is supported for it.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IPrintSupportDeviceTableService
    {
        bool PrintSupports(string modelName);
    }
}
