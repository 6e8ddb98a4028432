/*
 * Maps copy layout orientation between the descriptor enum and BrLayoutOrientation, pairing
 * Vertical with Lengthwise and Horizontal with Crosswise. The static constructor builds the table
 * before first use, and both Convert overloads and IsSupportedParam read that same table.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class CopyLayoutOrientationElementConverter
    {
        static readonly Dictionary<CopyLayoutOrientation, BrLayoutOrientation> convertTable;

        static CopyLayoutOrientationElementConverter()
        {
            // Adding a second entry with a key already present makes the initializer throw, which
            // fails the static constructor and leaves the class unusable.
            convertTable = new Dictionary<CopyLayoutOrientation, BrLayoutOrientation>
            {
                {CopyLayoutOrientation.Vertical, BrLayoutOrientation.Lengthwise},
                {CopyLayoutOrientation.Horizontal, BrLayoutOrientation.Crosswise},
            };
        }

        public static CopyLayoutOrientation Convert(BrLayoutOrientation layoutOrientation)
        {
            return GenericConverter.Convert(convertTable, layoutOrientation);
        }

        public static BrLayoutOrientation Convert(CopyLayoutOrientation layoutOrientation)
        {
            return GenericConverter.Convert(convertTable, layoutOrientation);
        }

        public static bool IsSupportedParam(Norvirex.DataControl.BrLayoutOrientation param)
        {
            return convertTable.ContainsValue(param);
        }
    }
}
