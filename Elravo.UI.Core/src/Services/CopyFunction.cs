/*
 * Runs copy jobs on one device through the CopyProvider held in the provider property. The
 * constructor creates a provider from the device info and gives the base class the cache
 * subdirectory name for this function. WaitForReadyAsync may later swap in a new provider whose
 * capability query succeeded. Cancel, CancelAsync, Continue, Complete and Reset forward to
 * whichever provider is current. Execute turns a CopyParam into provider parameters and starts the
 * copy with the caller's status and exception callbacks.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.ADK;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// コピー機能クラス
    /// </summary>
    public class CopyFunction : DeviceContextFunctionBase
    {
        #region Property

        /// <summary>
        /// コピーファンクションプロバイダ
        /// </summary>
        public CopyProvider provider { get; private set; }

        #endregion

        #region Field

        /// <summary>
        /// Passed to the base constructor as the cache directory name for copy.
        /// </summary>
        private const string cCacheDirectoryName = "Copy";
        private static TryLockSemaphore copyLockObj = new TryLockSemaphore();

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyFunction(DeviceInfoCapability deviceInfo
            , string cacheDirPath
            , CopyCapability capability = null)
            : base(deviceInfo, cacheDirPath, cCacheDirectoryName)
        {
            provider = new CopyProvider(deviceInfo);
        }

        #endregion

        #region Method

        /// <summary>
        /// コピー機能で使用するプロバイダを生成、コピー機能能力を取得。
        /// 
        /// </summary>
        /// <param name="devInfo"></param>
        public static async Task<Tuple<CopyCapability, CopyProvider>> GetCopyCapability(DeviceInfoCapability devInfo)
        {
            // Each call builds its own provider, so the returned capability and provider belong
            // together; the continuation after the await does not need the captured
            // synchronization context.
            if (devInfo == null) { throw new ArgumentNullException("devInfo", "devInfo must not be null."); }

            var provider = new CopyProvider(devInfo);
            var capability = await provider.GetCopyCapability().ConfigureAwait(false);

            return new Tuple<CopyCapability, CopyProvider>(capability, provider);
        }

        /// <summary>
        /// 準備完了を待つ
        /// </summary>
        /// <returns>機能実行結果オブジェクト</returns>
        public async Task<DeviceContextFunctionBase.FuncitonResult> WaitForReadyAsync()
        {
            // Queries capability with the device info held by the base class, through a brand-new
            // provider.
            var ret = await GetCopyCapability(deviceInfo).ConfigureAwait(false);

            // A non-null capability marks the device as ready, and the provider that obtained it
            // replaces the current one. On a null capability the existing provider is kept, and
            // the error recorded by the new, discarded provider is returned.
            if (ret.Item1 != null)
            {
                provider = ret.Item2;
                return new FuncitonResult(new ElravoErrorInfo(ElravoCoreErrorCode.Success));
            }
            else
            {
                return new FuncitonResult(ret.Item2.LastErrorInfo);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        public DeviceContextFunctionBase.CancelResult Cancel()
        {
            // Passes false to the provider. On success the result carries no error info; on
            // failure it carries the provider's last error.
            bool ret = provider.Cancel(false);
            if (ret)
            {
                return new CancelResult(ret, null);
            }
            else
            {
                return new CancelResult(false, provider.GetLastErrorInfo());
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        public async Task<CancelResult> CancelAsync()
        {
            // Same result rules as Cancel, using the provider's asynchronous cancel.
            bool ret = await provider.CancelAsync(false).ConfigureAwait(false);
            if (ret)
            {
                return new CancelResult(ret, null);
            }
            else
            {
                return new CancelResult(false, provider.GetLastErrorInfo());
            }
        }

        /// <summary>
        /// 処理再開を外部から指示する。
        /// 
        /// </summary>
        /// <param name="operationId"></param>
        public void Continue(int operationId)
        {
            // Continue, Complete and Reset differ only in the option sent with the operation id to
            // the provider's Continue.
            provider.Continue(CopyProvider.ContinueOption.CNTSTATUS_CONTCONT, operationId);
        }

        public void Complete(int operationId)
        {
            provider.Continue(CopyProvider.ContinueOption.CNTSTATUS_CONTCOMPLETE, operationId);
        }

        public void Reset(int operationId)
        {
            provider.Continue(CopyProvider.ContinueOption.CNTSTATUS_CONTRESET, operationId);
        }

        /// <summary>
        /// コピー機能を実行する。
        /// </summary>
        /// <param name="copyParam">コピー機能に設定するパラメータ</param>
        /// <param name="statusCallback">ステータス変更通知に呼び出されるメソッド</param>
        /// <param name="exceptionCallback">例外発生通知に呼び出されるメソッド</param>
        /// <returns>コピー機能実行結果オブジェクト</returns>
        public async Task<CopyResult> Execute(CopyParam copyParam
            , Action<SerioEvent> statusCallback
            , Action<SerioEventException> exceptionCallback)
        {


            // プロバイダに渡すパラメータへコピーパラメータを詰める。
            var copyProviderParam = CreateCopyProviderParam(copyParam, cacheDirPath);

            // The callbacks are handed to the provider unchanged, and the result is whatever its
            // Copy returns.
            return await provider.Copy(copyProviderParam, statusCallback, exceptionCallback).ConfigureAwait(false);
        }

        internal static CopyProviderParam CreateCopyProviderParam(CopyParam copyParam, string cacheDir)
        {
            // Both arguments are required: a null copy parameter or cache directory throws
            // ArgumentNullException before any builder is created.
            if (copyParam == null) { throw new ArgumentNullException("copyParam", "'CopyParam' must not be null."); }
            if (cacheDir == null) { throw new ArgumentNullException("cacheDir", "'cacheDirPath' must not be null."); }

            var copyProviderParamBuilder = CopyProviderParam.CreateBuilder();
            copyProviderParamBuilder.SetCopyParam(copyParam);

            return copyProviderParamBuilder.Build();
        }

        #endregion
    }
}
