/*
 * Translates the color background-removal setting between the descriptor CopyRemoveBackgroundColor
 * and the device-side BrRemoveBackgroundColor through one four-entry table shared by both Convert
 * overloads; IsSupportedParam accepts only the device values in that table.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyRemoveBackgroundColorElementConverter
    {

        /// <summary>
        /// Two pairs differ in name: Smooth pairs with Smoothing and Nega with Neg, while Off and
        /// On match directly.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor, BrRemoveBackgroundColor> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor, BrRemoveBackgroundColor>
            {
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Off, BrRemoveBackgroundColor.Off },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.On, BrRemoveBackgroundColor.On },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Smooth, BrRemoveBackgroundColor.Smoothing },
                { Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.Nega, BrRemoveBackgroundColor.Neg },
            };

        public static CopyRemoveBackgroundColor Convert(BrRemoveBackgroundColor removeBackgroundColor)
            => GenericConverter.Convert(convertTable, removeBackgroundColor);

        public static BrRemoveBackgroundColor Convert(CopyRemoveBackgroundColor removeBackgroundColor)
            => GenericConverter.Convert(convertTable, removeBackgroundColor);

        /// <summary>
        /// For example BrRemoveBackgroundColor.Neg returns true because it is the device side of
        /// the Nega pair.
        /// </summary>
        public static bool IsSupportedParam(BrRemoveBackgroundColor param)
            => convertTable.ContainsValue(param);
    }
}
