using Elravo.Functions.ADK;

namespace Elravo.ADK.Connector
{
    // ADKの FaxRxInfo を Elravo の FaxRxInfo に変換を行う
    public class ADKFaxRxInfoToElravoFaxRxInfo
    {
        private Norvirex.AppDevKit.DataControl.FaxRxInfo adkFaxRxInfo;

        /// <summary>
        /// The argument is stored without a null check. A null fails only when GetElravoFaxRxInfo
        /// reads its ID.
        /// </summary>
        public ADKFaxRxInfoToElravoFaxRxInfo(Norvirex.AppDevKit.DataControl.FaxRxInfo adkFaxRxInfo)
        {
            this.adkFaxRxInfo = adkFaxRxInfo;
        }

        public ElravoFaxRxInfo GetElravoFaxRxInfo()
        {
            // The kit object itself is passed along with the copied fields.
            return new ElravoFaxRxInfo(this.adkFaxRxInfo, this.adkFaxRxInfo.ID, this.adkFaxRxInfo.CallerNumber, 
                this.adkFaxRxInfo.UpdatedTime, this.adkFaxRxInfo.TotalPageCounts, DataControlFaxIsReadConverter.Convert(this.adkFaxRxInfo.IsRead));
        }
    }
}
