using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Threading;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// 互換性のため旧APIと合わせて作成されたインターフェース
    /// </summary>
    public interface IQueryServiceEx : IDisposable
    {
        /// <summary>
        /// 情報取得処理
        /// </summary>
        /// <param name="target"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<QueryServiceExResult<String>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null, object parameter = null);

        /// <summary>
        /// 機能判別が必要かどうかを判定するためのメソッド
        /// IsCheckCapabilityRequired を使った方がコストが低いが、情報を一つ取得することで判定可能なので呼んでおいてもよい。
        /// 機能判別が必要でない場合は QueryDeviceInformationXmlAsync 時に未知能力フラグ付きの要求をすればよい。
        /// </summary>
        /// <returns></returns>
        List<QueryParam> SupportParams { get; }

        /// <summary>
        /// 機能判別を行うクラスを返す
        /// 機能判別が必要でない場合は QueryDeviceInformationXmlAsync 時に未知能力フラグ付きの要求をすればよい。
        /// 機能判別が必要でない場合は null となる。
        /// </summary>
        /// <returns></returns>
        QueryCapabilities GetQueryCapabilities();
    }
}
