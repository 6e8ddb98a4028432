/*
 * Prepares dependency injection and logging for the notifier at startup. InitializeIoc creates an
 * MvvmCross simple IoC container and makes it the provider. It then registers UI and platform
 * services with Mvx and RDI, and finally runs InitializeBFrist. InitializeBFrist configures the bf
 * platform library from settings resolved out of those registrations, so it only works after them.
 * InitializeLogOutput stands apart: it registers execution-environment and file IO types and
 * injects two callbacks, one building an application header for log output and one forwarding ADK
 * log calls into LogOutput.
 */
using MvvmCross.Platform.IoC;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.DI;
using Elravo.Common.Log;
using BfLogger;
using System.Reflection;
using System.Net;
using BfPlatformLib;
using Elravo.Libraries.WinDesktop.Util;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.ADK;
using Elravo.Functions.ADK;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Umbrella;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Umbrella;
using Elravo.Libraries.Windows.ExecutionEnvironment;
using Elravo.Notifier.Wpf.Service;
using MvvmCross.Platform;
using Elravo.Functions.Log;
using Elravo.UI.Wpf.Services.Cloud;
using Elravo.UI.Wpf.Services;
using Elravo.ADK.Utility;
using System;
using System.Text;
using System.Diagnostics;

namespace Elravo.Notifier.Wpf
{
    /// <summary>IoCコンテナへの登録を行います。</summary>
    internal static class Setup
    {
        #region メソッド

        /// <summary>IoCコンテナへの登録を行います。</summary>
        public static void InitializeIoc()
        {
            // Must come first: every Mvx registration and resolve below goes through the provider
            // this call registers.
            CreateIocProvider();

            #region UI.Coreのサービスをインスタンス化
            // 説明：別のソリューションに存在するクラスのインスタンスを本ソリューションのIoCでインスタンス化を要求された場合には
            //       本メソッド内でインスタンス化を行うためにこの記述を行う。
            Mvx.ConstructAndRegisterSingleton<Elravo.UI.Core.Services.Cloud.ICloudTypeService, CloudTypeService>();           // CloudTypeService の IOCコンテナ登録
            // RegisterType creates a new instance on each resolve, whereas
            // ConstructAndRegisterSingleton builds one instance now and hands it to every caller.
            Mvx.RegisterType<Elravo.UI.Core.Services.Cloud.ICloudSettingEncryptService, CloudSettingEncryptService>(); // CloudSettingEncryptService の IOCコンテナ登録
            // それ以外
            Mvx.ConstructAndRegisterSingleton<IBitmapService, BitmapService>();                        // BitmapService の IOCコンテナ登録
            // Singletons are constructed at the line that registers them, so any interface their
            // constructors resolve has to be registered by an earlier line.
            Mvx.ConstructAndRegisterSingleton<IDataStoreService, DataStoreService>();                  // DataStoreService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDeviceIconService, DeviceIconService>();                // DeviceIconService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDeviceTableService, DeviceTableService_ZX>();              // DeviceTableService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDisplayIconService, DisplayIconService>();              // DisplayIconService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDisplayNameService, DisplayNameService>();              // DisplayNameService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDisplayStringService, DisplayStringService>();          // DisplayStringService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IEnvironmentService, EnvironmentService>();              // EnvironmentService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IFileService, FileService>();                            // FileService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IFileVisitService, FileVisitService>();                  // FileVisitService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<ILocalizeService, LocalizeService>();                    // LocalizeService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IOpenEWSService, Elravo.UI.Services.OpenEWSService>();    // OpenEWSService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IOperationLogInformationManagementService, OperationLogInformationManagementService>(); // OperationLogInformationManagementService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<ISettingStoreService, SettingStoreService>();            // SettingStoreService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<ISettingStoreToXMLService, SettingStoreToXMLService>();  //SettingStoreToXMLService　の　IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IWebBrowserService, WebBrowserService>();                // WebBrowserService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IDemoModeService, DemoModeService>();                  // DemoModeService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<ICurrentDeviceService, Elravo.UI.Core.Services.CurrentDeviceService>();          // CurrentDeviceService の IOCコンテナ登録

            RDI.RegisterType<IADKQuery2, ADKQuery2>();
            RDI.RegisterType<Elravo.ADK.IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
            RDI.RegisterType<Elravo.Libraries.Common.Util.IEncryptionService, Elravo.Libraries.WinDesktop.Util.EncryptionService>();
            Mvx.RegisterType<Elravo.UI.Core.Services.IGetMonthlyAvgCountService, GetMonthlyAvgCntService>();
            Mvx.ConstructAndRegisterSingleton<IOfferingCapability, OfferingCapability>();  // OfferingCapability の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IOfferingCapabilityRequestService, OfferingCapabilityRequestService>();  // OfferingCapabilityRequestService の IOCコンテナ登録
            Mvx.ConstructAndRegisterSingleton<IBasketInDialogService, BasketInDialogService>();
            Mvx.RegisterType<IChangeDefaultService, ChangeDefaultService>();                            // ChangeDefaultService の IOCコンテナ登録
            Mvx.RegisterType<ISubscriptionService, SubscriptionService>();                              // SubscriptionService の IOCコンテナ登録
            Mvx.RegisterType<ISubscriptionSetupService, SubscriptionSetupService>();                    // SubscriptionSetupService の IOCコンテナ登録
            Mvx.RegisterType<ICircleIndicatorDialogService, CircleIndicatorDialogService>();            // CircleIndicatorDialogService の IOCコンテナ登録
            Mvx.RegisterType<IBIDHandlerService, BIDHandlerService>();  // BIDHandlerService の IOCコンテナ登録
            RDI.RegisterType<IApplicationAuthenticationService, ApplicationAuthenticationService>();     // ApplicationAuthenticationService の IOCコンテナ登録
            RDI.RegisterType<Elravo.Libraries.Common.Umbrella.ILoadFirmware, LoadFirmwareWrapper>();     // LoadFirmwareWrapper の IOCコンテナ登録
            Mvx.RegisterType<IAppUpdateService, AppUpdateService>();  // AppUpdateServiceの IOCコンテナ登録
			RDI.RegisterType<Elravo.Libraries.Common.Util.IGeoInfoService, GeoInfoService>();            // GeoInfoService の IOCコンテナ登録
            Mvx.RegisterType<IMessageDialogService, MessageDialogService>(); // MessageDialogService の IOCコンテナ登録
            Mvx.RegisterType<ICircleIndicatorDialogService, CircleIndicatorDialogService>(); // CircleIndicatorDialogService の IOCコンテナ登録
            Mvx.RegisterType<IVersionDialogService, VersionDialogService>(); // VersionDialogService の IOCコンテナ登録
            Mvx.RegisterType<ICheckUseBrYnSvcService, CheckUseBrYnSvcService>();  // CheckUseBrYnSvcService の IOCコンテナ登録
            Mvx.RegisterType<IForceUpdateService, ForceUpdateService>(); // ForceUpdateService の IOCコンテナ登録
            Mvx.RegisterType<IServiceVisibilityChecker, ServiceVisibilityChecker>();  // ServiceVisibilityChecker の IOCコンテナ登録
            // Registers the object GetInstance returns rather than a type, so resolving the
            // interface yields that existing instance instead of constructing a new one.
            RDI.RegisterInstance<IOfferMessageHandlingService>(OfferMessageHandlingService.GetInstance()); // OfferMessageHandlingService のインスタンス IOCコンテナ登録
            Mvx.RegisterType<INavigationService, NavigationService>();  // NavigationService の IOCコンテナ登録
            Mvx.RegisterType<IInduceService, InduceService>();  // InduceService の IOCコンテナ登録
            RDI.RegisterType<ICheckHighEndModelService, CheckHighEndModelService>(); // CheckHighEndModelService の IOCコンテナ登録
            RDI.RegisterType<IUpdateInsertNameRuleService, UpdateInsertNameRuleService>();  // UpdateInsertNameRuleService の IOCコンテナ登録
            Mvx.RegisterType<IInternetService, InternetService>();  // InternetService の IOCコンテナ登録
            RDI.RegisterType<IUserAgentService, UserAgentService>();  // UserAgentService の IOCコンテナ登録
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();  // MacroReplaceServiceWrapper の IOCコンテナ登録  CFチェックツール
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();  // ProcessMetadataService の IOCコンテナ登録  CFチェックツール
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();  // MetadataValueEncryptService の IOCコンテナ登録  CFチェックツール
            RDI.RegisterType<IHelpFileService, HelpFileService>();  // HelpFileServiceの IOCコンテナ登録
            #endregion

            // InitializeBFrist resolves ISettingStoreToXMLService and IDataStoreService, so it has
            // to run after the registrations above.
            InitializeBFrist();
            ApplicationService.Instance.Initialize();
        }

        /// <summary>
        /// IoCコンテナを生成して、IoCプロバイダとして登録する。
        /// </summary>  
        private static void CreateIocProvider()
        {
            var options = new MvxIocOptions();
            var container = MvvmCross.Platform.IoC.MvxSimpleIoCContainer.Initialize(options);
            // Registering the container as IMvxIoCProvider makes the static Mvx calls in this
            // class resolve against it.
            Mvx.RegisterSingleton<IMvxIoCProvider>(container);
        }
        #endregion 

        private static void InitializeBFrist()
        {
            BDI.RegisterType<IBfPlatformLib, BfPlatformLibrary>();

            // Created directly and registered as an instance, so the Resolve a few lines down
            // returns this same object.
            var ccCounterService = new CcCounterService();
            Mvx.RegisterSingleton<ICcCounterService>(ccCounterService);

            RDI.RegisterType<IFeatureCustomizeSettingService,FeatureCustomizeSettingService>();

            Mvx.RegisterType<IApplicationInformationService, ApplicationInformationService>();

            // Built by hand from the XML setting store singleton rather than registered, and used
            // only to read AppSetting values in this method.
            var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            var ccCounter = Mvx.Resolve<ICcCounterService>();
            // Seeds the shared counter with ScanTotalCountForMacro from the stored application
            // settings.
            ccCounter.SetCcCount(applicationSettingService.AppSetting.ScanTotalCountForMacro);

            var applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
            var dataStoreService = Mvx.Resolve<IDataStoreService>();
            // bf is the IBfPlatformLib resolved from BDI; it receives the initialization, proxy
            // and permission calls below.
            var bf = BDI.Resolve<IBfPlatformLib>();

            // Defaults to the release server; the switch below overrides it only for the exact,
            // case-sensitive values "Qas" and "Dev".
            var jalvevikServerUrl = BfConstParam.JALVEVIK_SERVER_BASE_URL_FOR_RELEASE;
            // Example: a null or empty config skips the switch, and "qas" or "Staging" matches no
            // case, so all of these keep the release URL.
            if (!string.IsNullOrEmpty(ApplicationService.Instance.FeatureCustomizeSetting.JalvevikConfig))
            {
                switch (ApplicationService.Instance.FeatureCustomizeSetting.JalvevikConfig)
                {
                     case "Qas":
                        jalvevikServerUrl = BfConstParam.JALVEVIK_SERVER_BASE_URL_FOR_QA;
                        break;
                     case "Dev":
                        jalvevikServerUrl = BfConstParam.JALVEVIK_SERVER_BASE_URL_FOR_DEVELOPMENT;
                        break;
                }
            }
            // Needs the client ID, version and the JalveVik directory path, so it runs after the
            // services above are resolved.
            bf.Initialize(applicationSettingService.AppSetting.ClientID, JalveVikConstant.StoreCount, JalveVikConstant.StoreHour, JalveVikConstant.WinAppID, applicationInformationService.GetVersion(), BfConstParam.JALVEVIK_LOG_VERSION_100, jalvevikServerUrl, dataStoreService.GetJalveVikDirectory().Path);

            // Uses the system proxy with the current user's default network credentials; when no
            // proxy object is returned, bf gets no proxy call.
            var proxy = WebRequest.GetSystemWebProxy();
            if (proxy is not null)
            {
                proxy.Credentials = CredentialCache.DefaultCredentials;
                bf.SetProxy(proxy);
            }

            // The same consent flag is stored on ApplicationService and given to bf, so both read
            // one value taken once here.
            ApplicationService.Instance.UserAgreedToApplicationImprovementProgram = ApplicationAuthenticator.IsImprovementProgramAgreed();
            bf.SetPermission(ApplicationService.Instance.UserAgreedToApplicationImprovementProgram);
        }

        #region Initialize Log Output
        /// <summary>
        /// commandLineArgs is captured by the callback below and read each time the header is
        /// built; the default empty string omits the command-line line.
        /// </summary>
        public static void InitializeLogOutput(string commandLineArgs = "")
        {
            #region Log injection
            // Logger initialization.
            RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
            RDI.RegisterType<IFileIO, FileIO>();

            // The callback receives a text t and returns it followed by assembly attributes and
            // process details, one "key : value" line each; a missing attribute prints "---".
            LogOutput.AppInfoInjector(t =>
            {
                try
                {
                    var logInformation = new StringBuilder();
                    logInformation.AppendLine(t);

                    // Attributes come from the assembly that contains this class.
                    var executingAssembly = Assembly.GetExecutingAssembly();
                    var assemblyName = executingAssembly.GetName();

                    logInformation.AppendLine($"Name : {assemblyName.Name}");
                    logInformation.AppendLine($"Version : {assemblyName.Version}");
                    logInformation.AppendLine($"Title : {executingAssembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? "---"}");
                    logInformation.AppendLine($"Description : {executingAssembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? "---"}");
                    logInformation.AppendLine($"Company : {executingAssembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "---"}");
                    logInformation.AppendLine($"Product : {executingAssembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "---"}");
                    logInformation.AppendLine($"Copyright : {executingAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "---"}");
                    logInformation.AppendLine($"Trademark : {executingAssembly.GetCustomAttribute<AssemblyTrademarkAttribute>()?.Trademark ?? "---"}");
                    logInformation.AppendLine($"FileVersion : {executingAssembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? "---"}");
                    logInformation.AppendLine($"InformationalVersion : {executingAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? "---"}");

                    // Values describe the current process; the start time is written as a long
                    // time string without a date.
                    logInformation.AppendLine($"Process Name : {Process.GetCurrentProcess()?.ProcessName.ToString() ?? "---"}");
                    logInformation.AppendLine($"Process ID : {Process.GetCurrentProcess()?.Id.ToString() ?? "---"}");
                    logInformation.AppendLine($"Process Start time : {Process.GetCurrentProcess()?.StartTime.ToLongTimeString() ?? "---"}");

                    if (!string.IsNullOrEmpty(commandLineArgs))
                    {
                        logInformation.AppendLine($"Command Line args : {commandLineArgs}");
                    }

                    return logInformation.ToString();
                }
                catch
                {
                    // Any exception while gathering the details yields an empty string, so
                    // building the header never throws back into the logger.
                    return string.Empty;
                }
            });

            // Bridges ADK logging into LogOutput: each call the ADK logger makes becomes a
            // LogOutput write with the same message, objects and caller details.
            ADKLoggerWrapper.Injector((logLevel, originLogEvent, message, objects, callerFilePath, callerMethod, callerLineNumber) =>
            {
                // Fallback event: an originLogEvent value that is not a defined LogOutput.Event
                // member is logged as ExceptionOccurred, while a defined one is cast across
                // unchanged.
                var logEvent = LogOutput.Event.ExceptionOccurred;
                if (Enum.IsDefined(typeof(LogOutput.Event), originLogEvent))
                {
                    logEvent = (LogOutput.Event)originLogEvent;
                }

                // The write's task is not awaited, so the callback returns before the write
                // completes; logLevel is passed on as its uint value.
                LogOutput.LogWriteAsync(logEvent, message, (uint)logLevel, null, objects, "", "", "", 0, 0, callerFilePath, callerMethod, callerLineNumber).ConfigureAwait(false);
            });
            #endregion
        }
        #endregion
    }
}
