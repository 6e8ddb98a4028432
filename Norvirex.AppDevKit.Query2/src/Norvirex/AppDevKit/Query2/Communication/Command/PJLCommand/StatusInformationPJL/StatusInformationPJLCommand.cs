// Query2 (written from its callers): reads a device's status by PJL (INFO STATUS).
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    public interface IStatusInformationPJLCommand
    {
        Task<StatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }

    /// <summary>
    /// The CODE= line gives the status code; its message and type come from the status message
    /// table in the chosen culture.
    /// </summary>
    public class StatusInformationPJLCommand : IStatusInformationPJLCommand
    {
        /// <summary>
        /// Shared by all instances. The same text serves as the command and as the marker that
        /// locates its answer.
        /// </summary>
        private static readonly PJLCommandBaseString Command = new PJLCommandBaseString("@PJL INFO STATUS", "@PJL INFO STATUS");

        public StatusInformationPJLCommand(DeviceInformation deviceInformation, CultureInfo culture)
        {
            DeviceInformation = deviceInformation;
            // Unlike the MIB status command, this constructor itself defaults a null culture, so
            // Create and other callers may pass null.
            Culture = culture ?? CultureInfo.CurrentUICulture;
        }

        public DeviceInformation DeviceInformation { get; }
        public CultureInfo Culture { get; }

        public async Task<StatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var answer = PJLAnswer.Text(await communication.QueryAsync(Command, token).ConfigureAwait(false));
            // TryParse leaves code at 0 when the CODE value is missing or not a number. That 0 is
            // then looked up like any real code, while "CODE=10001" gives 10001.
            int.TryParse(PJLAnswer.Value(answer, "CODE"), out var code);
            var messages = new LocalStatusMessage(DeviceInformation.DeviceType, Culture);
            // This overload passes no supply list, so a PJL status carries only the code, its
            // message and type, and the supplies method.
            return new StatusInformation(code, messages.GetMessage(code), messages.GetStatusType(code), DeviceInformation.SuppliesMethod);
        }
    }

    [DataContract]
    public class StatusInformationPJLCommandSerializableObject : SerializableObject
    {
        [DataMember] public DeviceInformation DeviceInformation { get; set; }
        [DataMember] public string CultureName { get; set; }
    }

    /// <summary>
    /// Unlike the other creaters, this one is not static, so callers need an instance.
    /// </summary>
    public class StatusInformationPJLCommadCreater
    {
        public StatusInformationPJLCommandSerializableObject CreateSerializableObject(IStatusInformationPJLCommand command)
        {
            // The cast accepts only StatusInformationPJLCommand. Any other implementation throws
            // InvalidCastException.
            var real = (StatusInformationPJLCommand)command;
            return new StatusInformationPJLCommandSerializableObject { DeviceInformation = real.DeviceInformation, CultureName = real.Culture.Name };
        }

        public IStatusInformationPJLCommand Create(StatusInformationPJLCommandSerializableObject obj)
        {
            // Rebuilds the command from the stored device information and culture name, with no
            // device traffic.
            return new StatusInformationPJLCommand(obj.DeviceInformation, new CultureInfo(obj.CultureName ?? string.Empty));
        }
    }
}
