/*
 * A generic MvvmCross command that keeps an observable Executable flag in step with its
 * can-execute predicate and raises property change notifications through a helper object. Each
 * constructor and each CanExecute or RaiseCanExecuteChanged call evaluates the base predicate and
 * stores the result in Executable, whose setter announces the change. The helper first consults
 * the global interception hook, then invokes the command's own PropertyChanged delegate, either
 * directly or on the main thread, depending on a per-command flag.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MvvmCross.Platform.Core;

namespace Elravo.UI.Core.ViewModels
{
    public class ElravoMvxCommand<T> : MvvmCross.Core.ViewModels.MvxCommand<T>, IElravoMvxCommand,
        MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged, INotifyPropertyChanged
    {
        public bool Executable
        {
            get { return this.executable; }
            // The setter raises PropertyChanged on every assignment, so each evaluation of the
            // predicate produces a notification even when the result is unchanged.
            private set
            {
                this.executable = value;
                this.RaisePropertyChanged("Executable");
            }
        }

        private bool executable = true;
        private readonly RaisePropertyChangedProcedure proc = new RaisePropertyChangedProcedure();

        public ElravoMvxCommand(Action<T> execute) : base(execute)
        {
            // Seeds Executable from the predicate evaluated without a parameter, so bindings read
            // a current value before any CanExecute call.
            this.Executable = base.CanExecute();
        }

        public ElravoMvxCommand(Action<T> execute, Func<T, bool> canExecute) : base(execute, canExecute)
        {
            this.Executable = base.CanExecute();
        }

        /// <summary>
        /// The async delegate is passed through ElravoMvxCommandExceptionGuard.Wrap before the base
        /// class stores it.
        /// </summary>
        public ElravoMvxCommand(Func<T, Task> executeAsync) : base(ElravoMvxCommandExceptionGuard.Wrap(executeAsync))
        {
            this.Executable = base.CanExecute();
        }

        public ElravoMvxCommand(Func<T, Task> executeAsync, Func<T, bool> canExecute) : base(
            ElravoMvxCommandExceptionGuard.Wrap(executeAsync), canExecute)
        {
            this.Executable = base.CanExecute();
        }

        /// <summary>
        /// This hides rather than overrides the base member, so Executable is refreshed only when
        /// the call is made through this type.
        /// </summary>
        public new bool CanExecute()
        {
            this.Executable = base.CanExecute();
            return this.Executable;
        }

        public new bool CanExecute(object parameter)
        {
            this.Executable = base.CanExecute(parameter);
            return this.Executable;
        }

        public void RaiseCanExecuteChanged()
        {
            // Executable is updated before the event fires, so handlers that read it during
            // CanExecuteChanged see the fresh value.
            this.Executable = base.CanExecute();
            base.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The predicate is evaluated with the given parameter, but the event raised is the
        /// parameterless one.
        /// </summary>
        public new void RaiseCanExecuteChanged(object parameter)
        {
            this.Executable = base.CanExecute(parameter);
            base.RaiseCanExecuteChanged();
        }
        
        public void RaisePropertyChanged<T1>(Expression<Func<T1>> property)
        {
            this.proc.RaisePropertyChanged(this, this.PropertyChanged, property);
        }

        public void RaisePropertyChanged(string whichProperty = "")
        {
            this.proc.RaisePropertyChanged(this, this.PropertyChanged, whichProperty);
        }

        public virtual void RaiseAllPropertiesChanged()
        {
            this.proc.RaiseAllPropertiesChanged(this, this.PropertyChanged);
        }

        public new virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            this.proc.RaisePropertyChanged(this, this.PropertyChanged, changedArgs);
        }
        /// <summary>
        /// Because the class lists INotifyPropertyChanged again, interface subscribers are bound to
        /// this event, and it is this delegate that every Raise method hands to the helper.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        public new bool ShouldAlwaysRaiseInpcOnUserInterfaceThread()
        {
            return this.proc.ShouldAlwaysRaiseInpcOnUserInterfaceThread();
        }

        public new void ShouldAlwaysRaiseInpcOnUserInterfaceThread(bool value)
        {
            this.proc.ShouldAlwaysRaiseInpcOnUserInterfaceThread(value);
        }

        protected virtual MvvmCross.Core.ViewModels.MvxInpcInterceptionResult InterceptRaisePropertyChanged(
            PropertyChangedEventArgs changedArgs)
        {
            return this.proc.InterceptRaisePropertyChanged(this, changedArgs);
        }
    }

    /// <summary>
    /// Inherits InvokeOnMainThread from the dispatching base. The handler delegate is passed in
    /// because only the declaring class can invoke its event.
    /// </summary>
    internal class RaisePropertyChangedProcedure : MvvmCross.Platform.Core.MvxMainThreadDispatchingObject
    {
        internal void RaisePropertyChanged<T>(MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged sender,
            PropertyChangedEventHandler handler, Expression<Func<T>> property)
        {
            var name = this.GetPropertyNameFromExpression(property);
            this.RaisePropertyChanged(sender, handler, name);
        }

        internal void RaisePropertyChanged(MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged sender,
            PropertyChangedEventHandler handler, string whichProperty = "")
        {
            // An empty name, the default, signals that all properties changed.
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(whichProperty);
            this.RaisePropertyChanged(sender, handler, args);
        }

        internal void RaiseAllPropertiesChanged(MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged sender,
            PropertyChangedEventHandler handler)
        {
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(string.Empty);
            this.RaisePropertyChanged(sender, handler, args);
        }

        internal void RaisePropertyChanged(MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged sender,
            PropertyChangedEventHandler handler, PropertyChangedEventArgs changedArgs)
        {
            // A registered interceptor can suppress the notification entirely.
            if (this.InterceptRaisePropertyChanged(sender, changedArgs)
                == MvvmCross.Core.ViewModels.MvxInpcInterceptionResult.DoNotRaisePropertyChanged) return;

            // The handler was captured when the method was called. The null-conditional call makes
            // the direct path a no-op when nobody is subscribed.
            Action raiseAction = () => handler?.Invoke(sender, changedArgs);

            if (this.ShouldAlwaysRaiseInpcOnUserInterfaceThread())
            {
                // Skips the dispatch to the main thread when there are no subscribers.
                if (handler == null) return;
                this.InvokeOnMainThread(raiseAction);
            }
            else
            {
                // The flag defaults to false, so notifications are raised synchronously on the
                // calling thread unless a caller sets it.
                raiseAction();
            }
        }

        internal bool ShouldAlwaysRaiseInpcOnUserInterfaceThread()
        {
            return this._shouldAlwaysRaiseInpcOnUserInterfaceThread;
        }

        internal void ShouldAlwaysRaiseInpcOnUserInterfaceThread(bool value)
        {
            this._shouldAlwaysRaiseInpcOnUserInterfaceThread = value;
        }

        internal MvvmCross.Core.ViewModels.MvxInpcInterceptionResult InterceptRaisePropertyChanged(
            MvvmCross.Core.ViewModels.IMvxNotifyPropertyChanged sender, PropertyChangedEventArgs changedArgs)
        {
            // With no singleton cache or no interceptor, NotIntercepted is returned, so the
            // notification goes ahead.
            if (MvvmCross.Platform.Core.MvxSingleton<MvvmCross.Core.IMvxSingletonCache>.Instance != null)
            {
                var interceptor =
                    MvvmCross.Platform.Core.MvxSingleton<MvvmCross.Core.IMvxSingletonCache>.Instance.InpcInterceptor;

                if (interceptor != null)
                {
                    return interceptor.Intercept(sender, changedArgs);
                }
            }

            return MvvmCross.Core.ViewModels.MvxInpcInterceptionResult.NotIntercepted;
        }

        /// <summary>
        /// Per-instance setting, read on every raise, so changing it affects only later
        /// notifications.
        /// </summary>
        private bool _shouldAlwaysRaiseInpcOnUserInterfaceThread;
    }
}
