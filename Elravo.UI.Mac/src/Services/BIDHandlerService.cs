using Elravo.UI.Core.Services;
using System;
using System.Security.Cryptography;
using Elravo.Common.Log;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// BID保存を扱う機能を提供するサービスのMac向けスタブ実装です。
    /// </summary>
    public class BIDHandlerService
        : IBIDHandlerService
    {
        /// <summary>
        /// 新規アイテムを初期化します
        /// </summary>
        public BIDHandlerService()
        {
        }

        /// <summary>
        /// 新しいBID情報を生成する
        /// </summary>
        /// <returns>BID情報</returns>
        public string Restore()
        {
            // Returns a new GUID on every call, in 36-character hyphenated form such as
            // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            return Guid.NewGuid().ToString("D");
        }

        /// <summary>
        /// BID情報を保存する(本実装では保存せずにそのまま戻す)
        /// </summary>
        /// <param name="bid">BID</param>
        /// <returns>BID情報</returns>
        public string Store(string bid)
        {
            // Nothing is persisted, so Restore never returns a previously stored value.
            return bid;
        }
    }
}
