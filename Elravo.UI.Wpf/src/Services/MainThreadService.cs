/*
 * Runs an action on the UI thread by handing it to the MvvmCross main-thread dispatcher, which is
 * resolved again from the Mvx container on every call.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 機能：メインスレッドサーブ
    /// </summary>
    public class MainThreadService : IMainThreadService 
    {
        /// <summary>
        /// 機能：メインスレッドで同期的にアクションを実行する
        /// </summary>
        /// <param name="action">アクション</param>
        public void InvokeOnMainThreadSynchronously(Action action)
        {
            Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(action);
        }
    }
}
