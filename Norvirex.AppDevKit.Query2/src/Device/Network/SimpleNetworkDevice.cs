/*
 * Queries and updates one networked device at a fixed IP address through the client factory.
 * Firmware details and clock sync each create a new MIB command object per call. Diagnosis opens a
 * PJL connection for the length of the call and runs the injected or default diagnosis command
 * over it.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
    public class SimpleNetworkDevice : ISimpleDevice
    {
        public IBrIPAddress IPAddress { get; }
        IBrNetworkClientFactory _Factory { get; }
        IDiagnosisPJLCommand DiagnosisPJLCommand { get; }

        public SimpleNetworkDevice(IBrNetworkClientFactory factory, IBrIPAddress ipAddress,IDiagnosisPJLCommand? diagnosisPJLCommand = null)
        {
            _Factory = factory;
            IPAddress = ipAddress;
            // Without an injected command, a default DiagnosisPJLCommand is built with both
            // constructor arguments null; passing one in lets callers replace it.
            DiagnosisPJLCommand = diagnosisPJLCommand?? new DiagnosisPJLCommand(null, null);
        }

        /// <summary>
        /// デバイス情報を取得します．
        /// </summary>
        /// <returns></returns>
        public Task<FirmwareInformation?> QueryFirmwareInformation(CancellationToken? token = null)
            => new FirmVersionMibCommand().QueryAsync(_Factory, IPAddress,token);

        /// <summary>
        /// 診断情報を取得する．
        /// </summary>
        /// <returns></returns>
        public async Task<DiagnosisData?> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            // The using declaration disposes the PJL connection when the method exits, whether the
            // awaited query finishes or throws.
            using var communicationInstance = new NetworkCommunicationByPJL(_Factory, IPAddress);
            return await DiagnosisPJLCommand.QueryAsync(communicationInstance,token);
        }

        /// <summary>
        /// 端末の日付時刻情報をPCの時刻情報に設定する
        /// </summary>
        /// <returns></returns>
        public Task<bool> SetCurrentTime(CancellationToken? token = null)
            => new SyncDeviceDateTimeMibCommand().SyncDateAsync(_Factory,IPAddress, token);

        /// <summary>
        /// Nothing is held between calls, since each connection is created and disposed inside its
        /// own query.
        /// </summary>
        public void Dispose(){}
    }
}
