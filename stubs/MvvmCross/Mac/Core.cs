// Stands in for MvvmCross's Mac start-up (MvvmCross.Platforms.Mac.Core): the setup, its singleton, the app delegate base and the main-thread dispatcher.
using System;
using System.Collections.Generic;
using System.Reflection;
using AppKit;
using Foundation;
using Microsoft.Extensions.Logging;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Mac.Presenters;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Mac.Views
{
    /// <summary>Runs actions and view requests at once (AppKit's main thread is the caller's here: there is no event loop).</summary>
    public class MvxMacViewDispatcher : MvxViewDispatcher, global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher
    {
        public MvxMacViewDispatcher(IMvxViewPresenter presenter) : base(presenter) { }

        public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            ExceptionMaskedAction(action, maskExceptions);
            return true;
        }
    }
}

namespace MvvmCross.Platforms.Mac.Core
{
    /// <summary>
    /// The Mac app's setup. EnsureInitialized (once) makes the IoC container, the logging, the dispatcher (main thread
    /// and views), the view model loader, the view lookup and navigation, then runs InitializeFirstChance (the app's
    /// registrations), creates and initializes the app (which registers its IMvxAppStart) and runs InitializeLastChance.
    /// </summary>
    public abstract class MvxMacSetup
    {
        bool initialized;

        protected INSApplicationDelegate ApplicationDelegate { get; private set; }
        protected IMvxMacViewPresenter Presenter { get; private set; }

        public virtual void PlatformInitialize(INSApplicationDelegate applicationDelegate, IMvxMacViewPresenter presenter = null)
        {
            ApplicationDelegate = applicationDelegate;
            Presenter = presenter ?? new MvxMacViewPresenter(applicationDelegate);
        }

        public virtual void EnsureInitialized()
        {
            if (initialized) return;
            initialized = true;

            var ioc = global::MvvmCross.Platform.IoC.MvxSimpleIoCContainer.Initialize(CreateIocOptions());
            Mvx.RegisterSingleton<global::MvvmCross.Platform.IoC.IMvxIoCProvider>(ioc);
            var logFactory = CreateLogFactory();
            if (logFactory != null) ioc.RegisterSingleton(logFactory);
            var logProvider = CreateLogProvider();
            if (logProvider != null) ioc.RegisterSingleton(logProvider);

            var dispatcher = new MvxMacViewDispatcher(Presenter);
            ioc.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(dispatcher);
            ioc.RegisterSingleton<global::MvvmCross.Platform.Core.IMvxMainThreadDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxViewPresenter>(Presenter);
            ioc.RegisterSingleton<IMvxMacViewPresenter>(Presenter);
            ioc.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            var views = new MvxMacViewsContainer();
            views.AddAll(GetViewAssemblies());
            ioc.RegisterSingleton<IMvxMacViewCreator>(views);
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            global::MvvmCross.Core.MvxSingletonCache.Initialize();

            InitializeFirstChance(ioc);

            var app = CreateApp();
            ioc.RegisterSingleton(app);
            if (app is global::MvvmCross.Core.ViewModels.IMvxApplication older) ioc.RegisterSingleton(older);
            app.Initialize();

            InitializeLastChance(ioc);
        }

        protected virtual MvxIocOptions CreateIocOptions() => new MvxIocOptions();

        protected abstract IMvxApplication CreateApp();

        /// <summary>Where the view controllers are looked up: the assembly of the app's setup.</summary>
        protected virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        protected virtual ILoggerProvider CreateLogProvider() => null;

        protected virtual ILoggerFactory CreateLogFactory() => null;

        protected virtual void InitializeFirstChance(IMvxIoCProvider iocProvider) { }

        protected virtual void InitializeLastChance(IMvxIoCProvider iocProvider) { }
    }

    public abstract class MvxMacSetup<TApplication> : MvxMacSetup where TApplication : class, IMvxApplication, new()
    {
        protected override IMvxApplication CreateApp() => new TApplication();
    }

    /// <summary>The one setup of the process, of the type the app delegate registered.</summary>
    public class MvxMacSetupSingleton
    {
        static Type setupType;
        static MvxMacSetup instance;

        public static void RegisterSetupType<TMvxSetup>() where TMvxSetup : MvxMacSetup, new() => setupType = typeof(TMvxSetup);

        public static MvxMacSetup EnsureSingletonAvailable(INSApplicationDelegate applicationDelegate, IMvxMacViewPresenter presenter = null)
        {
            if (instance == null)
            {
                if (setupType == null) throw new InvalidOperationException("No setup type registered");
                instance = (MvxMacSetup)Activator.CreateInstance(setupType);
                instance.PlatformInitialize(applicationDelegate, presenter);
            }
            return instance;
        }
    }

    /// <summary>The app delegate base: once launched the setup is initialized and the app start runs.</summary>
    public abstract class MvxApplicationDelegate : NSApplicationDelegate
    {
        public override void DidFinishLaunching(NSNotification notification)
        {
            MvxMacSetupSingleton.EnsureSingletonAvailable(this).EnsureInitialized();
            RunAppStart(notification);
        }

        protected virtual void RunAppStart(object hint = null)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var start)) start.Start(hint);
        }
    }

    public abstract class MvxApplicationDelegate<TMvxMacSetup, TApplication> : MvxApplicationDelegate
        where TMvxMacSetup : MvxMacSetup<TApplication>, new()
        where TApplication : class, IMvxApplication, new()
    {
        protected MvxApplicationDelegate()
        {
            MvxMacSetupSingleton.RegisterSetupType<TMvxMacSetup>();
        }
    }
}
