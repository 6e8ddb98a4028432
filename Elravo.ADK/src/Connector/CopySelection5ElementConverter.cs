/*
 * Translates the CopySelection5 descriptor setting to and from the device-side BrSelection5
 * through a five-entry table shared by both Convert overloads; IsSupportedParam accepts only
 * device values present there.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopySelection5ElementConverter
    {

        /// <summary>
        /// Only MapPhotoGraph differs in spelling from its device partner MapPhotograph; Auto,
        /// Text, Photo and Excel match by name.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopySelection5, BrSelection5> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopySelection5, BrSelection5>
            {
                { Elravo.Common.Descriptor.Element.CopySelection5.Auto, BrSelection5.Auto },
                { Elravo.Common.Descriptor.Element.CopySelection5.Text, BrSelection5.Text },
                { Elravo.Common.Descriptor.Element.CopySelection5.Photo, BrSelection5.Photo },
                { Elravo.Common.Descriptor.Element.CopySelection5.Excel, BrSelection5.Excel },
                { Elravo.Common.Descriptor.Element.CopySelection5.MapPhotoGraph, BrSelection5.MapPhotograph },
            };

        public static CopySelection5 Convert(BrSelection5 selection5)
            => GenericConverter.Convert(convertTable, selection5);

        public static BrSelection5 Convert(CopySelection5 selection5)
            => GenericConverter.Convert(convertTable, selection5);

        /// <summary>
        /// For example BrSelection5.Excel returns true; any device value not paired in the table
        /// returns false.
        /// </summary>
        public static bool IsSupportedParam(BrSelection5 param)
            => convertTable.ContainsValue(param);
    }
}
