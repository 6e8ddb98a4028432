/*
 * Translates copy color modes between the descriptor enum and the device-side BrColorMode enum
 * through one static table. That table serves both directions of Convert and the IsSupportedParam
 * check. It holds only two pairs: BlackAndWhite with MonoRight, and TwoColor with FullColorAuto.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class CopyColorModeElementConverter
    {
        static readonly Dictionary<CopyColorMode, BrColorMode> convertTable;

        static CopyColorModeElementConverter()
        {
            convertTable = new Dictionary<CopyColorMode, BrColorMode>
            {
                {CopyColorMode.BlackAndWhite, BrColorMode.MonoRight},
                {CopyColorMode.TwoColor, BrColorMode.FullColorAuto}
            };
        }

        public static CopyColorMode Convert(BrColorMode colorMode)
        {
            return GenericConverter.Convert(convertTable, colorMode);
        }

        public static BrColorMode Convert(CopyColorMode colorMode)
        {
            return GenericConverter.Convert(convertTable, colorMode);
        }

        /// <summary>
        /// ContainsValue scans the table's values, so only MonoRight and FullColorAuto return true
        /// and any other BrColorMode gives false.
        /// </summary>
        public static bool IsSupportedParam(Norvirex.DataControl.BrColorMode param)
        {
            return convertTable.ContainsValue(param);
        }
    }
}
