/*
 * Wraps one library DataControlService instance and forwards each call to it, returning its
 * results unchanged. CreateService must run first: it builds the instance and sets its credential,
 * and every other method uses that field, so calling them before it throws a
 * NullReferenceException. The Start methods await the library task with ConfigureAwait(false), so
 * the caller receives any exception the task raises, and the code after each await does not return
 * to the caller's synchronization context. Results are delivered through the callbacks passed in.
 */
using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;
using System.Threading.Tasks;

namespace Elravo.ADK
{  
    /// <summary>
    /// Implements IADKDataControlServiceWrapper, so callers can depend on the interface instead of
    /// the library class.
    /// </summary>
    public class ADKDataControlServiceWrapper : IADKDataControlServiceWrapper
    {
        /// <summary>
        /// データコントロールサービスインスタンス
        /// </summary>
        private DataControlService dataControlService;

        /// <summary>
        /// 通信の停止を要求
        /// </summary>
        public void Abort()
        {
            // Forwards the stop request to whichever instance the most recent CreateService call
            // stored.
            dataControlService.Abort();
        }

        /// <summary>
        /// データコントロールサービスを生成します
        /// </summary>
        /// <param name="deviceInfo">プリンタ情報</param>
        public void CreateService(DeviceInfo deviceInfo)
        {
            // Each call overwrites the field, and the earlier instance gets no EndSession or Abort
            // here, so later calls only reach the newest service.
            dataControlService = DataControlService.CreateService(deviceInfo);

            // The credential is set right after creation, before any session or data call can use
            // the instance.
            dataControlService.Credential = new DataControlCredential(@"Public", @"0000");
        }

        /// <summary>
        /// プリンタサポート機能リストを取得
        /// </summary>
        /// <param name="capabilities">プリンタサポート機能</param>
        /// <returns>処理結果</returns>
        public DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities)
        {
            // The library fills the out parameter, and its status result is returned as is.
            return dataControlService.GetDataControlCapabilities(out capabilities);
        }

        /// <summary>
        /// セッション開始
        /// </summary>
        /// <returns></returns>
        public DataControlServiceResult BeginSession()
        {
            // No session state is tracked here, so pairing BeginSession with EndSession is left to
            // the caller.
            return dataControlService.BeginSession();
        }

        /// <summary>
        /// セッション終了
        /// </summary>
        /// <returns></returns>
        public DataControlServiceResult EndSession()
        {
            // Returns the library's result without checking whether a session was begun.
            return dataControlService.EndSession();
        }

        /// <summary>
        /// 取得可能な受信リストの最大値を返す
        /// </summary>
        /// <returns></returns>
        public int GetFaxMaxReceiveCount()
        {
            // Passes through the library's maximum receive-list count with no caching.
            return dataControlService.GetFaxMaxReceiveCount();
        }

        /// <summary>
        /// ポーズ記号を取得する
        /// </summary>
        /// <returns>ポーズ記号</returns>
        public string GetPauseSymbol()
        {
            // Asked of the service each time rather than stored.
            return dataControlService.GetPauseSymbol();
        }

        /// <summary>
        /// PBX記号を取得する
        /// </summary>
        /// <returns>PBX記号</returns>
        public string GetPbxSymbol()
        {
            // Same pass-through as the pause symbol.
            return dataControlService.GetPbxSymbol();
        }

        /// <summary>
        /// Faxの受信データを取得する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="outputFolder"></param>
        /// <param name="fileType"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public async Task StartGetFaxImage(FaxRxInfo item, DirectoryInfo outputFolder, FileType fileType, GetFaxImageCallback callback)
        {
            // Received images go to outputFolder in the given fileType, with progress or results
            // sent through the callback.
            await dataControlService.StartGetFaxImage(item, outputFolder, fileType, callback)
                .ConfigureAwait(false);
        }
        /// <summary>
        /// 短縮ダイヤルのグループの情報を取得する
        /// </summary>
        /// <param name="bookType"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public async Task StartGetGroupDialList(PhoneBookType bookType, GetGroupDialListCallback callback)
        {
            // The book type selects which phone book's groups the callback receives.
            await dataControlService.StartGetGroupDialList(bookType, callback)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// 短縮ダイヤルの登録情報を取得する
        /// </summary>
        /// <param name="bookType"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public async Task StartGetPersonalDialList(PhoneBookType bookType, GetPersonalDialListCallback callback)
        {
            // Same pattern as the group list, but for individual entries.
            await dataControlService.StartGetPersonalDialList(bookType, callback)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Faxの受信一覧を取得する
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public async Task StartGetReceivedFaxList(GetReceivedFaxListCallback callback)
        {
            // The list arrives through the callback; the returned task only signals completion.
            await dataControlService.StartGetReceivedFaxList(callback)
                .ConfigureAwait(false);
        }
        /// <summary>
        /// ファックス受信情報の未読／既読状態を設定
        /// </summary>
        /// <param name="targets"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public async Task StartSetFaxReadState(List<FaxRxInfo> targets, SetFaxReadStateCallback callback)
        {
            // The whole list of targets is passed on in a single library call.
            await dataControlService.StartSetFaxReadState(targets, callback)
                .ConfigureAwait(false);
        }
    }
}
