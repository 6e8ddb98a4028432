// Stands in for MvvmCross (MvvmCross.Views, MvvmCross.Navigation): the seam through which navigation hands requests to the front end's presenter.
using System;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Platform.Platform;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    /// <summary>Takes view model requests and presentation hints to the views (the front end implements it).</summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        Task<bool> ShowViewModel(MvxViewModelRequest request);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>Creates the view of a request (loading its view model through IMvxViewModelLoader) and acts on hints.</summary>
    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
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
            => OnMainThread(() => Presenter.Show(request));

        public Task<bool> ChangePresentation(MvxPresentationHint hint)
            => OnMainThread(() => Presenter.ChangePresentation(hint));

        private Task<bool> OnMainThread(Action action)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var requested = RequestMainThreadAction(() =>
            {
                try { action(); done.TrySetResult(true); }
                catch (Exception exception) { done.TrySetException(exception); throw; }
            }, false);
            if (!requested) done.TrySetResult(false);
            return done.Task;
        }
    }

    /// <summary>What ShowViewModel and Close do: build the request or hint and hand it to the view dispatcher.</summary>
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

        internal static Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            var dispatcher = ViewDispatcher;
            if (dispatcher == null)
            {
                MvxTrace.Warning("No view dispatcher: the hint {0} is not acted on", hint.GetType().Name);
                return Task.FromResult(false);
            }
            return dispatcher.ChangePresentation(hint);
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
        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel>(object parameterValuesObject) where TViewModel : IMvxViewModel;
        Task<bool> Navigate(Type viewModelType, object parameterValuesObject = null);
        Task<bool> Close(IMvxViewModel viewModel);
    }

    /// <summary>Navigation for the newer callers; requests go the same way as ShowViewModel.</summary>
    public class MvxNavigationService : global::MvvmCross.Core.Navigation.IMvxNavigationService
    {
        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel => Navigate(typeof(TViewModel));
        public Task<bool> Navigate<TViewModel>(object parameterValuesObject) where TViewModel : IMvxViewModel => Navigate(typeof(TViewModel), parameterValuesObject);
        public Task<bool> Navigate(Type viewModelType, object parameterValuesObject = null) => MvxNavigation.Show(viewModelType, parameterValuesObject);
        public Task<bool> Close(IMvxViewModel viewModel) => MvxNavigation.ChangePresentation(new MvxClosePresentationHint(viewModel));
    }
}
