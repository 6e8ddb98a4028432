/*
 * Keeps the latest can-execute answer of an MvvmCross command in the bindable Executable property.
 * Each CanExecute and RaiseCanExecuteChanged call asks the base command and stores the result in
 * Executable. The setter of Executable then raises a change notification for that name. Async
 * delegates go through ElravoMvxCommandExceptionGuard.Wrap before they reach the base. All
 * property-change raising is passed to one RaisePropertyChangedProcedure along with this class's
 * own PropertyChanged event.
 */
using MvvmCross.Core.ViewModels;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
    public class ElravoMvxCommand : MvxCommand, IElravoMvxCommand, IMvxNotifyPropertyChanged
    {
        /// <summary>
        /// Holds the latest base CanExecute result. The setter raises a notification on every
        /// assignment, even when the value is unchanged, so each CanExecute call notifies
        /// listeners.
        /// </summary>
        public bool Executable
        {
            get { return executable; }
            private set { executable = value; this.RaisePropertyChanged("Executable"); }
        }
        private bool executable = true;

        private readonly RaisePropertyChangedProcedure proc = new RaisePropertyChangedProcedure();

        public ElravoMvxCommand(Action execute, Func<bool> canExecute) : base(execute, canExecute)
        {
            // Seeds Executable from the base predicate, so bindings start with the real state
            // instead of the field's initial true.
            this.Executable = base.CanExecute();
        }

        public ElravoMvxCommand(Action execute) : base(execute)
        {
            this.Executable = base.CanExecute();
        }

        public ElravoMvxCommand(Func<Task> executeAsync, Func<bool> canExecute) : base(ElravoMvxCommandExceptionGuard.Wrap(executeAsync), canExecute)
        {
            this.Executable = base.CanExecute();
        }

        public ElravoMvxCommand(Func<Task> executeAsync) : base(ElravoMvxCommandExceptionGuard.Wrap(executeAsync))
        {
            this.Executable = base.CanExecute();
        }

        /// <summary>
        /// Hides the base method instead of overriding it, so only calls made through this type
        /// refresh Executable; a call through an MvxCommand reference goes straight to the base.
        /// </summary>
        new public bool CanExecute()
        {
            this.Executable = base.CanExecute();
            return this.Executable;
        }

        new public bool CanExecute(object parameter)
        {
            this.Executable = base.CanExecute(parameter);
            return this.Executable;
        }

        new public void RaiseCanExecuteChanged()
        {
            this.Executable = base.CanExecute();
            base.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Evaluates with the given parameter but raises the base's parameterless change event.
        /// </summary>
        new public void RaiseCanExecuteChanged(object parameter)
        {
            this.Executable = base.CanExecute(parameter);
            base.RaiseCanExecuteChanged();
        }

        public void RaisePropertyChanged<T1>(Expression<Func<T1>> property)
        {
            this.proc.RaisePropertyChanged<T1>(this, this.PropertyChanged, property);
        }

        public void RaisePropertyChanged(string whichProperty = "")
        {
            this.proc.RaisePropertyChanged(this, this.PropertyChanged, whichProperty);
        }

        public virtual void RaiseAllPropertiesChanged()
        {
            this.proc.RaiseAllPropertiesChanged(this, this.PropertyChanged);
        }

        public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            this.proc.RaisePropertyChanged(this, this.PropertyChanged, changedArgs);
        }

        /// <summary>
        /// Hides the inherited event; the procedure is handed this event's delegates, so only
        /// subscribers attached through this type receive these notifications.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        public bool ShouldAlwaysRaiseInpcOnUserInterfaceThread()
        {
            return this.proc.ShouldAlwaysRaiseInpcOnUserInterfaceThread();
        }

        public void ShouldAlwaysRaiseInpcOnUserInterfaceThread(bool value)
        {
            this.proc.ShouldAlwaysRaiseInpcOnUserInterfaceThread(value);
        }

        protected virtual MvxInpcInterceptionResult InterceptRaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            return this.proc.InterceptRaisePropertyChanged(this, changedArgs);
        }
    }
}
