/*
 * Converts measurement units between the descriptor's RectSize.Types.Unit and the kit's
 * MeasurementUnit. One two-entry table pairs Mm and Inch and is read by key going forward and by
 * value in reverse.
 */
using System.Collections.Generic;
using Types = Elravo.Common.Descriptor.Element.RectSize.Types;

namespace Elravo.ADK.Connector
{
    internal class UnitElementConverter
    {
        #region Private fields

        private static readonly Dictionary<Types.Unit, Norvirex.AppDevKit.Common.MeasurementUnit> convertTable =
            new Dictionary<Types.Unit, Norvirex.AppDevKit.Common.MeasurementUnit>()
            {
                { Types.Unit.Mm, Norvirex.AppDevKit.Common.MeasurementUnit.Mm },
                { Types.Unit.Inch, Norvirex.AppDevKit.Common.MeasurementUnit.Inch }
            };

        #endregion Private fields
        #region Public method

        public static Norvirex.AppDevKit.Common.MeasurementUnit Convert(Types.Unit unit)
        {
            return GenericConverter.Convert(convertTable, unit);
        }

        /// <summary>
        /// Kit to descriptor: MeasurementUnit.Inch returns Types.Unit.Inch. Only these two units
        /// have entries, and lookup exceptions propagate to the caller.
        /// </summary>
        public static Types.Unit Convert(Norvirex.AppDevKit.Common.MeasurementUnit unit)
        {
            return GenericConverter.Convert(convertTable, unit);
        }

        #endregion Public method
    }
}
