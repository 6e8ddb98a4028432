using System;
using System.Collections.Generic;
using Microsoft.SharePoint.Client;
using System.Security;
using static System.String;
using static System.Environment;

namespace SharePointService
{
    /// <summary>
    /// SharePointサーバーへの接続情報
    /// </summary>
    public interface ISharePointServerConnection
    {
        /// <summary>
        /// SharePointサーバーのバージョンを確認する
        /// </summary>
        /// <param name="sharePointUrl">SharePointサーバーのURL</param>
        /// <param name="logger">ロガー</param>
        /// <returns>SharePointサーバーのバージョン情報</returns>
        string CheckVersion(string sharePointUrl, Action<string, LogLevel> logger);

        /// <summary>
        /// SharePointサーバーへの接続を確認する
        /// </summary>
        /// <param name="sharePointURL">SharePointサーバーのURL</param>
        /// <param name="logger">ロガー</param>
        void VerifyConnection(string sharePointURL, Action<string, LogLevel> logger);

        /// <summary>
        /// アップロードを行う
        /// </summary>
        /// <param name="sharePointURL">SharePointサーバのURL</param>
        /// <param name="filePathList">ファイルパスリスト</param>
        /// <param name="progressCallback">プログレスバーの進捗状況を通知するためのコールバック</param>
        /// <param name="logger">ロガー</param>
        /// <param name="SpecifiedFolderName">フォルダ名</param>
        /// <param name="isOverwrite">ファイルが重複した時の上書き可否</param>
        /// <param name="checkFileListFunc">上書き確認用コールバック：第1引数にアップロードしようとしたファイル名のリスト、第2引数に重複しているアップロード先フォルダ内のファイル名のリスト、戻り値に操作対象のファイル名のリストをセットする</param>
        void Upload(string sharePointURL, List<string> filePathList, Action<int, int> progressCallback, Action<string, LogLevel> logger, string SpecifiedFolderName = "", bool isOverwrite = false, Func<List<string>, List<string>, List<string>> checkFileListFunc = null);

        /// <summary>
        /// アップロードをキャンセルする
        /// </summary>
        void CancelUpload();
    }

    /// <summary>
    /// Support checks compare these values with relational operators, so the numbers have to rise
    /// with the server generation.
    /// </summary>
    public enum Version
    {
        /// <summary>
        /// サポートしないバージョン
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// SharePoint2007
        /// </summary>
        SharePoint2007 = 1,
        /// <summary>
        /// SharePoint2010
        /// </summary>
        SharePoint2010 = 2,
        /// <summary>
        /// SharePoint2013
        /// </summary>
        SharePoint2013 = 3,
        /// <summary>
        /// SharePoint2016or2019
        /// </summary>
        SharePointServer2016or2019 = 4,
    }

    /// <summary>
    ///　ログのレベル
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Values are single bits, so levels can be combined as flags; None sets no bit.
        /// </summary>
        None = 0x00,            // 出力しない
        MethodTrace = 0x01,     // 関数の開始と終了
        Debug = 0x02,           // デバッグメッセージ
        Analysis = 0x04,        // パフォーマンス測定
        Critical = 0x08,        // 警告メッセージ
        Error = 0x10
    };
}
