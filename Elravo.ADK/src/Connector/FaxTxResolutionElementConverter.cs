/*
 * Maps fax resolution between the app's FaxTxResolution and the kit enum of the same short name
 * through extension methods, with the kit type written with its full namespace.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal static class FaxTxResolutionElementConverter
    {
        /// <summary>
        /// Only Fine and Standard have rows, so any other resolution has no counterpart in either
        /// direction.
        /// </summary>
        private static readonly Dictionary<FaxTxResolution, Norvirex.AppDevKit.FaxTx.FaxTxResolution> convertTable =
            new Dictionary<FaxTxResolution, Norvirex.AppDevKit.FaxTx.FaxTxResolution>()
            {
                {FaxTxResolution.Fine, Norvirex.AppDevKit.FaxTx.FaxTxResolution.Fine},
                {FaxTxResolution.Standard, Norvirex.AppDevKit.FaxTx.FaxTxResolution.Standard},
            };

        public static Norvirex.AppDevKit.FaxTx.FaxTxResolution Convert(this FaxTxResolution faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }

        public static FaxTxResolution Convert(this Norvirex.AppDevKit.FaxTx.FaxTxResolution faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }
    }
}
