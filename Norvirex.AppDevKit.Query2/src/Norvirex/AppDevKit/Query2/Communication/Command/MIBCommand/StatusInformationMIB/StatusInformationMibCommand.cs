// Query2 (written from its callers): reads a network device's status and supply levels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    public interface IStatusInformationMibCommand
    {
        Task<StatusInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
    }

    /// <summary>
    /// The status code with its message and type in the chosen culture, and one supply status
    /// per supply the device information lists (level and capacity from the Printer MIB).
    /// </summary>
    public class StatusInformationMibCommand : IStatusInformationMibCommand
    {
        /// <summary>
        /// A supply at or below this share of its capacity is reported NearEmpty.
        /// </summary>
        private const int NearEmptyPercent = 10;

        /// <summary>
        /// The culture is stored as given. The creater substitutes CurrentUICulture for null, and
        /// Create rebuilds it from its stored name.
        /// </summary>
        public StatusInformationMibCommand(DeviceInformation deviceInformation, CultureInfo culture)
        {
            DeviceInformation = deviceInformation;
            Culture = culture;
        }

        public DeviceInformation DeviceInformation { get; }
        public CultureInfo Culture { get; }

        public async Task<StatusInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var code = new OID_BrStatusCode();
            var levels = new OID_PrtMarkerSuppliesLevel();
            var capacities = new OID_PrtMarkerSuppliesMaxCapacity();
            // The status code and both Printer MIB supply columns are read in one MibQuery
            // evaluation.
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { code, levels, capacities }, token).ConfigureAwait(false);

            // A status code the device did not return is reported as
            // StatusInformation.OFFLINE_StatusCode. Its message and type are then looked up like
            // any other code.
            var statusCode = code.GetValue() ?? StatusInformation.OFFLINE_StatusCode;
            // The message table is chosen by device type and culture. GetMessage and GetStatusType
            // both look up the same code in it.
            var messages = new LocalStatusMessage(DeviceInformation.DeviceType, Culture);
            var supplies = new List<ISupplyStatus>();
            var baseInfos = DeviceInformation.SupplyBaseInformationList;
            // Walks the supply list of the device information. The MIB level and capacity columns
            // are matched to it by index only, not by any key, so the order of both must agree.
            for (int i = 0; i < baseInfos.Count; i++)
            {
                // An index past the end of the returned column, or a missing column, gives -1.
                // ToSuppliesStatus maps -1 to Unknown. The same rule applies to the capacity on
                // the next line.
                var level = i < (levels.GetValue()?.Count ?? 0) ? levels.GetValue()[i] : -1;
                var max = i < (capacities.GetValue()?.Count ?? 0) ? capacities.GetValue()[i] : -1;
                // Only ink and toner entries produce a supply status. Other entries are skipped
                // but still use up their index, which keeps later entries aligned with the MIB
                // rows.
                if (baseInfos[i].Type == SuppliesType.Ink_Toner)
                {
                    // The arguments go in the order status, capacity, level, which differs from
                    // the order in which they are read above.
                    supplies.Add(new InkTonnerSupplyStatus(baseInfos[i], ToSuppliesStatus(level, max), max, level));
                }
            }
            return new StatusInformation(statusCode, messages.GetMessage(statusCode), messages.GetStatusType(statusCode), DeviceInformation.SuppliesMethod, supplies);
        }

        private static SuppliesStatusType ToSuppliesStatus(int level, int max)
        {
            // A negative level (not reported) or a capacity of zero or less gives Unknown before
            // any share is computed.
            if (level < 0 || max <= 0) return SuppliesStatusType.Unknown;
            if (level == 0) return SuppliesStatusType.Empty;
            // Integer cross-multiplication replaces a division: level 8 of capacity 80 gives 800
            // <= 800, so NearEmpty; level 9 gives 900 > 800, so Ready. A level above capacity is
            // Ready.
            return level * 100 <= max * NearEmptyPercent ? SuppliesStatusType.NearEmpty : SuppliesStatusType.Ready;
        }
    }

    [DataContract]
    public class StatusInformationMibCommandSerializableObject : SerializableObject
    {
        [DataMember] public DeviceInformation DeviceInformation { get; set; }
        [DataMember] public string CultureName { get; set; }
    }

    public static class StatusInformationMibCommandCreater
    {
        public static Task<IStatusInformationMibCommand> CreateAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, DeviceInformation deviceInformation, CultureInfo culture = null, CancellationToken? token = null)
        {
            // Creates the command without asking the device, so every device gets the real
            // command. A null culture becomes CurrentUICulture here.
            return Task.FromResult<IStatusInformationMibCommand>(new StatusInformationMibCommand(deviceInformation, culture ?? CultureInfo.CurrentUICulture));
        }

        public static StatusInformationMibCommandSerializableObject CreateSerializableObject(IStatusInformationMibCommand command)
        {
            // The cast accepts only StatusInformationMibCommand. Any other implementation throws
            // InvalidCastException.
            var real = (StatusInformationMibCommand)command;
            // The culture is kept only by its name. Create turns the name back into a CultureInfo.
            return new StatusInformationMibCommandSerializableObject { DeviceInformation = real.DeviceInformation, CultureName = real.Culture.Name };
        }

        public static IStatusInformationMibCommand Create(StatusInformationMibCommandSerializableObject obj)
        {
            // Rebuilds the command from the stored device information and culture name, with no
            // device traffic.
            return new StatusInformationMibCommand(obj.DeviceInformation, new CultureInfo(obj.CultureName ?? string.Empty));
        }
    }
}
