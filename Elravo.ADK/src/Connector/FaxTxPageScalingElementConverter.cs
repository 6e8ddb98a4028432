/*
 * Maps fax page scaling between the app's FaxTxPageScaling and the kit type of the same short name
 * through extension methods. The kit type is written with its full namespace because it shares
 * that short name.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal static class FaxTxPageScalingElementConverter
    {
        /// <summary>
        /// AlwaysScaled pairs with Scaled, and FIT_TO_PAGE_WITH_AUTO_ROTATION pairs with
        /// FitToPageWithAutoRotation. NotScaled and LargeOnly match by name.
        /// </summary>
        private static readonly Dictionary<FaxTxPageScaling, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling> convertTable =
            new Dictionary<FaxTxPageScaling, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling>()
            {
                { FaxTxPageScaling.NotScaled, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling.NotScaled },
                { FaxTxPageScaling.AlwaysScaled, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling.Scaled },
                { FaxTxPageScaling.LargeOnly, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling.LargeOnly },
                { FaxTxPageScaling.FIT_TO_PAGE_WITH_AUTO_ROTATION, Norvirex.AppDevKit.FaxTx.FaxTxPageScaling.FitToPageWithAutoRotation },
            };

        public static Norvirex.AppDevKit.FaxTx.FaxTxPageScaling Convert(this FaxTxPageScaling faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }

        public static FaxTxPageScaling Convert(this Norvirex.AppDevKit.FaxTx.FaxTxPageScaling faxTxResolution)
        {
            return GenericConverter.Convert(convertTable, faxTxResolution);
        }
    }
}
