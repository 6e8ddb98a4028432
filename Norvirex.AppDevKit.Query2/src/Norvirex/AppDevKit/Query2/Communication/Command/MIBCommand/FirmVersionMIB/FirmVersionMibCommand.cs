// Query2 (written from its callers): reads a network device's model, C type, serial number, spec and firmware versions.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB
{
    public class FirmVersionMibCommand
    {
        public async Task<FirmwareInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var model = new BrOID.OID_ModelName();
            var serial = new BrOID.OID_SerialNumber();
            var cType = new OID_BrCType();
            var spec = new OID_BrSpec();
            var versions = new OID_BrFirmwareVersions();
            // All five objects are read in one EvaluateAsync call. Model, C type, serial and spec
            // are passed on exactly as GetValue returns them, with no fallback, so a missing
            // answer reaches FirmwareInformation unchanged.
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { model, serial, cType, spec, versions }, token).ConfigureAwait(false);
            // Each entry splits at its first '=' only, so "MAIN=1.00=B" gives name MAIN and
            // version "1.00=B". An entry without '=' gets an empty version, and a missing list
            // gives no versions.
            var firmVersions = (versions.GetValue() ?? new List<string>())
                .Select(v => v.Split(new[] { '=' }, 2))
                .Select(p => new FirmwareVersion(p[0], p.Length > 1 ? p[1] : string.Empty))
                .ToList();
            return new FirmwareInformation(model.GetValue(), cType.GetValue(), serial.GetValue(), spec.GetValue(), firmVersions);
        }
    }
}
