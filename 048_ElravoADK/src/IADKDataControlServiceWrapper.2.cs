/*
 * Declares a wrapper over the data control service covering received faxes, fax images, read
 * state, and personal and group dial lists. The Start methods return a Task and take a callback
 * for their results. Synchronous calls return a DataControlServiceResult, with capabilities
 * returned through an out parameter. CreateService is the only member that takes a DeviceInfo, and
 * BeginSession and EndSession bracket a session.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Error;
using System.Threading.Tasks;
using System.Collections.Generic;
using Elravo.Logger.Writer.ErrorMsg;

namespace Elravo.ADK
{
    public interface IADKDataControlServiceWrapper
    {
        DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities);
        System.Threading.Tasks.Task StartGetReceivedFaxList(Norvirex.AppDevKit.DataControl.GetReceivedFaxListCallback callback);
        System.Threading.Tasks.Task StartGetFaxImage(Norvirex.AppDevKit.DataControl.FaxRxInfo item, System.IO.DirectoryInfo outputFolder, Norvirex.AppDevKit.Common.FileType fileType, Norvirex.AppDevKit.DataControl.GetFaxImageCallback callback);
        System.Threading.Tasks.Task StartSetFaxReadState(System.Collections.Generic.List<Norvirex.AppDevKit.DataControl.FaxRxInfo> targets, Norvirex.AppDevKit.DataControl.SetFaxReadStateCallback callback);
        System.Threading.Tasks.Task StartGetPersonalDialList(Norvirex.AppDevKit.DataControl.PhoneBookType bookType, Norvirex.AppDevKit.DataControl.GetPersonalDialListCallback callback);
        System.Threading.Tasks.Task StartGetGroupDialList(Norvirex.AppDevKit.DataControl.PhoneBookType bookType, Norvirex.AppDevKit.DataControl.GetGroupDialListCallback callback);
        DataControlServiceResult BeginSession();
        DataControlServiceResult EndSession();
        string GetPbxSymbol();
        string GetPauseSymbol();
        int GetFaxMaxReceiveCount();
        void Abort();
        void CreateService(DeviceInfo deviceInfo);
    }
}
