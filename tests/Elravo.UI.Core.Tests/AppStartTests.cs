using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using Xunit;

namespace Elravo.UI.Core.Tests
{
    [Collection("MvvmCross IoC")]
    public class AppStartTests
    {
        /// <summary>The front end's presenter: loads the view model of each request the way a view does.</summary>
        private class LoadingPresenter : IMvxViewPresenter
        {
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();

            public void Show(MvxViewModelRequest request)
            {
                Shown.Add(new MvxViewModelLoader().LoadViewModel(request));
            }
        }

        /// <summary>A front-end service on a fresh install: its directories are one temporary directory, its lists and settings new and empty; other calls as FrontEndServiceDouble.</summary>
        private class StartupDouble : DispatchProxy
        {
            private static readonly string root = Directory.CreateTempSubdirectory("elravo-ui-core").FullName;

            /// <summary>The calls made, with their arguments.</summary>
            public List<(string Name, object[] Args)> Calls { get; } = new List<(string Name, object[] Args)>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add((targetMethod.Name, args));
                if (targetMethod.ReturnType == typeof(IDirectory))
                {
                    return Create<IDirectory>();
                }

                if (targetMethod.Name == "get_Path")
                {
                    return root;
                }

                var type = targetMethod.ReturnType;
                if (type.IsGenericType && type.IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0])))
                {
                    return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0]));
                }

                // A stored setting loads as a new, empty one.
                if (type.IsClass && !type.IsAbstract && type != typeof(string) && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    return Activator.CreateInstance(type);
                }

                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }

            public static T Create<T>() where T : class
            {
                return DispatchProxy.Create<T, StartupDouble>();
            }
        }

        /// <summary>The front end's dispatcher on its UI thread (here: the calling thread).</summary>
        private class InlineViewDispatcher : MvxViewDispatcher
        {
            public InlineViewDispatcher(IMvxViewPresenter presenter) : base(presenter)
            {
            }

            public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
            {
                action();
                return true;
            }
        }

        [Fact]
        public void StartedAppShowsTheHomeScreenBuiltThroughTheContainer()
        {
            TestIoC.Reset();
            var presenter = new LoadingPresenter();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new InlineViewDispatcher(presenter));
            // What the front end's setup registers before it initializes the application service and the app: its own
            // services (doubles here) and the core's SettingStoreService and LocalizeService.
            Mvx.RegisterSingleton<IFunctionListService>(StartupDouble.Create<IFunctionListService>());
            TestIoC.RegisterDouble<IFunctionDisplayService>();
            TestIoC.RegisterDouble<IPrintSourceDialogService>();
            TestIoC.RegisterDouble<INavigationService>();
            var messageDialog = StartupDouble.Create<IMessageDialogService>();
            Mvx.RegisterSingleton(messageDialog);
            TestIoC.RegisterDouble<IWebBrowserService>();
            TestIoC.RegisterDouble<ISelectDeviceInformationDialogService>();
            TestIoC.RegisterDouble<IOperationRelayService>();
            TestIoC.RegisterDouble<IDisplayStringService>();
            Mvx.RegisterSingleton<ISettingStoreToXMLService>(StartupDouble.Create<ISettingStoreToXMLService>());
            TestIoC.RegisterDouble<IDisplayIconService>();
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<IOfferingCapability>();
            Mvx.RegisterSingleton<IDataStoreService>(StartupDouble.Create<IDataStoreService>());
            TestIoC.RegisterDouble<IFileService>();
            TestIoC.RegisterDouble<IServiceVisibilityChecker>();
            TestIoC.RegisterDouble<IDeviceIconService>();
            TestIoC.RegisterDouble<IEnvironmentService>();
            TestIoC.RegisterDouble<ICurrentDeviceService>();
            Mvx.RegisterSingleton<Services.Cloud.ICloudTypeService>(StartupDouble.Create<Services.Cloud.ICloudTypeService>());
            TestIoC.RegisterDouble<IApplicationInformationService>();
            Mvx.RegisterType<ISettingStoreService, SettingStoreService>();
            Mvx.RegisterType<ILocalizeService, LocalizeService>();
            // ... and the services it registers in RDI.
            RDI.RegisterInstance<ICheckHighEndModelService>(FrontEndServiceDouble.Create<ICheckHighEndModelService>());
            RDI.RegisterInstance<IUpdateInsertNameRuleService>(FrontEndServiceDouble.Create<IUpdateInsertNameRuleService>());
            RDI.RegisterInstance<IApplicationAuthenticationService>(FrontEndServiceDouble.Create<IApplicationAuthenticationService>());

            ApplicationService.Instance.InitializeApp();

            var app = new App();
            app.Initialize();
            Mvx.Resolve<MvvmCross.Core.ViewModels.IMvxAppStart>().Start();

            var top = Assert.IsType<TopViewModel>(Assert.Single(presenter.Shown));
            // Init ran: the screen follows the application's navigation.
            Assert.Contains(ApplicationService.Instance.OnNavigateFunction.GetInvocationList(), d => d.Target == top);
            // No device is selected yet, so the home screen asks for one.
            var shown = Assert.Single(((StartupDouble)(object)messageDialog).Calls, c => c.Name == nameof(IMessageDialogService.Show));
            Assert.Same(top, shown.Args[0]);
            Assert.Equal(MessageDialogType.Question, shown.Args[1]);
        }
    }
}
