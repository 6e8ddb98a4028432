// Stands in for MvvmCross (MvvmCross.Base): singletons, the main-thread dispatcher seam the front end sets, dispatching objects.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    /// <summary>Base of the process-wide singletons; ClearAllSingletons drops every one (a new start, or a test).</summary>
    public abstract class MvxSingleton : IDisposable
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

        protected MvxSingleton()
        {
            lock (Singletons) Singletons.Add(this);
        }

        public static void ClearAllSingletons()
        {
            MvxSingleton[] all;
            lock (Singletons) { all = Singletons.ToArray(); Singletons.Clear(); }
            foreach (var singleton in all) singleton.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing) { }
    }

    /// <summary>The last created object of this type is the process-wide Instance of TInterface.</summary>
    public abstract class MvxSingleton<TInterface> : MvxSingleton where TInterface : class
    {
        protected MvxSingleton()
        {
            Instance = this as TInterface;
        }

        public static TInterface Instance { get; internal set; }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && ReferenceEquals(Instance, this)) Instance = null;
            base.Dispose(isDisposing);
        }
    }

    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    /// <summary>The newer dispatcher's awaitable form: the task completes once the action has run on the main thread.</summary>
    public interface IMvxMainThreadAsyncDispatcher
    {
        System.Threading.Tasks.Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
    }

    /// <summary>
    /// The front end derives its UI-thread dispatcher from this (WPF Dispatcher, AppKit main queue);
    /// creating it makes it the dispatcher every view model and command uses.
    /// </summary>
    public abstract class MvxMainThreadDispatcher : MvxSingleton<IMvxMainThreadDispatcher>, IMvxMainThreadDispatcher, IMvxMainThreadAsyncDispatcher
    {
        protected MvxMainThreadDispatcher()
        {
            MvxSingleton<global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher>.Instance = this as global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher;
        }

        public abstract bool RequestMainThreadAction(Action action, bool maskExceptions = true);

        public System.Threading.Tasks.Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            var done = new System.Threading.Tasks.TaskCompletionSource<bool>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
            var requested = RequestMainThreadAction(() =>
            {
                try { action(); done.TrySetResult(true); }
                catch (Exception exception) { done.TrySetException(exception); throw; }
            }, maskExceptions);
            if (!requested) done.TrySetResult(false);
            return done.Task;
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && ReferenceEquals(MvxSingleton<global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher>.Instance, this))
                MvxSingleton<global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher>.Instance = null;
            base.Dispose(isDisposing);
        }

        protected static void ExceptionMaskedAction(Action action, bool maskExceptions)
        {
            try
            {
                action();
            }
            catch (Exception exception) when (maskExceptions)
            {
                global::MvvmCross.Platform.Platform.MvxTrace.Warning("Exception masked on the main thread: {0}", exception);
            }
        }
    }

    public abstract class MvxMainThreadDispatchingObject
    {
        protected IMvxMainThreadDispatcher Dispatcher => MvxSingleton<IMvxMainThreadDispatcher>.Instance;

        /// <summary>Hands the action to the front end's dispatcher; with none set (no UI, tests) it runs here and now.</summary>
        protected void InvokeOnMainThread(Action action)
        {
            MvxMainThread.Run(action);
        }

        /// <summary>The newer form (006 passes maskExceptions); the one-argument form stays for callers that hand the method on as an Action&lt;Action&gt;.</summary>
        protected void InvokeOnMainThread(Action action, bool maskExceptions)
        {
            MvxMainThread.Run(action, maskExceptions);
        }
    }

    internal static class MvxMainThread
    {
        internal static void Run(Action action, bool maskExceptions = true)
        {
            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher == null) action();
            else dispatcher.RequestMainThreadAction(action, maskExceptions);
        }

        internal static Task RunAsync(Action action)
        {
            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher == null)
            {
                action();
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            dispatcher.RequestMainThreadAction(() =>
            {
                try { action(); done.TrySetResult(true); }
                catch (Exception exception) { done.TrySetException(exception); throw; }
            });
            return done.Task;
        }
    }

    internal static class MvxPropertyName
    {
        /// <summary>The member name of () => Property (also through a boxing conversion).</summary>
        internal static string FromExpression<T>(Expression<Func<T>> expression)
        {
            if (expression == null) throw new ArgumentNullException(nameof(expression));
            var body = expression.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert) body = unary.Operand;
            if (body is MemberExpression member) return member.Member.Name;
            throw new ArgumentException("The expression must name a property, as in () => Property", nameof(expression));
        }
    }
}
