/*
 * Declares the device data-control operations behind one wrapper: capability and fax-limit reads,
 * asynchronous received-fax listing, image fetching and read marking, dial-list reading, and
 * session, abort and dial-symbol calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;
using Norvirex.DataControl;

namespace Elravo.ADK
{
    public interface IADKDataControlServiceWrapper
    {
        /// <summary>
        /// Returns a result code and hands the capabilities back through the out parameter.
        /// </summary>
        DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities);
        Task StartGetReceivedFaxListAsync(GetReceivedFaxListCallback callback);
        /// <summary>
        /// Takes one received-fax entry, a target folder and a file type; the outcome arrives
        /// through the callback.
        /// </summary>
        Task StartGetFaxImageAsync(FaxRxInfo item, DirectoryInfo outputFolder, FileType fileType, GetFaxImageCallback callback);
        Task StartSetFaxReadStateAsync(List<FaxRxInfo> targets, SetFaxReadStateCallback callback);
        Task StartGetPersonalDialListAsync(PhoneBookType bookType, GetPersonalDialListCallback callback);
        Task StartGetGroupDialListAsync(PhoneBookType bookType, GetGroupDialListCallback callback);
        DataControlServiceResult BeginSession(); 
        DataControlServiceResult EndSession();
        string GetPbxSymbol();
        string GetPauseSymbol();
        Int32 GetFaxMaxReceiveCount();
        void Abort();
        void CreateService(DeviceInfo deviceInfo);
    }
}
