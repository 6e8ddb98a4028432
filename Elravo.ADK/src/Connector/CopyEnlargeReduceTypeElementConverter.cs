/*
 * Translates copy enlarge/reduce settings between the descriptor CopyEnlargeReduceType and the
 * device-side BrEnlargeReduceType. It does this through one static table that both Convert
 * overloads pass to GenericConverter, and IsSupportedParam reports whether a device value appears
 * among the table's three values.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyEnlargeReduceTypeElementConverter
    {

        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyEnlargeReduceType, BrEnlargeReduceType> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyEnlargeReduceType, BrEnlargeReduceType>
            {
                { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Invalid,    BrEnlargeReduceType.Invalid },
                { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Percent_100, BrEnlargeReduceType.Percent_100 },
                { Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.Percent_Fit, BrEnlargeReduceType.Percent_Fit },
            };

         public static CopyEnlargeReduceType Convert(BrEnlargeReduceType type)
            => GenericConverter.Convert(convertTable, type);

         public static BrEnlargeReduceType Convert(CopyEnlargeReduceType type)
            => GenericConverter.Convert(convertTable, type);

         /// <summary>
         /// ContainsValue scans the table's values, so adding a pair to convertTable is enough to
         /// make its device value supported.
         /// </summary>
         public static bool IsSupportedParam(BrEnlargeReduceType param)
            => convertTable.ContainsValue(param);
    }
}
