/*
 * Wraps an ADK fax receive record in an ElravoFaxRxInfo, passing the original object along with
 * its ID, caller number, update time, page count and a converted read flag.
 */
namespace Elravo.ADK.Connector
{
    using Norvirex.AppDevKit.Common;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Element;
    using DataControl = Norvirex.AppDevKit.DataControl;
    using Elravo.Functions.ADK;

    /// <summary>
    /// Converter for ADKFaxRxInfo
    /// </summary>
    public class ADKFaxRxInfoToElravoFaxRxInfo
    {
        DataControl.FaxRxInfo adkFaxRxInfo;


        /// <summary>
        /// ADKFaxRxInfo Constructor.
        /// </summary>
        /// <param name="adkFaxRxInfo">ADKFaxRxInfo</param>
        public ADKFaxRxInfoToElravoFaxRxInfo(DataControl.FaxRxInfo adkFaxRxInfo)
        {
            // No null check is done here; a null record makes GetElravoFaxRxInfo throw a
            // NullReferenceException when it reads ID.
            this.adkFaxRxInfo = adkFaxRxInfo;
        }

        /// <summary>
        /// Get Converted ElravoFaxRxInfo.
        /// </summary>
        /// <returns>ElravoFaxRxInfo</returns>
        public ElravoFaxRxInfo GetElravoFaxRxInfo()
        {
            // The ADK object itself is passed first, alongside the values read from it.
            return new ElravoFaxRxInfo(
                adkFaxRxInfo,
                adkFaxRxInfo.ID,
                adkFaxRxInfo.CallerNumber,
                adkFaxRxInfo.UpdatedTime,
                adkFaxRxInfo.TotalPageCounts,
                DataControlFaxIsReadConverter.Convert(adkFaxRxInfo.IsRead)
                );
        }
    }


}
