/*
 * Syncs a USB-attached device's clock by finding its URL through the bridge and then running
 * SyncDeviceDateTimePhoenixCommand against that address. It returns false when no URL is found. A
 * bridge connection failure is thrown by HttpOverUsbUtils and is not caught here.
 */
#nullable enable

using System.Threading.Tasks;
using Norvirex.Phoenix;
using System.Threading;
using Rendatix.AppDevKit.Query2.Communication.USB.HttpOverUSB;
using System;
using System.ServiceProcess;
using System.Xml.Schema;
using HttpToUsbBridgeClient;
using Rendatix.AppDevKit.Query2.Communication.Command.PhoenixCommand.SyncDeviceDateTimeMIB;

namespace Rendatix.AppDevKit.Query2.Communication.USB.HttpOverUSB
{
    public static class UsbCommunicationByHttpOverUsb
    {
        public static async Task<bool> SetTimeSyncViaHttp(int venderId, int productId, CancellationToken? token = null)
        {
            var result = HttpOverUsbUtils.GetDeviceUrlViaHttpOverUsbBridge(venderId, productId);
            string httpUrl = result.deviceUrl;

            if (string.IsNullOrEmpty(httpUrl))
            {
                return false;
            }
            return await new SyncDeviceDateTimePhoenixCommand().SyncDateAsyncViaPhoenixAsync(httpUrl.Replace("http://", ""), token).ConfigureAwait(false);
        }


    }
}
