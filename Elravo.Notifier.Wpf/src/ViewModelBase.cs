/*
 * Keeps the dispatcher a view model uses to reach the UI thread and rejects null at construction.
 * InvokeOnMainThread blocks until the action has run there, while BeginInvokeOnMainThread queues
 * it and returns at once.
 */
using System;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    public class ViewModelBase : PropertyChangedBase
    {
        protected Dispatcher CurrentDispatcher { get; set; }

        protected ViewModelBase(Dispatcher dispatcher)
        {
            if (null == dispatcher)
            {
                throw new ArgumentNullException("");
            }
            CurrentDispatcher = dispatcher;
        }

        protected void InvokeOnMainThread(Action action, params object[] p) 
        {
            CurrentDispatcher.Invoke(action, p);
        }

        protected void BeginInvokeOnMainThread(Action action, params object[] p)
        {
            CurrentDispatcher.BeginInvoke(action, p);
        }
    }
}
