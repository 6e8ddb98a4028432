/*
 * Abstract base for the service side. It keeps the table of plugins, keyed by Category byte, that
 * incoming requests are dispatched to, and leaves starting and stopping the transport to
 * subclasses. The same dictionary object is handed to each dispatcher, so registrations made while
 * the server runs affect later requests.
 */
using System.Collections.Generic;
using AppControl.Interface;

namespace AppControl.Service
{
    /// <summary>
    /// リクエストサービスサーバー側の抽象クラス
    /// （サービスアプリ側）
    /// </summary>
    public abstract class CommandServiceServer
    {
        protected readonly ILogger logger;

        /// <summary>
        /// Keyed by the request's Category byte, so there is at most one plugin per byte value.
        /// </summary>
        protected Dictionary<byte, ServicePlugin> _dictServices = new Dictionary<byte, ServicePlugin>();

        public CommandServiceServer()
        {
            // Requires ILogger to be registered in DIContainer before any server is constructed.
            logger = AppControl.DIContainer.GetInstance<ILogger>();
        }

        /// <summary>
        /// サービスプラグイン登録メソッド
        /// </summary>
        /// <param name="magicNumber">サービスプラグイン有効マジックナンバー</param>
        /// <param name="plugin">サービスプラグイン</param>
        public void RegisterServicePlugin(byte magicNumber, ServicePlugin plugin)
        {
            // Registering a byte that is already in use replaces the existing plugin instead of
            // throwing.
            if (_dictServices.ContainsKey(magicNumber))
            {
                _dictServices[magicNumber] = plugin;
            }
            else
            {
                _dictServices.Add(magicNumber, plugin);
            }
        }

        /// <summary>
        /// サービスプラグイン登録解除メソッド
        /// </summary>
        /// <param name="magicNumber">サービスプラグイン有効マジックナンバー</param>
        public void UnregisterServicePlugin(byte magicNumber)
        {
            // A byte with no registered plugin is ignored.
            if (_dictServices.ContainsKey(magicNumber))
            {
                _dictServices.Remove(magicNumber);
            }
        }

        /// <summary>
        /// サーバー起動メソッド
        /// </summary>
        public abstract void StartServer();

        /// <summary>
        /// サーバー停止メソッド
        /// </summary>
        public abstract void StopServer();

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CommandServiceServer()
        {
            // 停止確認
            StopServer();
        }
    }
}
