// Stands in for MvvmCross's WPF platform (MvvmCross.Wpf.Platform, MvvmCross 5): the setup and the dispatcher over WPF's Dispatcher.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using MvvmCross.Wpf.Views;

namespace MvvmCross.Wpf.Views
{
    /// <summary>Runs actions and view requests on the UI thread of a WPF Dispatcher (at once when already on it).</summary>
    public class MvxWpfViewDispatcher : MvxViewDispatcher, global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher
    {
        private readonly Dispatcher dispatcher;

        public MvxWpfViewDispatcher(Dispatcher dispatcher, IMvxViewPresenter presenter) : base(presenter)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>Synchronous: from another thread the caller waits until the action ran on the UI thread.</summary>
        public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            if (dispatcher.CheckAccess()) ExceptionMaskedAction(action, maskExceptions);
            else dispatcher.Invoke(() => ExceptionMaskedAction(action, maskExceptions));
            return true;
        }
    }
}

namespace MvvmCross.Wpf.Platform
{
    /// <summary>
    /// The WPF app's setup. Initialize makes the IoC container, the trace, the dispatcher (main thread and views),
    /// the view model loader and the view lookup, then runs InitializeFirstChance (the app's registrations),
    /// creates and initializes the app (which registers its IMvxAppStart), and runs InitializeLastChance.
    /// The app is started afterwards by resolving IMvxAppStart and calling Start.
    /// </summary>
    public abstract class MvxWpfSetup
    {
        private readonly Dispatcher uiThreadDispatcher;
        private readonly IMvxWpfViewPresenter presenter;

        protected MvxWpfSetup(Dispatcher uiThreadDispatcher, IMvxWpfViewPresenter presenter)
        {
            this.uiThreadDispatcher = uiThreadDispatcher;
            this.presenter = presenter;
        }

        public virtual void Initialize()
        {
            var ioc = MvxSimpleIoCContainer.Initialize(CreateIocOptions());
            Mvx.RegisterSingleton<global::MvvmCross.Platform.IoC.IMvxIoCProvider>(ioc);
            var trace = CreateDebugTrace();
            if (trace != null) Mvx.RegisterSingleton(trace);

            var dispatcher = new MvxWpfViewDispatcher(uiThreadDispatcher, presenter);
            Mvx.RegisterSingleton<global::MvvmCross.Base.IMvxMainThreadDispatcher>(dispatcher);
            Mvx.RegisterSingleton<global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxWpfViewPresenter>(presenter);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            var views = new MvxViewsContainer();
            views.AddAll(GetViewAssemblies());
            Mvx.RegisterSingleton<IMvxViewsContainer>(views);
            Mvx.RegisterSingleton<IMvxSimpleWpfViewLoader>(new MvxSimpleWpfViewLoader());
            global::MvvmCross.Core.MvxSingletonCache.Initialize();

            InitializeFirstChance();

            var app = CreateApp();
            Mvx.RegisterSingleton<global::MvvmCross.Core.ViewModels.IMvxApplication>(app);
            Mvx.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();

            InitializeLastChance();
        }

        protected virtual global::MvvmCross.IoC.MvxIocOptions CreateIocOptions() => new MvxIocOptions();

        protected abstract global::MvvmCross.Core.ViewModels.IMvxApplication CreateApp();

        /// <summary>The trace MvxTrace writes to; none: it writes to System.Diagnostics.Debug.</summary>
        protected virtual IMvxTrace CreateDebugTrace() => null;

        /// <summary>Where the views are looked up: the assembly of the app's setup.</summary>
        protected virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        protected virtual void InitializeFirstChance() { }

        protected virtual void InitializeLastChance() { }
    }
}
