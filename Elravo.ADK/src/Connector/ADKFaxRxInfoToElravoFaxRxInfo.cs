using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.ADK;

using System;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Wraps one fax reception record from the kit. No null check is made, so a null record fails
    /// only when GetElravoFaxRxInfo runs.
    /// </summary>
    public class ADKFaxRxInfoToElravoFaxRxInfo
    {
        private Norvirex.AppDevKit.DataControl.FaxRxInfo adkFaxRxInfo;

        public ADKFaxRxInfoToElravoFaxRxInfo(Norvirex.AppDevKit.DataControl.FaxRxInfo adkFaxRxInfo)
        {
            this.adkFaxRxInfo = adkFaxRxInfo;
        }

        public ElravoFaxRxInfo GetElravoFaxRxInfo()
        {
            // The kit object itself is passed along with the copied fields, so the result still
            // holds a reference to the source record.
            return new ElravoFaxRxInfo(this.adkFaxRxInfo,
                                      this.adkFaxRxInfo.ID,
                                      this.adkFaxRxInfo.CallerNumber,
                                      this.adkFaxRxInfo.UpdatedTime,
                                      this.adkFaxRxInfo.TotalPageCounts,
                                      DataControlFaxIsReadConverter.Convert(this.adkFaxRxInfo.IsRead));
        }
    }
}
