/*
 * Maps function values (Fax, Copy, Ifax, DocumentBox and Unspecified) between the app's
 * DataControlFunction and the kit enum of the same short name, with one table serving both Convert
 * overloads.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class DataControlFunctionConverter
    {
        /// <summary>
        /// The kit enum is always written with its full namespace, since it shares its short name
        /// with the key type. Unspecified has a row like the other four, so it passes through the
        /// table in both directions instead of being left out. Keys must be distinct, because a
        /// repeated key makes this initializer throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<DataControlFunction, Norvirex.AppDevKit.DataControl.DataControlFunction>
            convertTable
                = new Dictionary<DataControlFunction, Norvirex.AppDevKit.DataControl.DataControlFunction>()
                {
                    {
                        DataControlFunction.Fax,
                        Norvirex.AppDevKit.DataControl.DataControlFunction.Fax
                    },
                    {
                        DataControlFunction.Copy,
                        Norvirex.AppDevKit.DataControl.DataControlFunction.Copy
                    },
                    {
                        DataControlFunction.Ifax,
                        Norvirex.AppDevKit.DataControl.DataControlFunction.Ifax
                    },
                    {
                        DataControlFunction.DocumentBox,
                        Norvirex.AppDevKit.DataControl.DataControlFunction.DocumentBox
                    },
                    {DataControlFunction.Unspecified, Norvirex.AppDevKit.DataControl.DataControlFunction.Unspecified},
                };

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
