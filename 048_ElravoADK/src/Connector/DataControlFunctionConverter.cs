/*
 * Translates the data control function between the descriptor enum and the AppDevKit enum of the
 * same name: Register, Edit, Search, Printing or Sending. The five pairs sit in one static table
 * built on first use, and the overload chosen by argument type sets the direction.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class DataControlFunctionConverter
    {
        /// <summary>
        /// Only Elravo.Common.Descriptor.Element is imported, so the bare DataControlFunction means
        /// the descriptor enum, and the AppDevKit one has to be written with its full namespace.
        /// </summary>
        static readonly Dictionary<DataControlFunction, Norvirex.AppDevKit.DataControl.DataControlFunction> convertTable;

        static DataControlFunctionConverter()
        {
            convertTable = new Dictionary<DataControlFunction, Norvirex.AppDevKit.DataControl.DataControlFunction>
            {
                {DataControlFunction.Register, Norvirex.AppDevKit.DataControl.DataControlFunction.Register},
                {DataControlFunction.Edit, Norvirex.AppDevKit.DataControl.DataControlFunction.Edit},
                {DataControlFunction.Search, Norvirex.AppDevKit.DataControl.DataControlFunction.Search},
                {DataControlFunction.Printing, Norvirex.AppDevKit.DataControl.DataControlFunction.Printing},
                {DataControlFunction.Sending, Norvirex.AppDevKit.DataControl.DataControlFunction.Sending}
            };
        }

        public static Norvirex.AppDevKit.DataControl.DataControlFunction Convert(DataControlFunction dataControlFunction)
        {
            return GenericConverter.Convert(convertTable, dataControlFunction);
        }

        public static DataControlFunction Convert(Norvirex.AppDevKit.DataControl.DataControlFunction dataControlFunction)
        {
            return GenericConverter.Convert(convertTable, dataControlFunction);
        }
    }
}
