using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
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
        internal class StartupDouble : DispatchProxy
        {
            private static readonly string root = Directory.CreateTempSubdirectory("elravo-ui-core").FullName;

            /// <summary>The calls made, with their arguments.</summary>
            public List<(string Name, object[] Args)> Calls { get; } = new List<(string Name, object[] Args)>();

            /// <summary>What a test has a method answer, by the method's name.</summary>
            public Dictionary<string, Func<object[], object>> Answers { get; } = new Dictionary<string, Func<object[], object>>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                lock (Calls)
                {
                    Calls.Add((targetMethod.Name, args));
                }

                if (Answers.TryGetValue(targetMethod.Name, out var answer))
                {
                    return answer(args);
                }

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

            public static StartupDouble Of(object proxy)
            {
                return (StartupDouble)proxy;
            }

            /// <summary>Waits (at most 10 s) for a call of the given name (and arguments).</summary>
            public (string Name, object[] Args) WaitFor(string name, Func<object[], bool> match = null)
            {
                var deadline = DateTime.UtcNow.AddSeconds(10);
                while (DateTime.UtcNow < deadline)
                {
                    lock (Calls)
                    {
                        var index = Calls.FindIndex(c => c.Name == name && (match == null || match(c.Args)));
                        if (index >= 0)
                        {
                            return Calls[index];
                        }
                    }

                    Thread.Sleep(20);
                }

                throw new TimeoutException(name + " was not called");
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

        /// <summary>Starts the app as a front end does and gives back what its presenter was asked to show.</summary>
        internal static (List<IMvxViewModel> Shown, IMessageDialogService MessageDialog, ISettingStoreToXMLService Settings, IFileService Files) StartApp()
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
            // The display strings are their keys.
            var displayStrings = StartupDouble.Create<IDisplayStringService>();
            StartupDouble.Of(displayStrings).Answers[nameof(IDisplayStringService.GetString)] = args => args[0];
            Mvx.RegisterSingleton(displayStrings);
            var settings = StartupDouble.Create<ISettingStoreToXMLService>();
            Mvx.RegisterSingleton(settings);
            TestIoC.RegisterDouble<IDisplayIconService>();
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<IOfferingCapability>();
            Mvx.RegisterSingleton<IDataStoreService>(StartupDouble.Create<IDataStoreService>());
            var files = StartupDouble.Create<IFileService>();
            Mvx.RegisterSingleton(files);
            TestIoC.RegisterDouble<IServiceVisibilityChecker>();
            TestIoC.RegisterDouble<IDeviceIconService>();
            TestIoC.RegisterDouble<IEnvironmentService>();
            Mvx.RegisterType<ICurrentDeviceService, CurrentDeviceService>();
            // No device has been stored yet (the start-up device check goes through the stored devices).
            var fileVisits = StartupDouble.Create<IFileVisitService>();
            StartupDouble.Of(fileVisits).Answers[nameof(IFileVisitService.EnumerateFiles)] = args => new FileSystemResult<IEnumerable<IFile>>(new IFile[0], FileSystemError.None);
            Mvx.RegisterSingleton(fileVisits);
            Mvx.RegisterSingleton<Services.Cloud.ICloudTypeService>(StartupDouble.Create<Services.Cloud.ICloudTypeService>());
            TestIoC.RegisterDouble<IApplicationInformationService>();
            Mvx.RegisterType<ISettingStoreService, SettingStoreService>();
            Mvx.RegisterType<ILocalizeService, LocalizeService>();
            // ... and the services it registers in RDI.
            RDI.RegisterType<ICheckHighEndModelService, CheckHighEndModelService>();
            RDI.RegisterType<IUpdateInsertNameRuleService, UpdateInsertNameRuleService>();
            RDI.RegisterInstance<IApplicationAuthenticationService>(FrontEndServiceDouble.Create<IApplicationAuthenticationService>());

            ApplicationService.Instance.InitializeApp();

            var app = new App();
            app.Initialize();
            Mvx.Resolve<MvvmCross.Core.ViewModels.IMvxAppStart>().Start();
            return (presenter.Shown, messageDialog, settings, files);
        }

        [Fact]
        public void StartedAppShowsTheHomeScreenBuiltThroughTheContainer()
        {
            var (shownViewModels, messageDialog, _, _) = StartApp();

            var top = Assert.IsType<TopViewModel>(Assert.Single(shownViewModels));
            // Init ran: the screen follows the application's navigation.
            Assert.Contains(ApplicationService.Instance.OnNavigateFunction.GetInvocationList(), d => d.Target == top);
            // No device is selected yet, so the home screen asks for one.
            var shown = Assert.Single(StartupDouble.Of(messageDialog).Calls, c => c.Name == nameof(IMessageDialogService.Show));
            Assert.Same(top, shown.Args[0]);
            Assert.Equal(MessageDialogType.Question, shown.Args[1]);
        }

        [Fact]
        public void DeletingAWorkflowOnTheHomeScreenRemovesItFromTheDeviceAfterTheUserConfirms()
        {
            var (shownViewModels, messageDialog, settings, files) = StartApp();
            var top = (TopViewModel)shownViewModels[0];
            var device = DeviceInfoCapability.CreateBuilder().SetUniqueId("device-1").SetModelName("Contoso MFC-100").Build();
            var workflow = Workflow.CreateBuilder().SetUuid("workflow-1").Build();
            var stored = new WorkflowSetting(new Dictionary<string, List<string>> { ["device-1"] = new List<string> { "workflow-1" } });
            stored.PushWorkflowList = new List<string> { "workflow-1" };
            StartupDouble.Of(settings).Answers["LoadWorkflowSetting"] = _ => stored;
            StartupDouble.Of(files).Answers["Delete"] = _ => true;
            var button = new WorkflowDisplayObject(workflow, device, () => { }, Mvx.Resolve<IDisplayIconService>(),
                Mvx.Resolve<IFunctionDisplayService>(), Mvx.Resolve<IDisplayNameService>(), true);

            top.ItemDeleteCommand.Execute(button);
            var confirmation = StartupDouble.Of(messageDialog).WaitFor(nameof(IMessageDialogService.Show),
                args => (MessageDialogType)args[1] == MessageDialogType.YesNo);
            Assert.Empty(StartupDouble.Of(settings).Calls.FindAll(c => c.Name == "SaveWorkflowSetting"));
            ((List<MessageDialogButton>)confirmation.Args[4])[0].PressedAction();

            var saved = (WorkflowSetting)StartupDouble.Of(settings).WaitFor("SaveWorkflowSetting").Args[0];
            Assert.False(saved.WorkflowFileNameListDictionary.ContainsKey("device-1"));
            Assert.Empty(saved.PushWorkflowList);
            var deleted = StartupDouble.Of(files).WaitFor("Delete");
            Assert.EndsWith("workflow-1", (string)deleted.Args[0]);
        }
    }
}
