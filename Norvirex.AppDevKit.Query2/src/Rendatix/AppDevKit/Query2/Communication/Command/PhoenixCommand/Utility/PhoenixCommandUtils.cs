/*
 * Renders a byte array as uppercase hex digits with no separators, so {0x0D, 0xA5} becomes "0DA5",
 * and turns null into an empty string.
 */
using System;

#nullable enable
namespace Rendatix.AppDevKit.Query2.Communication.Command.PhoenixCommand.Utility
{
    public static class PhoenixCommandUtils
    {
        public static string ConvertByteToString(byte[] data)
        {
            if (data != null)
            {
                return BitConverter.ToString(data).Replace("-", "");
            }

            return string.Empty;
        }
    }
}
