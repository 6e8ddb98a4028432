// Stands in for MvvmCross (MvvmCross.Commands): ICommand objects over delegates, sync and async.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Base;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
        void Execute();
        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);
        bool CanExecute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);
    }

    /// <summary>CanExecuteChanged is raised through the main-thread dispatcher (WPF re-reads CanExecute there).</summary>
    public abstract class MvxCommandBase : MvxMainThreadDispatchingObject
    {
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null) InvokeOnMainThread(() => handler(this, EventArgs.Empty));
        }

        /// <summary>The parameter as T; a missing or other-typed parameter gives default(T).</summary>
        protected static T As<T>(object parameter) => parameter is T value ? value : default;
    }

    public class MvxCommand : MvxCommandBase, global::MvvmCross.Core.ViewModels.IMvxCommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => canExecute == null || canExecute();
        public bool CanExecute() => CanExecute(null);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) execute();
        }

        public void Execute() => Execute(null);
    }

    public class MvxCommand<T> : MvxCommandBase, global::MvvmCross.Core.ViewModels.IMvxCommand<T>
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => canExecute == null || canExecute(As<T>(parameter));
        public bool CanExecute() => CanExecute(null);
        public bool CanExecute(T parameter) => canExecute == null || canExecute(parameter);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) execute(As<T>(parameter));
        }

        public void Execute() => Execute(null);

        public void Execute(T parameter)
        {
            if (CanExecute(parameter)) execute(parameter);
        }
    }

    /// <summary>Runs a task; while one runs the command cannot execute again unless concurrent runs are allowed.</summary>
    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private readonly bool allowConcurrentExecutions;
        private int running;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
        {
            this.allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => Volatile.Read(ref running) > 0;

        protected bool CanRunNow => allowConcurrentExecutions || !IsRunning;

        protected async Task Run(Func<Task> work)
        {
            Interlocked.Increment(ref running);
            RaiseCanExecuteChanged();
            try
            {
                await work().ConfigureAwait(true);
            }
            finally
            {
                Interlocked.Decrement(ref running);
                RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// This stub has no cancellation: it has no Cancel method and no constructor overload whose
    /// delegate takes a CancellationToken, both of which MvvmCross's MvxAsyncCommand offers.
    /// </summary>
    public class MvxAsyncCommand : MvxAsyncCommandBase, global::MvvmCross.Core.ViewModels.IMvxAsyncCommand
    {
        private readonly Func<Task> execute;
        private readonly Func<bool> canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanRunNow && (canExecute == null || canExecute());
        public bool CanExecute() => CanExecute(null);

        public Task ExecuteAsync(object parameter = null)
            => CanExecute(parameter) ? Run(execute) : Task.CompletedTask;

        public async void Execute(object parameter) => await ExecuteAsync(parameter);
        public void Execute() => Execute(null);
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, global::MvvmCross.Core.ViewModels.IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> execute;
        private readonly Func<T, bool> canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(T parameter) => CanRunNow && (canExecute == null || canExecute(parameter));
        public bool CanExecute(object parameter) => CanExecute(As<T>(parameter));
        public bool CanExecute() => CanExecute(null);

        public Task ExecuteAsync(T parameter)
            => CanExecute(parameter) ? Run(() => execute(parameter)) : Task.CompletedTask;

        public async void Execute(T parameter) => await ExecuteAsync(parameter);
        public void Execute(object parameter) => Execute(As<T>(parameter));
        public void Execute() => Execute(null);
    }
}
