/*
 * Declares the data-control service wrapper contract over the AppDevKit DataControl types. It has
 * a synchronous capability query and callback-based async calls for received-fax lists, fax
 * images, fax read state and personal or group dial lists. It also has session, symbol, limit,
 * abort and creation calls.
 */
using BRAppDevKitDataControl;
using Elravo.Common.Descriptor.BaseFunc;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Elravo.Functions.ADK;
using Elravo.Common.ErrorException;
using Elravo.ADK;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKDataControl = Norvirex.AppDevKit.DataControl;
using ADKScan = Norvirex.AppDevKit.Scan;
using ADKFaxTx = Norvirex.AppDevKit.FaxTx;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK
{
    public interface IADKDataControlServiceWrapper
    {
        // メソッド(同期) ☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★
        ADKDataControl.DataControlServiceResult GetDataControlCapabilities(out ADKDataControl.DataControlCapabilities capabilities);

        // メソッド(非同期) ☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★
        Task StartGetReceivedFaxList(ADKDataControl.GetReceivedFaxListCallback callback);
        /// <summary>
        /// Takes one FaxRxInfo per call, with the output folder and file type for the fetched
        /// image; the outcome comes through the callback.
        /// </summary>
        Task StartGetFaxImage(ADKDataControl.FaxRxInfo item, DirectoryInfo outputFolder, ADKCommon.FileType fileType
            , ADKDataControl.GetFaxImageCallback callback);

        /// <summary>
        /// Takes a list, so the read state of several received faxes is handled in one call.
        /// </summary>
        Task StartSetFaxReadState(List<ADKDataControl.FaxRxInfo> targets, ADKDataControl.SetFaxReadStateCallback callback);

        Task StartGetPersonalDialList(ADKDataControl.PhoneBookType bookType, ADKDataControl.GetPersonalDialListCallback callback);

        Task StartGetGroupDialList(ADKDataControl.PhoneBookType bookType, ADKDataControl.GetGroupDialListCallback callback);

        // その他  ☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★
        ADKDataControl.DataControlServiceResult BeginSession();
        ADKDataControl.DataControlServiceResult EndSession();
        string GetPbxSymbol();
        string GetPauseSymbol();
        int GetFaxMaxReceiveCount();

        void Abort();
        /// <summary>
        /// Created from a DeviceInfo, unlike the copy wrapper's authority-and-flag form.
        /// </summary>
        void CreateService(ADKCommon.DeviceInfo deviceInfo);
    }
}
