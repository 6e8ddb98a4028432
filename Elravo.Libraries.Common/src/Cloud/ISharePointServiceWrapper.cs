/*
 * Defines log levels and a SharePoint service contract to upload files, verify a connection,
 * cancel, open a page, and send messages to a logger that the caller sets.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.Cloud
{
    public enum LogLevelForSharePointService
    {
        /// <summary>
        /// 処理トレース
        /// </summary>
        MethodTrace = 0x00000001,

        /// <summary>
        /// エラー解析
        /// </summary>
        Debug = 0x00000002,

        /// <summary>
        /// アカデミックデータ
        /// </summary>
        Analysis = 0x00000004,

        /// <summary>
        /// アプリケーション障害
        /// </summary>
        Critical = 0x00000008,
        NONE = 0x00000000,
        ERROR = 0x00000010,
        INFO = 0x00000020,
        /// <summary>
        /// DEBUG has the same value as Debug (0x2), so the two names compare equal and ToString may
        /// print either one.
        /// </summary>
        DEBUG = Debug,
    }

    public interface ISharePointServiceWrapper
    {
        void Upload(String sharePointURL, List<String> filePathList, Boolean shouldOverwrite, Action<int, int> progressCallback, FileNameRule fileNameRule);
        void VerifyConnection(String url);
        void Cancel();
        Boolean OpenPage(String url);
        void SetLogger(Action<String, LogLevelForSharePointService> logger);
    }
}
