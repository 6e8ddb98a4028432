/*
 * Base view model holding the dispatcher of the view it serves, with helpers that run work on that
 * thread either waiting (Invoke) or queued without waiting (BeginInvoke).
 */
using System;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    public class ViewModelBase: PropertyChangedBase
    {
        protected Dispatcher CurrentDispatcher { get; set; }

        protected ViewModelBase(Dispatcher dispatcher)
        {
            // A null dispatcher throws at construction rather than failing on the first invoke.
            if (dispatcher == null)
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
