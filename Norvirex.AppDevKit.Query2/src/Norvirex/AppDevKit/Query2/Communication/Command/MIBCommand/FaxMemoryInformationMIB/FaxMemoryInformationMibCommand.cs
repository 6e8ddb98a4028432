// Query2 (written from its callers): reads a network device's fax memory.
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    /// <summary>
    /// Implemented both by FaxMemoryInformationMibCommand and by a not-supported command.
    /// FaxMemoryInformationMibCommandCreater picks which one, so callers never check support
    /// themselves.
    /// </summary>
    public interface IFaxMemoryInformationMibCommand
    {
        Task<FaxMemoryInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
    }

    public class FaxMemoryInformationMibCommand : IFaxMemoryInformationMibCommand
    {
        public async Task<FaxMemoryInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var mode = new OID_BrFaxReceiveMode();
            var current = new OID_BrFaxMemoryCurrent();
            var newCount = new OID_BrFaxMemoryNew();
            var max = new OID_BrFaxMemoryMax();
            // All four values come from one EvaluateAsync call. Any value the device leaves
            // unanswered reads as 0, so a missing receive mode becomes whichever ReceiveMode
            // member has value 0.
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { mode, current, newCount, max }, token).ConfigureAwait(false);
            return new FaxMemoryInformation((FaxMemoryInformation.ReceiveMode)(mode.GetValue() ?? 0), current.GetValue() ?? 0, newCount.GetValue() ?? 0, max.GetValue() ?? 0);
        }
    }

    /// <summary>
    /// Persists only whether fax memory is supported, so a chosen command can be saved and rebuilt
    /// by Create without querying the device again.
    /// </summary>
    [DataContract]
    public class FaxMemoryInformationMIBSerializableObject : SerializableObject
    {
        [DataMember] public bool IsSupported { get; set; }
    }

    public static class FaxMemoryInformationMibCommandCreater
    {
        /// <summary>
        /// A device without fax memory gets the not-supported command.
        /// </summary>
        public static async Task<IFaxMemoryInformationMibCommand> CreateAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // Probes only the maximum. A device that returns no value for it gets the
            // not-supported command, whatever the other fax values would show.
            var max = new OID_BrFaxMemoryMax();
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { max }, token).ConfigureAwait(false);
            return max.GetValue().HasValue ? new FaxMemoryInformationMibCommand() : (IFaxMemoryInformationMibCommand)new NotSupportedFaxMemoryInformationMibCommand();
        }

        public static FaxMemoryInformationMIBSerializableObject CreateSerializableObject(IFaxMemoryInformationMibCommand command)
        {
            // IsSupported is false exactly when the command implements INotSupportedCommand.
            return new FaxMemoryInformationMIBSerializableObject { IsSupported = !(command is INotSupportedCommand) };
        }

        public static IFaxMemoryInformationMibCommand Create(FaxMemoryInformationMIBSerializableObject obj)
        {
            // Reverses CreateSerializableObject: a true flag yields a fresh real command and false
            // yields the not-supported one. A null obj throws NullReferenceException.
            return obj.IsSupported ? new FaxMemoryInformationMibCommand() : (IFaxMemoryInformationMibCommand)new NotSupportedFaxMemoryInformationMibCommand();
        }
    }
}
