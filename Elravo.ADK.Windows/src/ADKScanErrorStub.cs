/*
 * Test double for the ADK scanner whose capability query always fails with a communication error,
 * while device info setup reports success without doing anything.
 */
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;

using System.Threading.Tasks;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK.Windows
{
    public class ADKScanErrorStub : ADKScan
    {
        public override async Task<ScanCapability> GetScanCapabilities()
        {
            //エラーが発生する処理

            await Task.Run(() => 
            {
                // The exception escapes Task.Run and is rethrown at the await, so callers see the
                // communication error.
                throw new ElravoCoreException(ElravoCoreErrorCode.CommunicationError);
            });
            return null;
        }

        public override bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null)
        {
            return true;
        }

    }

}
