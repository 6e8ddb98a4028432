/*
 * Translates copy layout settings between the descriptor CopyLayout and the device-side BrLayout
 * through one static table shared by both Convert overloads; IsSupportedParam reports whether a
 * device value is among the table's six values.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyLayoutElementConverter
    {

        /// <summary>
        /// Pairs are matched by entry, not by name: CornerUpperLeft pairs with Corner and
        /// MarginErasure with MarginCut, so renaming either side means editing the pair here.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyLayout, BrLayout> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyLayout, BrLayout>
            {
                { Elravo.Common.Descriptor.Element.CopyLayout.Fit, BrLayout.Fit },
                { Elravo.Common.Descriptor.Element.CopyLayout.Centering, BrLayout.Centering },
                { Elravo.Common.Descriptor.Element.CopyLayout.CornerUpperLeft, BrLayout.Corner },
                { Elravo.Common.Descriptor.Element.CopyLayout.MarginErasure, BrLayout.MarginCut },
                { Elravo.Common.Descriptor.Element.CopyLayout.Free, BrLayout.Free },
                { Elravo.Common.Descriptor.Element.CopyLayout.ImageRepeat, BrLayout.ImageRepeat },
            };
        public static CopyLayout Convert(BrLayout layout)
            => GenericConverter.Convert(convertTable, layout);

        public static BrLayout Convert(CopyLayout layout)
            => GenericConverter.Convert(convertTable, layout);

        public static bool IsSupportedParam(BrLayout param)
            => convertTable.ContainsValue(param);
    }
}
