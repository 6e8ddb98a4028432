/*
 * Sends the host's current UTC offset and local clock time to a device in one HTTP MIB post and
 * reports whether the device accepted both. SyncDateAsyncViaPhoenixAsync builds a request with two
 * items: a time zone integer, and a date value made by ConvertToDateTime and hex-encoded by
 * PhoenixCommandUtils.ConvertByteToString. It then checks each item's status in the response.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter;
using Norvirex.Phoenix;
using System.Threading.Tasks;
using System.Threading;
using Rendatix.AppDevKit.Query2.Communication.Command.PhoenixCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.USB.HttpOverUSB;

#nullable enable
namespace Rendatix.AppDevKit.Query2.Communication.Command.PhoenixCommand.SyncDeviceDateTimeMIB
{
    public class SyncDeviceDateTimePhoenixCommand
    {

        public async Task<bool> SyncDateAsyncViaPhoenixAsync(string ipAddress, CancellationToken? token = null)
        {
            try
            {
                using var client = new MIBviaPhoenix("Public", "0000");

                var request = new Request
                {
                    Items = new List<Mib>()
                };
                var now = DateTimeOffset.Now;
                // Gives the offset in minutes: a host at UTC+09:00 gives 540 and one at UTC-05:30
                // gives -330. Convert.ToInt32 then turns the double into the int that the IntMib
                // carries.
                var offsetMin = now.Offset.TotalMinutes;

                var myTimeZoneKey = new OID_BrClockFuncTimeZone(1).Mib.Original;
                var targetTime = DateTime.Now;
                var systemDateValue = ConvertToDateTime(targetTime);
                // The key comes from an OID object built with the encoded bytes. That exact key
                // string is reused below to find this item's status in the response.
                var systemDateKey = new OID_BrSyncStstemDate(systemDateValue).Mib.Original;

                request.Items.Add(
                    new IntMib
                    {
                        Key = myTimeZoneKey,
                        value = Convert.ToInt32(offsetMin)
                    }
                );
                request.Items.Add(new HexMib
                {
                    Key = systemDateKey,
                    value = PhoenixCommandUtils.ConvertByteToString(systemDateValue)
                });

                var result = await client.PostMibAsync(ipAddress, request);
                // An item counts as accepted only when its key appears in the response with status
                // "0". A missing item yields null, which compares as false.
                var timeZoneAccepted = result.Items.FirstOrDefault(i => i.Key == myTimeZoneKey)?.Status == "0";
                var systemDateAccepted = result.Items.FirstOrDefault(i => i.Key == systemDateKey)?.Status == "0";
                return timeZoneAccepted && systemDateAccepted;
            }
            catch
            {
                // Any exception, from building the request through the post and reading the
                // response, is reported as false instead of being thrown.
                return false;
            }
        }

        /// <summary>
        /// Packs a DateTime into eight bytes: year high byte, year low byte, month, day, hour,
        /// minute, second and a trailing zero. For 13:05:09 the time bytes are 0x0D, 0x05 and 0x09.
        /// </summary>
        private byte[] ConvertToDateTime(DateTime date)
        {
            return new byte[]{
                (byte)(date.Year >> 8),
                (byte)date.Year, //年
                (byte)date.Month,// 月
                (byte)date.Day,// 日
                (byte)date.Hour,// 時
                (byte)date.Minute,// 分
                (byte)date.Second,// 秒
                0x00
};
        }
    }
}
