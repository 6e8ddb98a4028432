/*
 * Converts horizontal alignment between the PrintScaling alignment type and the element
 * HorizontalAlignment type through one table, used forward by key and backward by value via
 * GenericConverter.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    using Alignment = PrintScaling.Types.HorizontalAlignment;

    internal class HorizontalAlignmentElementConverter
    {
        public static HorizontalAlignment Convert(Alignment alignment)
        {
            return GenericConverter.Convert(convertTable, alignment);
        }

        public static Alignment Convert(HorizontalAlignment alignment)
        {
            return GenericConverter.Convert(convertTable, alignment);
        }

        /// <summary>
        /// Center, Left and Right only; any other value on either side throws ArgumentException.
        /// </summary>
        private static readonly Dictionary<Alignment, HorizontalAlignment> convertTable = new Dictionary<Alignment, HorizontalAlignment>
        {
            { Alignment.Center, HorizontalAlignment.Center },
            { Alignment.Left, HorizontalAlignment.Left },
            { Alignment.Right, HorizontalAlignment.Right }
        };
    }
}
