/*
 * Base class for service-side request handlers. A subclass turns one CommandRequest into a
 * CommandResponse, or into null for no reply, and gets its logger from DIContainer, so an ILogger
 * must be registered before any plugin is created.
 */
using AppControl.Interface;

namespace AppControl
{
    /// <summary>
    /// サービスプラグイン抽象クラス
    /// </summary>
    public abstract class ServicePlugin
    {
        protected readonly ILogger logger;
        public CommandRequest Request { get; internal set; }

        /// <summary>
        /// リクエスト処理抽象メソッド
        /// </summary>
        /// <param name="request">リクエスト</param>
        /// <returns>応答</returns>
        public abstract CommandResponse ProcessCommandResponse(CommandRequest request);

        public ServicePlugin() {
            logger = AppControl.DIContainer.GetInstance<ILogger>();
        }
    }
}
