using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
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

        /// <summary>The front end's dispatcher on its UI thread (here: the calling thread), masking exceptions as the WPF one does.</summary>
        private class InlineViewDispatcher : MvxViewDispatcher, MvvmCross.Platform.Core.IMvxMainThreadDispatcher
        {
            public InlineViewDispatcher(IMvxViewPresenter presenter) : base(presenter)
            {
            }

            public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
            {
                ExceptionMaskedAction(action, maskExceptions);
                return true;
            }
        }

        /// <summary>
        /// Starts the app as the Windows front end does (App.xaml.cs -> Setup -> Elravo.UI.Core.App): Setup's own
        /// registrations (SetupRegistrations), the test's in place of those that need WPF or Windows, then
        /// ApplicationService.InitializeApp, the app and its start; gives back what its presenter was asked to show.
        /// Each start is a fresh install: the user's application data directory is a new, empty one.
        /// </summary>
        internal static (List<IMvxViewModel> Shown, IMessageDialogService MessageDialog) StartApp(Action replace = null)
        {
            // The shared container exists before anything of the app runs: RDI.GetInstance makes it on first use without a
            // lock, so a background first call (the logger's) racing the registrations below could make a second one.
            RDI.GetInstance();
            TestIoC.Reset();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("elravo-ui-core").FullName);
            var presenter = new LoadingPresenter();
            // What the setup's base registers: the dispatcher of the UI thread (here: the calling thread) and the views.
            var dispatcher = new InlineViewDispatcher(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<MvvmCross.Base.IMvxMainThreadDispatcher>(dispatcher);
            Mvx.RegisterSingleton<MvvmCross.Platform.Core.IMvxMainThreadDispatcher>(dispatcher);
            SetupRegistrations.Replay();
            // In place of what needs WPF or Windows: the message dialog (a WPF window; its calls are recorded) and the
            // user's region (kernel32).
            var messageDialog = StartupDouble.Create<IMessageDialogService>();
            Mvx.RegisterSingleton(messageDialog);
            var region = StartupDouble.Create<IGeoInfoService>();
            StartupDouble.Of(region).Answers[nameof(IGeoInfoService.GetGeoInfoISO2)] = args => "DE";
            RDI.RegisterInstance(region);
            replace?.Invoke();

            ApplicationService.Instance.InitializeApp();

            var app = new App();
            app.Initialize();
            Mvx.Resolve<MvvmCross.Core.ViewModels.IMvxAppStart>().Start();
            return (presenter.Shown, messageDialog);
        }

        [Fact]
        public void StartedAppShowsTheHomeScreenBuiltThroughTheContainer()
        {
            var (shownViewModels, messageDialog) = StartApp();

            var top = Assert.IsType<TopViewModel>(Assert.Single(shownViewModels));
            // The home screen's function list (033's FunctionListService and FunctionDisplayService, whose names are the
            // keys of the app's string resources): print and scan while no device is selected.
            Assert.Equal(new[] { "PRT_START_PRINT_PROCESS_FUNCTION", "SCN_START_SCAN_PROCESS_FUNCTION" },
                top.HomeButtonCollection.OfType<FunctionDisplayObject>().Select(b => b.DisplayName));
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
            var settings = StartupDouble.Create<ISettingStoreToXMLService>();
            var files = StartupDouble.Create<IFileService>();
            var (shownViewModels, messageDialog) = StartApp(() =>
            {
                Mvx.RegisterSingleton(settings);
                Mvx.RegisterSingleton(files);
            });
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

        /// <summary>
        /// The home screen built while the app launches checks for a device once the launch has ended, also when the front
        /// end hands it a further launch task while it waits; its wait holds no thread meanwhile.
        /// </summary>
        [Fact]
        public void AHomeScreenBuiltDuringTheLaunchWaitsForItsLaterLaunchTaskWithoutHoldingTheThreadThatEndedTheFirst()
        {
            var first = new TaskCompletionSource();
            var second = new TaskCompletionSource();
            LoadingState.GetInstance().LaunchingAppTask = first.Task;
            try
            {
                // On a thread of its own, so that the home screen's wait goes on where the launch task ends.
                var messageDialog = Task.Run(() => StartApp().MessageDialog).Result;
                LoadingState.GetInstance().LaunchingAppTask = second.Task;

                Assert.True(Task.Run(() => first.SetResult()).Wait(5000));
                second.SetResult();
                Assert.Equal(MessageDialogType.Question, StartupDouble.Of(messageDialog).WaitFor(nameof(IMessageDialogService.Show)).Args[1]);
            }
            finally
            {
                LoadingState.GetInstance().LaunchingAppTask = Task.CompletedTask;
            }
        }
    }
}
