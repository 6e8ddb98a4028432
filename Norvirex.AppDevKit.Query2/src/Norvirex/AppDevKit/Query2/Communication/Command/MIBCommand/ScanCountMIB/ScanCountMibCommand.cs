// Query2 (written from its callers): reads a network device's scan counters.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    public interface IScanCountMibCommand
    {
        Task<List<ScanCountInformation>> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
    }

    /// <summary>
    /// Reads the source table and the count table in one MibQuery evaluation and pairs them by
    /// position, so the n-th source goes with the n-th count.
    /// </summary>
    public class ScanCountMibCommand : IScanCountMibCommand
    {
        public async Task<List<ScanCountInformation>> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var sources = new OID_BrScanCountSource();
            var counts = new OID_BrScanCount();
            // Both OIDs are evaluated in a single call, and their values are read from the same
            // objects after it completes. The OID objects must therefore be created before the
            // call and read only after it.
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { sources, counts }, token).ConfigureAwait(false);
            // A table the device did not return reads as an empty list, so the result is then an
            // empty list and never null.
            var sourceList = sources.GetValue() ?? new List<int>();
            var countList = counts.GetValue() ?? new List<int>();
            // Zip stops at the shorter list, so extra entries are dropped. For example, sources
            // [1, 2, 3] with counts [10, 20] give two entries, and source 3 is lost. Each source
            // is cast to int? for the ScanCountInformation constructor.
            return sourceList.Zip(countList, (s, c) => new ScanCountInformation((int?)s, c)).ToList();
        }
    }

    /// <summary>
    /// Stands for a device that has no scan counter table. CreateSerializableObject recognises it
    /// by the INotSupportedCommand marker and not by its class.
    /// </summary>
    public class NotSupportedScanCountMibCommand : IScanCountMibCommand, INotSupportedCommand
    {
        public Task<List<ScanCountInformation>> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // Always throws, whatever the arguments.
            throw new System.NotSupportedException();
        }
    }

    [DataContract]
    public class ScanCountMIBSerializableObject : SerializableObject
    {
        [DataMember] public bool IsSupported { get; set; }
    }

    public static class ScanCountMibCommandCreater
    {
        /// <summary>
        /// A device without the scan counter table gets the not-supported command.
        /// </summary>
        public static async Task<IScanCountMibCommand> CreateAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var sources = new OID_BrScanCountSource();
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { sources }, token).ConfigureAwait(false);
            // Probes only the source table. A null or empty table selects
            // NotSupportedScanCountMibCommand, and any row at all selects the real command.
            return (sources.GetValue()?.Count ?? 0) > 0 ? new ScanCountMibCommand() : (IScanCountMibCommand)new NotSupportedScanCountMibCommand();
        }

        public static ScanCountMIBSerializableObject CreateSerializableObject(IScanCountMibCommand command)
        {
            // Any command that does not implement INotSupportedCommand is recorded as supported,
            // including other IScanCountMibCommand implementations.
            return new ScanCountMIBSerializableObject { IsSupported = !(command is INotSupportedCommand) };
        }

        public static IScanCountMibCommand Create(ScanCountMIBSerializableObject obj)
        {
            // Rebuilds the command from the stored flag alone, without asking the device again.
            return obj.IsSupported ? new ScanCountMibCommand() : (IScanCountMibCommand)new NotSupportedScanCountMibCommand();
        }
    }
}
