// Stands in for MvvmCross (MvvmCross.Views, MvvmCross.Navigation): the seam through which navigation hands requests to the front end's presenter.
using System;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Platform.Platform;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    /// <summary>Takes view model requests to the views (the front end implements it).</summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        Task<bool> ShowViewModel(MvxViewModelRequest request);
    }

    /// <summary>Creates and shows the view of a request, loading its view model through IMvxViewModelLoader.</summary>
    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
    }

    /// <summary>
    /// A view dispatcher that runs each request on the main thread through a presenter; the front end
    /// derives from it and supplies RequestMainThreadAction for its UI thread.
    /// </summary>
    public abstract class MvxViewDispatcher : MvxMainThreadDispatcher, IMvxViewDispatcher
    {
        protected MvxViewDispatcher(IMvxViewPresenter presenter)
        {
            Presenter = presenter;
        }

        public IMvxViewPresenter Presenter { get; }

        public Task<bool> ShowViewModel(MvxViewModelRequest request)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var requested = RequestMainThreadAction(() =>
            {
                try { Presenter.Show(request); done.TrySetResult(true); }
                catch (Exception exception) { done.TrySetException(exception); throw; }
            }, false);
            if (!requested) done.TrySetResult(false);
            return done.Task;
        }
    }

    /// <summary>What ShowViewModel does: build the request and hand it to the view dispatcher.</summary>
    internal static class MvxNavigation
    {
        /// <summary>The dispatcher the front end made (its main-thread dispatcher, when it also dispatches views), else one registered in the IoC.</summary>
        internal static IMvxViewDispatcher ViewDispatcher
        {
            get
            {
                if (MvxSingleton<IMvxMainThreadDispatcher>.Instance is IMvxViewDispatcher dispatcher) return dispatcher;
                var ioc = Mvx.IoCProvider;
                return ioc != null && ioc.TryResolve<IMvxViewDispatcher>(out var registered) ? registered : null;
            }
        }

        internal static Task<bool> Show(Type viewModelType, object parameterValuesObject)
            => Show(MvxViewModelRequest.For(viewModelType, parameterValuesObject));

        /// <summary>False when no front end takes requests (no view dispatcher): the request is traced and dropped.</summary>
        internal static Task<bool> Show(MvxViewModelRequest request)
        {
            var dispatcher = ViewDispatcher;
            if (dispatcher == null)
            {
                MvxTrace.Warning("No view dispatcher: the request for {0} is not shown", request.ViewModelType?.Name);
                return Task.FromResult(false);
            }
            return dispatcher.ShowViewModel(request);
        }

        /// <summary>The MvvmCross 5 calls answer at once: the result when the dispatcher finished already, else true (handed on).</summary>
        internal static bool Now(Task<bool> task)
            => task.IsCompleted ? task.Status == TaskStatus.RanToCompletion && task.Result : true;
    }
}

namespace MvvmCross.Navigation
{
    using MvvmCross.Views;

    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel;
    }

    /// <summary>Navigation for the newer callers; requests go the same way as ShowViewModel.</summary>
    public class MvxNavigationService : global::MvvmCross.Core.Navigation.IMvxNavigationService
    {
        public Task<bool> Navigate<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
            => MvxNavigation.Show(typeof(TViewModel), parameterValuesObject);
    }
}
