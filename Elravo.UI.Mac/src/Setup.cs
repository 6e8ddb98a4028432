/*
 * Prepares the macOS MvvmCross app before its first view. InitializeFirstChance routes ADK log
 * calls into LogOutput, maps service interfaces to implementations in the MvvmCross container, in
 * RDI and in DIContainer, and pairs pipe names with TCP ports. It then sets the current and UI
 * cultures from the macOS locale and adds code-page encodings. Only after that does it call
 * ApplicationService.Instance.InitializeApp, which needs those registrations in place.
 * GetCultureInfo falls back to a parent or specific culture when the locale gives no usable
 * region. MvvmCross's own logging is switched off through null logger providers.
 */
using AppKit;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Mac.Core;
using MvvmCross.Plugin.Messenger;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Text;

using Elravo.Common.Log;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Functions.ADK;
using Elravo.Functions.WF;
using Elravo.ADK;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Device;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.PDF;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.Util;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Mac.FileIO;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.Bridge;
using Elravo.UI.Mac.Services.Cloud;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Views.PushFunctionSetting;
using Elravo.UI.Services;
using Elravo.UI.Impl;
using AppControl;
using AppControl.Mac;
using AppControl.Interface;
using WorkflowCommand.Common;

namespace Elravo.UI.Mac
{
    /// <summary>
    /// The overrides below change process-wide state rather than fields of this object, which
    /// declares none: the containers, the ADK logger hook, the thread cultures and the encoding
    /// providers.
    /// </summary>
    public class Setup : MvxMacSetup<App>
    {
        /// <summary>
        /// MvvmCross calls this early in startup, before any view model is built. Every
        /// registration a view model or InitializeApp resolves has to be made here or in the base
        /// call first.
        /// </summary>
        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            // The base call runs first, so a registration of the same interface further down
            // replaces the framework's entry: in the MvvmCross container a later registration of a
            // type overwrites the earlier one.
            base.InitializeFirstChance(iocProvider);

            // The callback runs on each ADK log call. It maps the ADK event value onto
            // LogOutput.Event when that value is defined there, and otherwise logs it as
            // Event.None. For example, a value with no matching member still produces a log line,
            // just without an event tag.
            Elravo.ADK.Utility.ADKLoggerWrapper.Injector((logLevel, originLogEvent, message, objects, callerFilePath, callerMethod, callerLineNumber) =>
            {
                LogOutput.Event logEvent = LogOutput.Event.None;
                if (Enum.IsDefined(typeof(LogOutput.Event), originLogEvent))
                {
                    logEvent = (LogOutput.Event)originLogEvent;
                }

                // Task.Run hands the write to the thread pool, so the ADK caller returns without
                // waiting for LogOutput. This code does not fix the order of writes started close
                // together. The level is passed as uint, the caller's file, method and line go
                // through unchanged, and the remaining fields get null, empty strings and zeros.
                Task.Run(async () => await LogOutput.LogWriteAsync(
                    logEvent,
                    message,
                    (uint)logLevel,
                    null,
                    objects,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    0,
                    0,
                    callerFilePath,
                    callerMethod,
                    callerLineNumber
                ));
            });

            // One hub instance is shared by every resolver, so publishers and subscribers that
            // resolve IMvxMessenger reach each other. The RegisterType calls that follow create a
            // new object on each resolve instead.
            Mvx.IoCProvider.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            // Each RegisterType here is transient. A service that needs state across resolves has
            // to keep it itself, because two resolves of the same interface get two separate
            // objects.
            Mvx.IoCProvider.RegisterType<IExternalFileOpenService, ExternalFileOpenService>();
            Mvx.IoCProvider.RegisterType<IFunctionListService, FunctionListService>();
            Mvx.IoCProvider.RegisterType<IFunctionDisplayService, FunctionDisplayService>();
            Mvx.IoCProvider.RegisterType<IPrintSourceService, PrintSourceService>();
            Mvx.IoCProvider.RegisterType<IPrintSourceDialogService, PrintSourceDialogService>();
            Mvx.IoCProvider.RegisterType<IShortcutListService, ShortcutListService>();
            Mvx.IoCProvider.RegisterType<IFileVisitService, FileVisitService>();
            Mvx.IoCProvider.RegisterType<INavigationService, NavigationService>();
            Mvx.IoCProvider.RegisterType<IDisplayNameService, DisplayNameService>();
            Mvx.IoCProvider.RegisterType<IDisplayIconService, DisplayIconService>();
            Mvx.IoCProvider.RegisterType<IFileService, FileService>();
            Mvx.IoCProvider.RegisterType<IPrintDetailSettingDialogService, PrintDetailSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IImageProcessingInformationService, ImageProcessingInformationService>();
            Mvx.IoCProvider.RegisterType<IPrintSettingFilteringService, PrintSettingFilteringService>();
            Mvx.IoCProvider.RegisterType<IDataStoreService, DataStoreService>();
            Mvx.IoCProvider.RegisterType<ISettingStoreService, SettingStoreService>();
            Mvx.IoCProvider.RegisterType<ILocalizeService, LocalizeService>();
            Mvx.IoCProvider.RegisterType<IDefaultSettingService, DefaultSettingService>();
            Mvx.IoCProvider.RegisterType<IDefaultDirectoryService, DefaultDirectoryService>();
            Mvx.IoCProvider.RegisterType<IProgressDialogService, ProgressDialogService>();
            Mvx.IoCProvider.RegisterType<IDemoModeService, DemoModeService>();
            Mvx.IoCProvider.RegisterType<ISettingTypeFilteringService, SettingTypeFilteringService>();
            Mvx.IoCProvider.RegisterType<IErrorMessageService, ErrorMessageService>();
            Mvx.IoCProvider.RegisterType<ISecureCertificationService, SecureCertificationService>();
            Mvx.IoCProvider.RegisterType<IEnvironmentService, EnvironmentService>();
            Mvx.IoCProvider.RegisterType<IPhotoFileFilterService, PhotoFileFilterService>();
            Mvx.IoCProvider.RegisterType<IDocumentFileFilterService, DocumentFileFilterService>();
            Mvx.IoCProvider.RegisterType<IScanActionService, ScanActionService>();
            Mvx.IoCProvider.RegisterType<IScanFileTypeService, ScanFileTypeService>();
            Mvx.IoCProvider.RegisterType<IScanFileNameService, ScanFileNameService>();
            Mvx.IoCProvider.RegisterType<IScanActionDialogService, ScanActionDialogService>();
            Mvx.IoCProvider.RegisterType<INameValidationService, NameValidationService>();
            Mvx.IoCProvider.RegisterType<ICircleIndicatorDialogService, CircleIndicatorDialogService>();
            Mvx.IoCProvider.RegisterType<ISettingStoreToXMLService, SettingStoreToXMLService>();
            Mvx.IoCProvider.RegisterType<IScanDisplaySettingGenerateService, ScanDisplaySettingGenerateService>();
            Mvx.IoCProvider.RegisterType<IScanSettingFilteringService, ScanSettingFilteringService>();
            Mvx.IoCProvider.RegisterType<ISelectDeviceDialogService, SelectDeviceDialogService>();
            Mvx.IoCProvider.RegisterType<IScanKeySettingDialogService, ScanKeySettingDialogService>();
            Mvx.IoCProvider.RegisterType<ISelectDeviceInformationDialogService, SelectDeviceInformationDialogService>();
            Mvx.IoCProvider.RegisterType<IDeviceIconService, DeviceIconService>();
            Mvx.IoCProvider.RegisterType<IWebBrowserService, WebBrowserService>();
            Mvx.IoCProvider.RegisterType<IImageOpenCheckService, ImageOpenCheckService>();
            Mvx.IoCProvider.RegisterType<IBitmapService, BitmapService>();
            Mvx.IoCProvider.RegisterType<IMessageDialogService, MessageDialogService>();
            Mvx.IoCProvider.RegisterType<IDisplayStringService, DisplayStringService>();
            Mvx.IoCProvider.RegisterType<IScanDetailSettingDialogService, ScanDetailSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IDeviceSetupEnvironmentService, DeviceSetupEnvironmentService>();
            Mvx.IoCProvider.RegisterType<IPrintPreviewParameterService, PrintPreviewParameterService>();
            Mvx.IoCProvider.RegisterType<ISelectWorkflowTemplateDialogService, SelectWorkflowTemplateDialogService>();
            Mvx.IoCProvider.RegisterType<IWorkflowFileActionSettingDialogService, WorkflowFileActionSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IAppUpdateService, AppUpdateService>();
            Mvx.IoCProvider.RegisterType<IInformationCategoryService, InformationCategoryService>();
            Mvx.IoCProvider.RegisterType<IInformationDialogService, InformationDialogService>();
            Mvx.IoCProvider.RegisterType<IApplicationInformationService, ApplicationInformationService>();
            Mvx.IoCProvider.RegisterType<IWorkflowGuidanceDialogService, WorkflowGuidanceDialogService>();
            Mvx.IoCProvider.RegisterType<IPrinterDriverRequiredDialogService, PrinterDriverRequiredDialogService>();
            Mvx.IoCProvider.RegisterType<IApplicationSettingDialogService, ApplicationSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IAdvancedScanSettingCategoryService, AdvancedScanSettingCategoryService>();
            Mvx.IoCProvider.RegisterType<IPushScanSettingDialogService, PushScanSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IAdvancedScanSettingDialogService, AdvancedScanSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IAdvancedScanOptionSettingDialogService, AdvancedScanOptionSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IOpenDirectoryService, OpenDirectoryService>();
            Mvx.IoCProvider.RegisterType<IMainThreadService, MainThreadService>();
            Mvx.IoCProvider.RegisterType<ICloudSettingEncryptService, CloudSettingEncryptService>();
            Mvx.IoCProvider.RegisterType<ICloudTypeService, CloudTypeService>();
            Mvx.IoCProvider.RegisterType<IRemainingPageSettingDialogService, RemainingPageSettingDialogService>();
            Mvx.IoCProvider.RegisterType<INetworkSearchOptionSettingDialogService, NetworkSearchOptionSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IPushFunctionSettingAnnounceDialogService, PushFunctionSettingAnnounceDialogService>();
            Mvx.IoCProvider.RegisterType<IPushFunctionSettingWizardService, PushFunctionSettingWizardService>();
            Mvx.IoCProvider.RegisterType<IPushFunctionSettingCancelDialogService, PushFunctionSettingCancelDialogService>();
            Mvx.IoCProvider.RegisterType<IPushWorkflowSettingDialogService, PushWorkflowSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IRegisterDeviceService, RegisterDeviceService>();
            Mvx.IoCProvider.RegisterType<IOpenEWSService, OpenEWSService>();
            // IDisableOCRFunction resolves to DeviceTableService_EF, the same class mapped to
            // IDeviceTableService further down. The two resolves still yield separate objects,
            // because both registrations are transient.
            Mvx.IoCProvider.RegisterType<IDisableOCRFunction, DeviceTableService_EF>();
            Mvx.IoCProvider.RegisterType<IButtonRegistrationSettingAnnounceDialogService, ButtonRegistrationSettingAnnounceDialogService>();
            Mvx.IoCProvider.RegisterType<IButtonRegistrationViewDialogService, ButtonRegistrationViewDialogService>();
            Mvx.IoCProvider.RegisterType<IButtonRegistrationViewModelService, ButtonRegistrationViewModelService>();
            Mvx.IoCProvider.RegisterType<ICopySettingFilteringService, CopySettingFilteringService>();
            Mvx.IoCProvider.RegisterType<ICopyContinueDialogService, CopyContinueDialogService>();
            Mvx.IoCProvider.RegisterType<ICanContinueMessageDialogViewService, CanContinueMessageDialogViewService>();
            Mvx.IoCProvider.RegisterType<IInstallBridgeDialogService, InstallBridgeDialogService>();
            // IHttpToUsbBridgeService is registered here and again in RDI further down. Code can
            // therefore resolve it through either container.
            Mvx.IoCProvider.RegisterType<IHttpToUsbBridgeService, HttpToUsbBridgeService>();
            Mvx.IoCProvider.RegisterType<ISkipInstallationBridgeDialogService, SkipInstallationBridgeDialogService>();
            Mvx.IoCProvider.RegisterType<IBIDHandlerService, BIDHandlerService>();
            Mvx.IoCProvider.RegisterType<IChangeBOCLogSettingDialogService, ChangeBOCLogSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IBOCLogSettingInformationDialogService, BOCLogSettingInformationDialogService>();
            Mvx.IoCProvider.RegisterType<IBOCLogSettingErrorMessageDialogService, BOCLogSettingErrorMessageDialogService>();
            Mvx.IoCProvider.RegisterType<ICheckRequireBOCandThankyouPageService, CheckRequireBOCandThankyouPageService>();
            Mvx.IoCProvider.RegisterType<IMacPlatformCheckService, MacPlatformCheckService>();
            Mvx.IoCProvider.RegisterType<IConfirmNonSeparationModeDialogService, ConfirmNonSeparationModeDialogService>();
            Mvx.IoCProvider.RegisterType<IConfirmNonSeparationModeDialogService, ConfirmNonSeparationModeDialogService>();
            Mvx.IoCProvider.RegisterType<ISyncDateTimeService, SyncDateTimeService>();
            Mvx.IoCProvider.RegisterType<ILicenseManagementSystemAccessService, LicenseManagementSystemAccessService>();
            Mvx.IoCProvider.RegisterType<IIsSupportIPSService, IsSupportIPSService>();
            
            // SetUp.DoSetUp runs after the MvvmCross registrations above and before the
            // DIContainer, RDI and port registrations below. Moving it changes which of those
            // exist while it runs.
            SetUp.DoSetUp();

            // One Logger instance is created here and handed out to every DIContainer resolve of
            // AppControl.Interface.ILogger.
            DIContainer.RegisterInstance<AppControl.Interface.ILogger>(new Elravo.UI.Impl.Logger());

            // Each call pairs one pipe name from Definition with its Mac TCP port constant. This
            // covers three channels: workflow, app control and USB control. A new channel needs
            // its own pair here before anything looks up its port.
            MacTcpPortDefinition.AddPipeNameWithTcpPort(Definition.WorkflowPipeName, Definition.WorkflowPipeTcpPortForMac);
            MacTcpPortDefinition.AddPipeNameWithTcpPort(Definition.AppControlPipeName, Definition.AppControlPipeTcpPortForMac);
            MacTcpPortDefinition.AddPipeNameWithTcpPort(Definition.USBControlPipeName, Definition.USBControlPipeTcpPortForMac);

            // RDI is a separate container from Mvx.IoCProvider: a type resolved through RDI must
            // be registered in RDI. This is why a few interfaces, such as IHttpToUsbBridgeService
            // and IIPSProcessControlService, are registered in both.
            RDI.RegisterType<IImageConverterService, ImageConverterService>();
            Mvx.IoCProvider.RegisterType<IDeviceTableService, DeviceTableService_EF>();
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKScan, ADKScan>();
            RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
            RDI.RegisterType<IADKQuery2, ADKQuery2>();
            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
            RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
            RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
            RDI.RegisterType<IADKCopy, ADKCopy>();
            RDI.RegisterType<IADKCopyServiceWrapper, ADKCopyServiceWrapper>();
            RDI.RegisterType<IADKBoc, ADKBoc>();
            RDI.RegisterType<IADKBocUtilityWrapper, ADKBocUtilityWrapper>();
            RDI.RegisterType<IADKQueryBOCServiceWrapper, ADKQueryBOCServiceWrapper>();
            // Here the platform-specific pieces are chosen by type: the Mac PDF, mail and utility
            // classes, and FileIOForMac for IFileIO.
            RDI.RegisterType<IPDF, Elravo.Libraries.Mac.PDF.PDF>();
            RDI.RegisterType<IImageConverter, Elravo.Libraries.Converter.ImageConverter>();
            RDI.RegisterType<IFunctionsSetup, Elravo.Libraries.Device.FunctionSetup>();
            RDI.RegisterType<IFileIO, FileIOForMac>();
            RDI.RegisterType<IInvalidateChars, InvalidateChars>();
            RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
            RDI.RegisterType<IPushScanSetup, PushScanSetupService>();
            RDI.RegisterType<IFileConverter, Elravo.Libraries.Converter.FileConverter>();
            RDI.RegisterType<IFileAssocService, FileAssocService>();
            RDI.RegisterType<IMailerManager, Elravo.Libraries.Mac.Email.MailerManager>();
            RDI.RegisterType<IExternalApplicationService, Elravo.Libraries.Mac.Util.ExternalApplicationService>();
            RDI.RegisterType<IOptionSettingDialogService, OptionSettingDialogService>();
            RDI.RegisterType<IDropOutCustomColorDialogService, DropOutCustomColorDialogService>();
            RDI.RegisterType<IDropColorSelectSettingService, DropColorSelectSettingService>();
            RDI.RegisterType<IWebStorageServiceWrapperFactory, Elravo.Libraries.Cloud.WebStorageServiceWrapperFactory>();
            RDI.RegisterType<ICloudRedirectHTMLHandler, CloudRedirectHTMLHandler>();
            RDI.RegisterType<IWebProxyHandler, WebProxyHandler>();
            RDI.RegisterType<ICloudParameterHandler, CloudParameterHandler>();
            RDI.RegisterType<IHttpToUsbBridgeService, HttpToUsbBridgeService>();
            RDI.RegisterType<ILoadUrlFromPath, LoadUrlFromPath>();
            RDI.RegisterType<IApplicationAuthenticationService, ApplicationAuthenticationService>();
            RDI.RegisterType<IGeoInfoService, Elravo.Libraries.Mac.Util.GeoInfoService>();
            // What the image converter, the macros and the local save resolve (metadata), as the notifier's Setup (019) registers them.
            RDI.RegisterType<IMacroReplaceServiceWrapper, Elravo.Libraries.WinDesktop.Util.MacroReplaceServiceWrapper>();
            // Metadata encryption and processing come from the same library as the macro service
            // above, so the three resolve together through RDI.
            RDI.RegisterType<IMetadataValueEncryptService, Elravo.Libraries.WinDesktop.Util.MetadataValueEncryptService>();
            RDI.RegisterType<IProcessMetadataService, Elravo.Libraries.WinDesktop.Util.ProcessMetadataService>();
            RDI.RegisterType<ICSDKLicenseHandler, CSDKLicenseHandler>();
            RDI.RegisterType<IStatusInformationDialogService, StatusInformationDialogService>();
            RDI.RegisterType<IFeatureCustomizeSettingService, FeatureCustomizeSettingService>();
            RDI.RegisterType<ISleepDisablerService, SleepDisablerService>();
            RDI.RegisterType<IScanJobOperationWaiting, ScanJobOperationWaitingService>();
            RDI.RegisterType<IMergeImage, Elravo.ADK.MergeImage>();
            RDI.RegisterType<IMacroHelpService, MacroHelpService>();
            RDI.RegisterType<IADKScanCoreDataSaveAs, Elravo.ADK.ADKScanCoreDataSaveAs>();
            RDI.RegisterType<IExtraColorProfileService, Elravo.Libraries.Util.ExtraColorProfileService>();

            // The services that the core and this app resolve and that no part implemented, as the Windows app's Setup (033)
            // registers them: the core's platform-free ones (015 added/Services; those of OfferingStandIns.cs
            // and WindowsProgramStandIns.cs stand in for servers and programs that are not here: offers and subscriptions
            // answer unpaid; IOperationRelayService is 049's gRPC client of the tray notifier's operation relay), and the core's dialog services (added/Services/Dialogs) over this app's ViewModelDialogHost. They are
            // registered before InitializeApp, which resolves ICurrentDeviceService, IUpdateInsertNameRuleService and
            // ICheckHighEndModelService.
            Mvx.IoCProvider.RegisterType<ICurrentDeviceService, CurrentDeviceService>();
            RDI.RegisterType<IUpdateInsertNameRuleService, UpdateInsertNameRuleService>();
            RDI.RegisterType<ICheckHighEndModelService, CheckHighEndModelService>();
            Mvx.IoCProvider.RegisterType<IDnsService, DnsService>();
            Mvx.IoCProvider.RegisterType<IInternetService, InternetService>();
            // The two RegisterSingleton calls construct their objects right here during setup.
            // Their constructors run before InitializeApp, and every resolve afterwards shares
            // that one instance.
            Mvx.IoCProvider.RegisterSingleton<IOperationLogInformationManagementService>(new OperationLogInformationManagementService());
            Mvx.IoCProvider.RegisterSingleton<IOperationRelayService>(new Elravo.UI.Grpc.OperationRelayClient());
            // IIPSProcessControlService maps to the same class in both containers. Each container
            // still builds its own objects on resolve.
            Mvx.IoCProvider.RegisterType<IIPSProcessControlService, Elravo.UI.Wpf.Services.IPSProcessControlService>();
            RDI.RegisterType<IIPSProcessControlService, Elravo.UI.Wpf.Services.IPSProcessControlService>();
            RDI.RegisterType<IMonitorSettingService, MonitorSettingService>();
            RDI.RegisterType<IHelpFileService, HelpFileService>();
            Mvx.IoCProvider.RegisterType<IOfferingCapability, OfferingCapability>();
            Mvx.IoCProvider.RegisterType<IOfferingCapabilityRequestService, OfferingCapabilityRequestService>();
            // RDI is given the object returned by OfferMessageHandlingService.GetInstance() rather
            // than a type, so every RDI resolve returns that object.
            RDI.RegisterInstance<IOfferMessageHandlingService>(OfferMessageHandlingService.GetInstance());
            Mvx.IoCProvider.RegisterType<IGetMonthlyAvgCountService, GetMonthlyAvgCntService>();
            Mvx.IoCProvider.RegisterType<ISubscriptionService, SubscriptionService>();
            Mvx.IoCProvider.RegisterType<ISubscriptionSetupService, SubscriptionSetupService>();
            Mvx.IoCProvider.RegisterType<IServiceVisibilityChecker, ServiceVisibilityChecker>();
            Mvx.IoCProvider.RegisterType<IInduceService, InduceService>();
            Mvx.IoCProvider.RegisterType<IBasketInDialogService, BasketInDialogService>();
            // OfferingDialogsStandIn serves both IOfferingPrepareDialogService and
            // IWebViewDialogService. Each is a transient registration, so the two interfaces never
            // share an instance.
            Mvx.IoCProvider.RegisterType<IOfferingPrepareDialogService, OfferingDialogsStandIn>();
            Mvx.IoCProvider.RegisterType<IWebViewDialogService, OfferingDialogsStandIn>();
            RDI.RegisterType<IStatusMonitorImportService, StatusMonitorImportService>();
            Mvx.IoCProvider.RegisterType<IOpenRemoteSetupService, OpenRemoteSetupServiceStandIn>();
            Mvx.IoCProvider.RegisterType<IAppInstanceInjectorService, AppInstanceInjectorServiceStandIn>();
            Mvx.IoCProvider.RegisterType<IButtonRegistrationGuidanceDialogService, ButtonRegistrationGuidanceDialogService>();
            Mvx.IoCProvider.RegisterType<IButtonRegistrationSettingDialogService, ButtonRegistrationSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IEWSGuidanceDialogService, EWSGuidanceDialogService>();
            Mvx.IoCProvider.RegisterType<IRemoteSetupInstallErrorDialogService, RemoteSetupInstallErrorDialogService>();
            Mvx.IoCProvider.RegisterType<IUserAuthenticationDialogService, UserAuthenticationDialogService>();
            Mvx.IoCProvider.RegisterType<IViewModelDialogHost, ViewModelDialogHost>();
            Mvx.IoCProvider.RegisterType<Elravo.UI.Core.Services.Email.IEmailPreviewDialogService, EmailPreviewDialogService>();
            Mvx.IoCProvider.RegisterType<Elravo.UI.Core.Services.Email.IEmailSettingDialogService, EmailSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IMetadataAreaSpecifyingDialogService, MetadataAreaSpecifyingDialogService>();
            RDI.RegisterType<IOpenChangeTheApplicationDialogService, OpenChangeTheApplicationDialogService>();
            RDI.RegisterType<IOpenFTPServerSettingDialogService, OpenFTPServerSettingDialogService>();
            RDI.RegisterType<IOpenIndexDataSettingDialogService, OpenIndexDataSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IWorkflowSettingDialogService, WorkflowSettingDialogService>();
            Mvx.IoCProvider.RegisterType<IRestrictionPasswordService, RestrictionPasswordService>();
            // The workflows' index files name their columns through IStringService: the app's display strings.
            RDI.RegisterType<IStringService, DisplayStringService>();

            // The culture is set before InitializeApp, so anything it formats or localizes already
            // uses the macOS locale rather than the default thread culture.
            SetCultureInfo();
            // Registering CodePagesEncodingProvider makes the legacy code-page encodings available
            // through Encoding.GetEncoding. .NET ships only a few encodings without this provider,
            // so a lookup by code page or name would otherwise fail.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // This must stay last. InitializeApp resolves services registered above, and any
            // registration moved after it would be missing when it runs.
            ApplicationService.Instance.InitializeApp();
        }
        /// <summary>
        /// CurrentCulture, used for numbers and dates, gets the detected culture as is.
        /// CurrentUICulture, used for resource lookup, differs only for nb-NO, which is swapped for
        /// no-NO. Example: macOS language nb with region NO gives nb-NO formatting and no-NO
        /// resources.
        /// </summary>
        private void SetCultureInfo()
        {
            var cultureInfo = GetCultureInfo();
            CultureInfo.CurrentCulture = cultureInfo;
            if (cultureInfo.Name == "nb-NO")
            {
                cultureInfo = new CultureInfo("no-NO");
            }
            CultureInfo.CurrentUICulture = cultureInfo;
        }

        /// <summary>
        /// The culture name is built from the macOS language and country codes, for example "en" +
        /// "-" + "US" = "en-US". If no RegionInfo can be built from its LCID, the parent culture
        /// ("en") is used instead, provided the parent's name is not empty. A neutral result is
        /// then turned back into a specific one, for example "en" becomes a specific English
        /// culture, so the returned culture always carries a region.
        /// </summary>
        private CultureInfo GetCultureInfo()
        {
            var cultureInfo = new CultureInfo(Foundation.NSLocale.CurrentLocale.LanguageCode + "-" + Foundation.NSLocale.CurrentLocale.CountryCode);
            if (!TryParseToRegionInfo(cultureInfo.LCID))
            {
                if (!string.IsNullOrEmpty(cultureInfo.Parent?.ToString()))
                {
                    cultureInfo = cultureInfo.Parent;
                }
            }
            if (cultureInfo.IsNeutralCulture)
            {
                cultureInfo = CultureInfo.CreateSpecificCulture(cultureInfo.Name);
            }
            return cultureInfo;
        }

        /// <summary>
        /// The RegionInfo is built only to see whether construction throws, and is then discarded.
        /// Any exception, of whatever type, counts as "no region" and returns false.
        /// </summary>
        private bool TryParseToRegionInfo(int id)
        {
            try
            {
                new RegionInfo(id);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// MvvmCross's internal ILogger output goes nowhere. The app's own log entries go through
        /// LogOutput, as the ADK hook above does.
        /// </summary>
        protected override ILoggerProvider CreateLogProvider()
        {
            return NullLoggerProvider.Instance;
        }

        protected override ILoggerFactory CreateLogFactory()
        {
            return NullLoggerFactory.Instance;
        }
    }
}
