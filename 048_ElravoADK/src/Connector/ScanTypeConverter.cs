/*
 * Converts between the descriptor ScanType and the device kit ScanType by member name. The value
 * is turned into a string with ToString and parsed with Enum.TryParse; if the target enum has no
 * member of that name, an ArgumentException is thrown.
 */
using System;
using Norvirex.AppDevKit.Scan;

namespace Elravo.ADK.Connector
{
    internal class ScanTypeConverter
    {
        public static ScanType Convert(Elravo.Common.Descriptor.Element.ScanType type)
        {
            ScanType convertedType;
            // Names must match exactly, since TryParse is case-sensitive here. An undefined
            // value's ToString gives a number, which TryParse accepts and returns as that numeric
            // value.
            if (Enum.TryParse(type.ToString(), out convertedType))
            {
                return convertedType;
            }

            // The exception carries no message or parameter name.
            throw new ArgumentException();
        }

        public static Elravo.Common.Descriptor.Element.ScanType Convert(ScanType type)
        {
            Elravo.Common.Descriptor.Element.ScanType convertedType;
            if (Enum.TryParse(type.ToString(), out convertedType))
            {
                return convertedType;
            }

            throw new ArgumentException();
        }
    }
}
