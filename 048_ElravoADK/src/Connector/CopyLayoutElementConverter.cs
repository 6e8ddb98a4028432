/*
 * Converts copy layouts between the descriptor enum and the device-side BrLayout enum, using one
 * static table for both Convert overloads and for IsSupportedParam. Six layouts have entries, and
 * each maps to a different BrLayout value, so every pair can be read in either direction.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class CopyLayoutElementConverter
    {
        static readonly Dictionary<CopyLayout, BrLayout> convertTable;

        static CopyLayoutElementConverter()
        {
            convertTable = new Dictionary<CopyLayout, BrLayout>
            {
                {CopyLayout.Book_1to2, BrLayout.B1to2},
                {CopyLayout.Card_1to2, BrLayout.C1to2},
                {CopyLayout.Copy_1to2, BrLayout.S1to2},
                {CopyLayout.Copy_1to4, BrLayout.S1to4},
                {CopyLayout.Single, BrLayout.S1to1},
                {CopyLayout.Book_4to2, BrLayout.B4to2},

            };
        }

        public static CopyLayout Convert(BrLayout layout)
        {
            return GenericConverter.Convert(convertTable, layout);
        }

        public static BrLayout Convert(CopyLayout layout)
        {
            return GenericConverter.Convert(convertTable, layout);
        }

        /// <summary>
        /// Checks the BrLayout side only. For example, B4to2 returns true because Book_4to2 lists
        /// it, while a BrLayout outside the six entries returns false.
        /// </summary>
        public static bool IsSupportedParam(Norvirex.DataControl.BrLayout param) 
        {
            return convertTable.ContainsValue(param);
        }
    }
}
