/*
 * Static helpers for the scan library: two-way lookups through a dictionary table, a file-name
 * filter per FileType, a virtual-device test, and reading a color profile's header size. The
 * methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    internal class ScanUtil
    {
        internal static Target Convert<Source, Target>(Source s, Dictionary<Source, Target> table)
        {
            // A key missing from the table gives default(Target), for example 0 for an enum,
            // instead of throwing.
            if (table.ContainsKey(s))
            {
                return table[s];
            }
            else
            {
                return default(Target);
            }
        }

        internal static Source ConvertBack<Source, Target>(Target t, Dictionary<Source, Target> table)
        {
            // This is a linear reverse search in enumeration order, so when several keys map to
            // equal values the first one found wins. No match gives default(Source).
            foreach (var v in table)
            {
                Target dictTarget = v.Value;
                if (dictTarget.Equals(t))
                {
                    return v.Key;
                }
            }

            return default(Source);
        }

        internal static string GetFilter(FileType type)
        {
            // Any type not listed in the switch falls back to "*.jpg".
            string ret = "*.jpg";

            switch (type)
            {
                case FileType.Jpeg:
                    ret = "*.jpg";
                    break;
                case FileType.Png:
                    ret = "*.png";
                    break;
                case FileType.Bmp:
                    ret = "*.bmp";
                    break;
                case FileType.Tiff:
                    ret = "*.tiff";
                    break;
                case FileType.Pdf:
                    ret = "*.pdf";
                    break;
            }

            return ret;
        }

        internal static bool IsVirtualDevice(DeviceInfo deviceInfo)
        {
            // A null deviceInfo gives false. A null ConnectionInfo only skips the Browse test, so
            // Category still decides.
            if (((deviceInfo != null) &&
                 (deviceInfo.ConnectionInfo?.Interface == ConnectionType.Browse)) ||
                ((deviceInfo != null) && (deviceInfo.Category == DeviceCategory.VirtualDevice)))
            {
                return true; //the information is created by virtual device
            }

            return false;
        }

        internal static int GetProfileSize(byte[] colorProfile)
        {
            byte[] sizeArray = new byte[4];
            // The first four bytes hold the size big-endian, and they are reversed on
            // little-endian hosts; bytes 00 00 01 F4 read as 500. Arrays shorter than four bytes
            // make BlockCopy throw.
            Buffer.BlockCopy(colorProfile, 0, sizeArray, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(sizeArray);
            }
            int ProfileSize = BitConverter.ToInt32(sizeArray, 0);
            // The result is the larger of the header size and the array length: a header of 500
            // with 600 bytes returns 600, and a header of 700 returns 700.
            if (ProfileSize <= colorProfile.Length)
            {
                return colorProfile.Length;
            }
            else
            {
                return ProfileSize;
            }
        }
    }
}
