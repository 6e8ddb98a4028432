using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK
{
    /// <summary>
    /// ADKデータコントロールサービスを呼び出すクラスのラッパークラス.
    /// </summary>
    public class ADKDataControlServiceWrapper : IADKDataControlServiceWrapper
    {
        /// <summary>
        /// デバイスが持つデータコントロール関連の処理を実行した場合に使用する。
        /// </summary>
        private DataControlService dataControlService;

        /// <summary>
        /// デバイス操作を取消します。
        /// </summary>
        public void Abort()
        {
            // Every member here uses dataControlService, so CreateService must have run first.
            // Before that, each call throws NullReferenceException.
            this.dataControlService.Abort();
        }

        /// <summary>
        /// 外部サービスを生成します.</summary>
        /// <param name='deviceInfo'>
        /// <c>DeviceInfo</c> object specifying target device.
        /// </param>
        public void CreateService(DeviceInfo deviceInfo)
        {
            // Each call replaces the service instance held here. Nothing in this method ends a
            // session begun on the previous instance.
            this.dataControlService = DataControlService.CreateService(deviceInfo);
            // The credential is set straight after creation, so every later call through this
            // wrapper runs with it.
            this.dataControlService.Credential = new DataControlCredential("Public", "0000");
        }

        /// <summary>
        /// 機能提供サービスから機能仕様情報を取得します。
        /// 取得機能項目：FAXTX
        /// </summary>
        /// <returns>The data control capabilities.</returns>
        /// <param name="capabilities">出力結果の格納対象。</param>
        public DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities)
        {
            // The library fills capabilities as an out value. Check the returned result before
            // relying on its contents.
            return this.dataControlService.GetDataControlCapabilities(out capabilities);
        }

        /// <summary>
        /// 本機アクセスセッションを開始します。
        /// サービスインスタンス生成後の利用開始時，および<c>EndSession</c>の呼び出し後，
        /// 本メソッドを呼び出し、セッション開始を行います。
        /// FAXTXの各機能利用時には前提として，本メソッドにてセッションを開始して下さい。
        /// </summary>
        /// <returns>サービス処理リザルトコード。</returns>
        public DataControlServiceResult BeginSession()
        {
            // Call this before any FAXTX operation, both after CreateService and again after each
            // EndSession.
            return this.dataControlService.BeginSession();
        }

        /// <summary>
        /// 本機アクセスセッションを終了します。
        /// 本メソッドは、本機を利用する機能の最後に実行して下さい。
        /// 無用に本機アクセスのセッションを占有してはいけません。
        /// </summary>
        /// <returns>サービス処理リザルトコード。</returns>
        public DataControlServiceResult EndSession()
        {
            // End the session once the device work is finished, so that it is not held longer than
            // needed.
            return this.dataControlService.EndSession();
        }

        /// <summary>
        /// FAX TXで受信可能な受信件数の最大数を取得します.
        /// </summary>
        /// <returns>受信最大件数.</returns>
        public int GetFaxMaxReceiveCount()
        {
            // This is the largest number of received faxes the device reports it can hold for FAX
            // TX.
            return this.dataControlService.GetFaxMaxReceiveCount();
        }

        /// <summary>
        /// メソッドの説明.
        /// 
        /// ダミーポーズの記号を取得する
        /// </summary>
        /// <returns>ダミーポーズ記号</returns>
        public string GetPauseSymbol()
        {
            // The returned symbol is device-defined; use it as given when composing dial strings
            // rather than a fixed character.
            return this.dataControlService.GetPauseSymbol();
        }

        /// <summary>
        /// メソッドの説明.
        /// 
        /// PBXアクセスコードの記号を取得する
        /// </summary>
        /// <returns>PBXアクセスコード記号</returns>
        public string GetPbxSymbol()
        {
            // Like the pause symbol, the PBX access code symbol comes from the device, so it is
            // not hard-coded.
            return this.dataControlService.GetPbxSymbol();
        }

        /// <summary>
        /// 受信FAXの画像データを、画像イメージファイルに出力します。
        /// </summary>
        /// <param name="item">画像データの出力対象受信FAXを指定します。
        /// 受信FAXリスト取得メソッドの呼び出し結果から取得した受信FAX情報を指定して下さい。</param>
        /// <param name="outputFolder">出力先フォルダの、<c>DirectoryInfo</c>オブジェクト.</param>
        /// <param name="fileType">出力する画像データファイルの形式（TIFF or JPEG）.</param>
        /// <param name="callback">処理結果を通知を受け取るためのコールバックオブジェクト.
        /// <c>DataControlService</c>オブジェクトが提供するインターフェース
        /// <c>GetFaxImageCallback</c> を実装するか、あるいは、
        /// <c>GetFaxImageCallback</c>が定義する抽象クラス <c>GetFaxImageCallbackBase</c> を継承したクラスのオブジェクトを指定して下さい。
        /// </param>
        /// <returns>An asynchronous task.</returns>
        public async Task StartGetFaxImage(FaxRxInfo item, DirectoryInfo outputFolder, FileType fileType, GetFaxImageCallback callback)
        {
            // Pass a FaxRxInfo taken from the received-fax list result. The outcome arrives
            // through the callback, and ConfigureAwait(false) keeps this method from resuming on
            // the captured context.
            await this.dataControlService.StartGetFaxImage(item, outputFolder, fileType, callback).ConfigureAwait(false);
        }

        /// <summary>
        /// グループ短縮ダイアルのリストを取得します
        /// </summary>
        /// <returns>An asynchronous task.</returns>
        /// <param name="bookType">ユーザー、プロテクトの種別指定.</param>
        /// <param name="callback">取得処理の結果を受け取る為のオブジェクト.</param>
        public async Task StartGetGroupDialList(PhoneBookType bookType, GetGroupDialListCallback callback)
        {
            // bookType selects the user or protected book. The list itself is delivered to the
            // callback, not returned from the task.
            await this.dataControlService.StartGetGroupDialList(bookType, callback).ConfigureAwait(false);
        }

        /// <summary>
        /// 個人短縮ダイアルのリストを取得します
        /// </summary>
        /// <returns>An asynchronous task.</returns>
        /// <param name="bookType">ユーザー、プロテクトの種別.</param>
        /// <param name="callback">取得処理の結果を受け取る為のオブジェクト.</param>
        public async Task StartGetPersonalDialList(PhoneBookType bookType, GetPersonalDialListCallback callback)
        {
            // bookType selects the user or protected book. As with the group list, the results
            // arrive through the callback.
            await this.dataControlService.StartGetPersonalDialList(bookType, callback).ConfigureAwait(false);
        }

        /// <summary>
        /// 受信FAXの一覧情報を取得します。
        /// </summary>
        /// <returns>An asynchronous task.</returns>
        /// <param name="callback">処理結果を通知を受け取るためのコールバックオブジェクト.
        /// <c>DataControlService</c>オブジェクトが提供するインターフェース
        /// <c>GetReceivedFaxListCallback</c> を実装するか、あるいは、
        /// <c>GetReceivedFaxListCallback</c>が定義する抽象クラス <c>GetReceivedFaxListCallbackBase</c> を継承したクラスのオブジェクトを指定して下さい。
        /// </param>
        public async Task StartGetReceivedFaxList(GetReceivedFaxListCallback callback)
        {
            // The FaxRxInfo items reported here are the ones that StartGetFaxImage and
            // StartSetFaxReadState expect as input.
            await this.dataControlService.StartGetReceivedFaxList(callback).ConfigureAwait(false);
        }

        /// <summary>
        /// 受信FAXの既読/未読状態を更新する。
        /// </summary>
        /// <param name="targets">受信FAX情報リスト.このリストに含まれる受信FAXが更新対象です.</param>
        /// <param name="callback">処理結果を通知を受け取るためのコールバックオブジェクト.
        /// <c>DataControlService</c>オブジェクトが提供するインターフェース
        /// <c>SetFaxReadStateCallback</c> を実装するか、あるいは、
        /// <c>SetFaxReadStateCallback</c>が定義する抽象クラス <c>SetFaxReadStateCallbackBase</c> を継承したクラスのオブジェクトを指定して下さい。
        /// </param>
        /// <returns>An asynchronous task.</returns>
        public async Task StartSetFaxReadState(List<FaxRxInfo> targets, SetFaxReadStateCallback callback)
        {
            // Only the faxes contained in targets are updated, and the result of the update is
            // reported through the callback.
            await this.dataControlService.StartSetFaxReadState(targets, callback).ConfigureAwait(false);
        }
    }
}
