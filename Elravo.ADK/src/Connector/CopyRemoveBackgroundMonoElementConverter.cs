/*
 * Translates the Mono background-removal setting between the descriptor CopyRemoveBackgroundMono
 * and the device-side BrRemoveBackgroundMono through one five-entry table shared by both Convert
 * overloads; IsSupportedParam accepts only the device values in that table.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyRemoveBackgroundMonoElementConverter
    {

        /// <summary>
        /// All five pairs link same-named members, unlike the color counterpart where Nega maps to
        /// Neg, so the device names here are Nega and Smooth.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono, BrRemoveBackgroundMono> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono, BrRemoveBackgroundMono>
            {
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Off, BrRemoveBackgroundMono.Off },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.On, BrRemoveBackgroundMono.On },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Erasure, BrRemoveBackgroundMono.Erasure },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Nega, BrRemoveBackgroundMono.Nega },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.Smooth, BrRemoveBackgroundMono.Smooth },
            };

        public static CopyRemoveBackgroundMono Convert(BrRemoveBackgroundMono removeBackgroundMono)
            => GenericConverter.Convert(convertTable, removeBackgroundMono);

        public static BrRemoveBackgroundMono Convert(CopyRemoveBackgroundMono removeBackgroundMono)
            => GenericConverter.Convert(convertTable, removeBackgroundMono);

        /// <summary>
        /// Adding a pair to convertTable is enough to make its device value pass this check.
        /// </summary>
        public static bool IsSupportedParam(BrRemoveBackgroundMono param)
            => convertTable.ContainsValue(param);
    }
}
