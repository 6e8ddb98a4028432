using System;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// ViewModel Base Class
    /// </summary>
    public class ViewModelBase : PropertyChangedBase
    {
        /// <summary>
        /// 現在使用しているディスパッチャオブジェクトを取得。設定する。
        /// </summary>
        protected Dispatcher CurrentDispatcher { get; set; }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">ディスパッチャオブジェクト</param>
        protected ViewModelBase(Dispatcher dispatcher)
        {
            // A dispatcher is required, because every UI update from the derived view models goes
            // through it.
            if (dispatcher == null)
            {
                throw new ArgumentNullException(nameof(dispatcher));
            }
            CurrentDispatcher = dispatcher;
        }

        /// <summary>
        /// （ディスパッチャの）メインスレッド上で指定されたデリゲートを、指定された引数と共に同期的に実行します。
        /// </summary>
        /// <param name="action">メインスレッドで実行するデリゲートを表す <see cref="Action"/> オブジェクト。</param>
        /// <param name="p">メソッドに渡す引数を格納する配列。</param>
        protected void InvokeOnMainThread(Action action, params object[] p)
        {
            // This blocks the caller until the UI thread has run the action; calling it from a
            // thread the UI thread waits on can deadlock.
            CurrentDispatcher.Invoke(action, p);
        }

        /// <summary>
        /// （ディスパッチャの）メインスレッド上で指定されたデリゲートを、指定された引数と共に非同期に実行します。   
        /// </summary>
        /// <param name="action">メインスレッドで実行するデリゲートを表す <see cref="Action"/> オブジェクト。</param>
        /// <param name="param"> <paramref name="action"/> パラメーターに渡す引数。<see langword="null"/> の場合があります。</param>
        protected void BeginInvokeOnMainThread(Action action, params object[] param)
        {
            // Queues the action and returns at once. Any exception surfaces on the UI thread, not
            // the caller's.
            CurrentDispatcher.BeginInvoke(action, param);
        }
    }
}
