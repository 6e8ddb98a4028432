/*
 * Builds the WPF host's startup for MvvmCross: the framework calls CreateApp for the core
 * application object and CreateDebugTrace for its trace sink, then InitializeFirstChance wires
 * everything else before any view model runs. That method routes library log events and an
 * application-information header into LogOutput, and fills three containers: MvvmCross's Mvx, RDI
 * and AppControl.DIContainer. It also seeds a shared counter from saved settings and pushes
 * registry-read community names into ADKCommunityNameUtil. The order inside InitializeFirstChance
 * matters: a service must be registered before anything resolves it, so
 * ApplicationService.Instance.InitializeApp comes after every registration it needs, and TLS setup
 * runs last.
 */
namespace Elravo.UI.Wpf
{
	using System;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Threading.Tasks;
	using System.Windows.Threading;
	using MvvmCross.Platform.Platform;
	using MvvmCross.Wpf.Platform;
	using MvvmCross.Wpf.Views;
	using Elravo.ADK;
	using Elravo.ADK.Utility;
	using Elravo.Functions.ADK;
	using Elravo.Functions.WF;
	using Elravo.Libraries.Common.MSOffice;
	using Elravo.Libraries.Windows.Aspose;
	using Elravo.Common.DI;
	using Elravo.Libraries.Common.PDF;
	using Elravo.Libraries.Common.Converter;
	using Elravo.Libraries.Converter;
	using Elravo.Common.ExecutionEnvironment;
	using Elravo.Libraries.Windows.ExecutionEnvironment;
	using Elravo.Libraries.Windows.Converter;
	using Elravo.UI.Core.Services;
	using Elravo.UI.Wpf.Services;
	using Elravo.Libraries.Common.Device;
	using Elravo.Libraries.Windows.Device;
	using Microsoft.Win32;
	using Elravo.Libraries.Common.Email;
	using Elravo.Libraries.Windows.Email;
	using Elravo.Libraries.Common.Util;
	using Elravo.Libraries.WinDesktop.Util;
	using Elravo.UI.Core.Services.PushFunctionSetting;
	using Elravo.UI.Wpf.Services.PushFunctionSetting;
	using Elravo.UI.Core;
	using Elravo.Common.Log;
	using Elravo.Libraries.Common.Cloud;
	using Elravo.Libraries.Cloud;
	using Elravo.UI.Wpf.Services.Cloud;
	using Elravo.Libraries.WinDesktop.Cloud;
	using Elravo.UI.Services;
	using Elravo.UI.Core.Services.Cloud;
	using Elravo.UI.Wpf.Services.Bridge;
	using Elravo.UI.Core.Services.Bridge;

	/// <summary>
	/// Provides a default setup to run an MvvmCross WPF application
	/// </summary>
	public class Setup : MvxWpfSetup
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Setup"/> class. 
		/// Constructor
		/// </summary>
		/// <param name="dispatcher">The dispatcher.</param>
		/// <param name="presenter">The presenter.</param>
		public Setup(Dispatcher dispatcher, IMvxWpfViewPresenter presenter) : base(dispatcher, presenter)
		{
		}

		/// <summary>
		/// CreateApp Method
		/// </summary>
		/// <returns>IMvxApplication</returns>
		protected override MvvmCross.Core.ViewModels.IMvxApplication CreateApp()
		{
			// MvvmCross calls this once during startup to get the application object; a new core
			// App is built each time it is called, so nothing here caches it.
			return new Elravo.UI.Core.App();
		}

		/// <summary>
		/// CreateDebugTrace Method
		/// </summary>
		/// <returns>IMvxTrace</returns>
		protected override IMvxTrace CreateDebugTrace()
		{
			// The trace sink MvvmCross writes its own diagnostic output through once setup has
			// created it.
			return new DebugTrace();
		}

		/// <summary>
		/// Initializes the first chance.
		/// </summary>
		protected override void InitializeFirstChance()
		{
			// The platform's own first-chance initialization runs first, so the registrations
			// below are added to the framework's already-initialized IoC state.
			base.InitializeFirstChance();

			// Hands the library logger a callback, so every log call made through ADKLoggerWrapper
			// ends up in the application's LogOutput instead of a separate log.
			ADKLoggerWrapper.Injector((logLevel, originLogEvent, message, objects, callerFilePath, callerMethod, callerLineNumber) =>
			{
				// Starts from Unknown, so a library event number that has no counterpart in the
				// application's Event enum is still logged rather than dropped or cast into an
				// unnamed value.
				Elravo.Common.Log.LogOutput.Event logEvent = Elravo.Common.Log.LogOutput.Event.Unknown;

				// The numeric value is cast only when Event has a member with that value; any
				// value outside Event's members keeps logEvent at Unknown.
				if (Enum.IsDefined(typeof(Elravo.Common.Log.LogOutput.Event), originLogEvent)) {
					logEvent = (Elravo.Common.Log.LogOutput.Event)originLogEvent;
				}

				// The write runs on the thread pool and is not awaited, so the library's logging
				// call returns at once. As a result, an exception thrown by LogWriteAsync is never
				// seen by the library code, and two quick log calls may reach the log in either
				// order.
				Task.Run(async () => {
					// The level is passed as an unsigned number, null and the empty strings and
					// zeros fill the parameters the library callback has no data for, and the
					// caller file, method and line are forwarded so the entry names the library
					// code that logged rather than this lambda.
					await Elravo.Common.Log.LogOutput.LogWriteAsync(logEvent
						, message
						, (uint)logLevel
						, null
						, objects
						, string.Empty 
						, string.Empty 
						, string.Empty 
						, 0 
						, 0 
						, callerFilePath
						, callerMethod
						, callerLineNumber);
				});
				return;
			});

			// Hands LogOutput a function that takes a text and returns it followed by one line per
			// piece of assembly metadata.
			LogOutput.AppInfoInjector(t =>
			{
				try
				{
					// The incoming text comes first, and each AppendLine ends with a newline, so
					// the result is the caller's text plus about eleven "Key : value" lines.
					var ret = new StringBuilder();
					ret.AppendLine(t);
					// GetExecutingAssembly gives the assembly that contains this lambda, which is
					// this WPF assembly, so the header describes it even when another assembly is
					// the entry point.
					var assembly = Assembly.GetExecutingAssembly();
					var assemblyName = assembly.GetName();
					ret.AppendLine($"Name : { assemblyName.Name }");
					ret.AppendLine($"Version : { assemblyName.Version }");
					// Each attribute lookup returns null when the assembly lacks that attribute;
					// the null-conditional and the ?? then print "---". For example, with no
					// AssemblyTrademarkAttribute the line reads "Trademark : ---" instead of
					// throwing.
					ret.AppendLine($"Title : { ((AssemblyTitleAttribute)assembly.GetCustomAttribute(typeof(AssemblyTitleAttribute)))?.Title ?? "---" }");
					ret.AppendLine($"Description : { ((AssemblyDescriptionAttribute)assembly.GetCustomAttribute(typeof(AssemblyDescriptionAttribute)))?.Description ?? "---" }");
					ret.AppendLine($"Company : { ((AssemblyCompanyAttribute)assembly.GetCustomAttribute(typeof(AssemblyCompanyAttribute)))?.Company ?? "---" }");
					ret.AppendLine($"Product : { ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute)))?.Product ?? "---" }");
					ret.AppendLine($"Copyright : { ((AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute)))?.Copyright ?? "---" }");
					ret.AppendLine($"Trademark : { ((AssemblyTrademarkAttribute)assembly.GetCustomAttribute(typeof(AssemblyTrademarkAttribute)))?.Trademark ?? "---" }");
					ret.AppendLine($"NeutralResourcesLanguage : { ((NeutralResourcesLanguageAttribute)assembly.GetCustomAttribute(typeof(NeutralResourcesLanguageAttribute)))?.CultureName ?? "---" }");
					ret.AppendLine($"FileVersion : { ((AssemblyFileVersionAttribute)assembly.GetCustomAttribute(typeof(AssemblyFileVersionAttribute)))?.Version ?? "---" }");
					ret.AppendLine($"InformationalVersion : { ((AssemblyInformationalVersionAttribute)assembly.GetCustomAttribute(typeof(AssemblyInformationalVersionAttribute)))?.InformationalVersion ?? "---" }");

					return ret.ToString();
				}
				catch
				{
					// Any exception while reading metadata yields an empty string, which also
					// drops the incoming text t, so the caller gets no header at all rather than a
					// partial one.
					return string.Empty;
				}
			});

			// Mvx.RegisterType maps an interface to a class in MvvmCross's container; each Resolve
			// of such an entry constructs a fresh instance and fills its constructor from the same
			// container. These entries serve view models and services that resolve through Mvx.
			MvvmCross.Platform.Mvx.RegisterType<IExternalFileOpenService, ExternalFileOpenService>();
			MvvmCross.Platform.Mvx.RegisterType<IFunctionListService, FunctionListService>();
			MvvmCross.Platform.Mvx.RegisterType<IFunctionDisplayService, FunctionDisplayService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrintSourceService, PrintSourceService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrintSourceDialogService, PrintSourceDialogService>();
            MvvmCross.Platform.Mvx.RegisterType<IShortcutListService, ShortcutListService>();
            MvvmCross.Platform.Mvx.RegisterType<IDisplayImageService, DisplayImageService>();
			MvvmCross.Platform.Mvx.RegisterType<IFileVisitService, FileVisitService>();
			MvvmCross.Platform.Mvx.RegisterType<INavigationService, NavigationService>();
			MvvmCross.Platform.Mvx.RegisterType<IDisplayNameService, DisplayNameService>();
			MvvmCross.Platform.Mvx.RegisterType<IDisplayIconService, DisplayIconService>();
			MvvmCross.Platform.Mvx.RegisterType<IFileService, FileService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrintDetailSettingDialogService, PrintDetailSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IImageProcessingInformationService, ImageProcessingInformationService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrintSettingFilteringService, PrintSettingFilteringService>();
			MvvmCross.Platform.Mvx.RegisterType<IDataStoreService, DataStoreService>();
			MvvmCross.Platform.Mvx.RegisterType<ISettingStoreService, SettingStoreService>();
			MvvmCross.Platform.Mvx.RegisterType<ILocalizeService, LocalizeService>();
			MvvmCross.Platform.Mvx.RegisterType<IDefaultSettingService, DefaultSettingService>();
			MvvmCross.Platform.Mvx.RegisterType<IDefaultDirectoryService, DefaultDirectoryService>();
			MvvmCross.Platform.Mvx.RegisterType<IProgressDialogService, ProgressDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IDemoModeService, DemoModeService>();
			MvvmCross.Platform.Mvx.RegisterType<ISettingTypeFilteringService, SettingTypeFilteringService>();
            MvvmCross.Platform.Mvx.RegisterType<IErrorMessageService, ErrorMessageService>();
			MvvmCross.Platform.Mvx.RegisterType<IEnvironmentService, EnvironmentService>();
			MvvmCross.Platform.Mvx.RegisterType<IPhotoFileFilterService, PhotoFileFilterService>();
			MvvmCross.Platform.Mvx.RegisterType<IDocumentFileFilterService, DocumentFileFilterService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanActionService, ScanActionService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanFileTypeService, ScanFileTypeService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanFileNameService, ScanFileNameService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanActionDialogService, ScanActionDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<INameValidationService, NameValidationService>();
			MvvmCross.Platform.Mvx.RegisterType<ICircleIndicatorDialogService, CircleIndicatorDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<ISettingStoreToXMLService, SettingStoreToXMLService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanDisplaySettingGenerateService, ScanDisplaySettingGenerateService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanSettingFilteringService, ScanSettingFilteringService>();
			MvvmCross.Platform.Mvx.RegisterType<ISelectDeviceDialogService, SelectDeviceDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanKeySettingDialogService, ScanKeySettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<ISelectDeviceInformationDialogService, SelectDeviceInformationDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IDeviceIconService, DeviceIconService>();
			MvvmCross.Platform.Mvx.RegisterType<IWebBrowserService, WebBrowserService>();
			MvvmCross.Platform.Mvx.RegisterType<IImageOpenCheckService, ImageOpenCheckService>();
			MvvmCross.Platform.Mvx.RegisterType<IBitmapService, BitmapService>();
			MvvmCross.Platform.Mvx.RegisterType<IMessageDialogService, MessageDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IDisplayStringService, DisplayStringService>();
			MvvmCross.Platform.Mvx.RegisterType<IScanDetailSettingDialogService, ScanDetailSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IDeviceSetupEnvironmentService, DeviceSetupEnvironmentService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrintPreviewParameterService, PrintPreviewParameterService>();
			MvvmCross.Platform.Mvx.RegisterType<ISelectWorkflowTemplateDialogService, SelectWorkflowTemplateDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IInformationCategoryService, InformationCategoryService>();
			MvvmCross.Platform.Mvx.RegisterType<IInformationDialogService, InformationDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IApplicationInformationService, ApplicationInformationService>();
			MvvmCross.Platform.Mvx.RegisterType<IWorkflowGuidanceDialogService, WorkflowGuidanceDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IPrinterDriverRequiredDialogService, PrinterDriverRequiredDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<ISupportFileTypeFilterService, SupportFileTypeFilterService>();
			MvvmCross.Platform.Mvx.RegisterType<IPushFunctionSettingAnnounceDialogService, PushFunctionSettingAnnounceDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IPushFunctionSettingWizardService, PushFunctionSettingWizardService>();
			MvvmCross.Platform.Mvx.RegisterType<IPushFunctionSettingCancelDialogService, PushFunctionSettingCancelDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IOpenEWSService, OpenEWSService>();
			MvvmCross.Platform.Mvx.RegisterType<IPushScanSettingDialogService, PushScanSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IWorkflowFileActionSettingDialogService, WorkflowFileActionSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IAppUpdateService, AppUpdateService>();
			MvvmCross.Platform.Mvx.RegisterType<IAdvancedScanSettingDialogService, AdvancedScanSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IAdvancedScanSettingCategoryService, AdvancedScanSettingCategoryService>();
			MvvmCross.Platform.Mvx.RegisterType<IAdvancedScanOptionSettingDialogService, AdvancedScanOptionSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IOpenDirectoryService, OpenDirectoryService>();
			// Device-table lookups are served by the DeviceTableService_ZX class.
			MvvmCross.Platform.Mvx.RegisterType<IDeviceTableService, DeviceTableService_ZX>();
			MvvmCross.Platform.Mvx.RegisterType<IMainThreadService, MainThreadService>();
			MvvmCross.Platform.Mvx.RegisterType<ICloudSettingEncryptService, CloudSettingEncryptService>();
			MvvmCross.Platform.Mvx.RegisterType<ICloudTypeService, CloudTypeService>();
			MvvmCross.Platform.Mvx.RegisterType<IRemainingPageSettingDialogService, RemainingPageSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<INetworkSearchOptionSettingDialogService, NetworkSearchOptionSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IPushWorkflowSettingDialogService, PushWorkflowSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IOpenAppCommandLineSettingDialogService, OpenAppCommandLineSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IInstallBridgeDialogService, InstallBridgeDialogService>();
            // IHttpToUsbBridgeService is mapped in Mvx here and again in RDI further down; the two
            // entries are independent, so a caller gets whichever one its container holds.
            MvvmCross.Platform.Mvx.RegisterType<IHttpToUsbBridgeService, Elravo.Libraries.Util.HttpToUsbBridgeService>();
            MvvmCross.Platform.Mvx.RegisterType<ISkipInstallationBridgeDialogService, SkipInstallationBridgeDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IExportWorkflowSettingDialogService, ExportWorkflowSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IRegisterDeviceService, RegisterDeviceService>();
			MvvmCross.Platform.Mvx.RegisterType<ICopySettingFilteringService, CopySettingFilteringService>();
			MvvmCross.Platform.Mvx.RegisterType<ICopyContinueDialogService, CopyContinueDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<ICanContinueMessageDialogViewService, CanContinueMessageDialogViewService>();
			MvvmCross.Platform.Mvx.RegisterType<IChangeDefaultService, ChangeDefaultService>();
			MvvmCross.Platform.Mvx.RegisterType<IWorkflowImportExportService, WorkflowImportExportService>();
			MvvmCross.Platform.Mvx.RegisterType<IMacroHelpService, MacroHelpService>();
			MvvmCross.Platform.Mvx.RegisterType<IBIDHandlerService, BIDHandlerService>();
			MvvmCross.Platform.Mvx.RegisterType<IConfirmNonSeparationModeDialogService, ConfirmNonSeparationModeDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IChangeBOCLogSettingDialogService, ChangeBOCLogSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IBOCLogSettingInformationDialogService, BOCLogSettingInformationDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IBOCLogSettingErrorMessageDialogService, BOCLogSettingErrorMessageDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IIntegrationInstalledCheckService, IntegrationInstalledCheckService>();
			MvvmCross.Platform.Mvx.RegisterType<ICheckRequireBOCandThankyouPageService, CheckRequireBOCandThankyouPageService>();

			// From here, mappings go to a second container, RDI, which the device, conversion,
			// office-document and cloud services resolve from. A type registered only here cannot
			// be resolved through Mvx, and the reverse holds for the entries above.
			RDI.RegisterType<IImageConverterService, ImageConverterService>();
			RDI.RegisterType<IADKPrint, Elravo.ADK.Windows.ADKPrint>();
			RDI.RegisterType<IADKCopy, ADKCopy>();
			RDI.RegisterType<IADKScan, ADKScan>();
			RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
			RDI.RegisterType<IADKCopyServiceWrapper, ADKCopyServiceWrapper>();
			RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
			RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
			RDI.RegisterType<IADKQuery2, ADKQuery2>();
			RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
			RDI.RegisterType<IADKBoc, ADKBoc>();
			RDI.RegisterType<IADKBocUtilityWrapper, ADKBocUtilityWrapper>();
			RDI.RegisterType<IADKQueryBOCServiceWrapper, ADKQueryBOCServiceWrapper>();
			RDI.RegisterType<IMSWord, AsposeWord>();
			RDI.RegisterType<IMSExcel, AsposeExcel>();
			RDI.RegisterType<IMSPowerPoint, AsposePowerPoint>();
			RDI.RegisterType<IPDF, AsposePDF>();
			RDI.RegisterType<IImageConverter, Elravo.Libraries.Converter.ImageConverter>();
			RDI.RegisterType<IFileIO, FileIO>();
			RDI.RegisterType<IFileFormatConverter, Elravo.Libraries.Windows.Converter.FileFormatConverter>();
			RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
			RDI.RegisterType<IPushScanSetup, PushScanSetup>();
			RDI.RegisterType<IFileConverter, Elravo.Libraries.Windows.Converter.FileConverter>();
			RDI.RegisterType<IFileAssocService, FileAssocService>();
			RDI.RegisterType<IProcessService, ProcessService>();
			RDI.RegisterType<IMailerManager, MailerManager>();
			RDI.RegisterType<IExternalApplicationService, ExternalApplicationService>();
			RDI.RegisterType<IOptionSettingDialogService, OptionSettingDialogService>();
			// The license handler class is nested under the image converter service and registered
			// by its full name.
			RDI.RegisterType<ICSDKLicenseHandler, Elravo.UI.Wpf.Services.ImageConverterService.CSDKLicenseHandler>();
			RDI.RegisterType<IDropOutCustomColorDialogService, DropOutCustomColorDialogService>();
			RDI.RegisterType<IStatusInformationDialogService, StatusInformationDialogService>();
			RDI.RegisterType<IWebStorageServiceWrapperFactory, WebStorageServiceWrapperFactory>();
			RDI.RegisterType<ICloudRedirectHTMLHandler, CloudRedirectHTMLHandler>();
			RDI.RegisterType<IWebProxyHandler, WebProxyHandler>();
			RDI.RegisterType<ICloudParameterHandler, CloudParameterHandler>();
			RDI.RegisterType<ISharePointServiceWrapper, SharePointServiceWrapper>();
			RDI.RegisterType<IHttpToUsbBridgeService, Elravo.Libraries.Util.HttpToUsbBridgeService>();
			RDI.RegisterType<IADKCommunityName, ADKCommunityName>();
			RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
			// What InitializeApp (application authentication), the image converter, the macros and the local save (metadata)
			// and LocalizeService (region) resolve, as the notifier's Setup (019) registers them.
			RDI.RegisterType<IApplicationAuthenticationService, ApplicationAuthenticationService>();
			RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
			RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
			RDI.RegisterType<IGeoInfoService, GeoInfoService>();
			// A single CcCounterService is created now and returned to every resolver, so the
			// count set further down is seen by every part of the program that resolves
			// ICcCounterService from RDI.
			RDI.RegisterInstance<ICcCounterService>(new CcCounterService());
			RDI.RegisterType<IScanJobOperationWaiting, ScanJobOperationWaitingService>();
			RDI.RegisterType<IMergeImage, MergeImage>();
			// The workflow jobs' FTP, mail and image-processing steps resolve these (032's executors, 002's editor).
			RDI.RegisterType<Elravo.Libraries.Common.FTP.IFTPServiceWrapperFactory, Elravo.Libraries.WinDesktop.FTP.FTPServiceWrapperFactory>();
			RDI.RegisterType<ISMTPServiceWrapper, Elravo.Libraries.WinDesktop.Email.SMTPServiceWrapper>();
			RDI.RegisterType<IOutLookServiceWrapper, Elravo.Libraries.WinDesktop.Email.OutLookServiceWrapper>();
			RDI.RegisterType<Elravo.Libraries.Common.Editor.IImageProcessing, Elravo.Libraries.WinDesktop.Editor.ImageProcessing>();
			// The community names are read from the registry once, at this point, and injected; a
			// later change in the registry is not picked up until the next start.
			ADKCommunityNameUtil.Inject(GetCommunityNameInfoOfRepositry());

			// Built directly instead of resolved. It needs ISettingStoreToXMLService, which is
			// registered in Mvx above; moving this line before that registration makes the Resolve
			// fail.
			ApplicationSettingService applicationSettingService = new ApplicationSettingService(MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>());
			applicationSettingService.Save();
			// Seeds the shared counter with the saved total scan count, so macros that use the
			// count continue from the stored value instead of zero.
			RDI.Resolve<ICcCounterService>().SetCcCount(applicationSettingService.AppSetting.ScanTotalCountForMacro);
			// This mapping comes after the settings step, so nothing run by the settings step
			// above can resolve IFeatureCustomizeSettingService.
			RDI.RegisterType<IFeatureCustomizeSettingService, FeatureCustomizeSettingService>();
			// The services that the core and this app resolve and that no part implemented (written from their callers;
			// those of the core's OfferingStandIns.cs and WindowsProgramStandIns.cs stand in for servers and programs that
			// are not here; IOperationRelayService is 049's gRPC client of the tray notifier's operation relay). They are
			// registered before InitializeApp, which resolves ICurrentDeviceService, IUpdateInsertNameRuleService and ICheckHighEndModelService.
			MvvmCross.Platform.Mvx.RegisterType<ICurrentDeviceService, CurrentDeviceService>();
			RDI.RegisterType<IUpdateInsertNameRuleService, UpdateInsertNameRuleService>();
			RDI.RegisterType<ICheckHighEndModelService, CheckHighEndModelService>();
			MvvmCross.Platform.Mvx.RegisterType<IDnsService, DnsService>();
			MvvmCross.Platform.Mvx.RegisterType<IInternetService, InternetService>();
			// RegisterSingleton with an instance creates these objects now, during setup, and
			// every resolve returns the same object, unlike the RegisterType entries, which build
			// a new one each time.
			MvvmCross.Platform.Mvx.RegisterSingleton<IOperationLogInformationManagementService>(new OperationLogInformationManagementService());
			// The relay client is constructed eagerly here, so its constructor runs during startup
			// whether or not anything ever uses it.
			MvvmCross.Platform.Mvx.RegisterSingleton<IOperationRelayService>(new Elravo.UI.Grpc.OperationRelayClient());
			// IIPSProcessControlService is mapped in both Mvx and RDI so it can be resolved from
			// either container; each registration builds its own instances.
			MvvmCross.Platform.Mvx.RegisterType<IIPSProcessControlService, IPSProcessControlService>();
			RDI.RegisterType<IIPSProcessControlService, IPSProcessControlService>();
			RDI.RegisterType<IMonitorSettingService, MonitorSettingService>();
			RDI.RegisterType<IHelpFileService, HelpFileService>();
			MvvmCross.Platform.Mvx.RegisterType<IOfferingCapability, OfferingCapability>();
			MvvmCross.Platform.Mvx.RegisterType<IOfferingCapabilityRequestService, OfferingCapabilityRequestService>();
			// RDI returns whatever GetInstance hands back at this moment, so RDI callers and
			// direct GetInstance callers share that object.
			RDI.RegisterInstance<IOfferMessageHandlingService>(OfferMessageHandlingService.GetInstance());
			MvvmCross.Platform.Mvx.RegisterType<IGetMonthlyAvgCountService, GetMonthlyAvgCntService>();
			MvvmCross.Platform.Mvx.RegisterType<ISubscriptionService, SubscriptionService>();
			MvvmCross.Platform.Mvx.RegisterType<ISubscriptionSetupService, SubscriptionSetupService>();
			MvvmCross.Platform.Mvx.RegisterType<IServiceVisibilityChecker, ServiceVisibilityChecker>();
			MvvmCross.Platform.Mvx.RegisterType<IInduceService, InduceService>();
			MvvmCross.Platform.Mvx.RegisterType<IBasketInDialogService, BasketInDialogService>();
			// One class serves both IOfferingPrepareDialogService and IWebViewDialogService;
			// because both are RegisterType entries, each resolve of either interface gets a
			// separate object.
			MvvmCross.Platform.Mvx.RegisterType<IOfferingPrepareDialogService, OfferingDialogsStandIn>();
			MvvmCross.Platform.Mvx.RegisterType<IWebViewDialogService, OfferingDialogsStandIn>();
			RDI.RegisterType<IStatusMonitorImportService, StatusMonitorImportService>();
			MvvmCross.Platform.Mvx.RegisterType<IOpenRemoteSetupService, OpenRemoteSetupServiceStandIn>();
			MvvmCross.Platform.Mvx.RegisterType<IAppInstanceInjectorService, AppInstanceInjectorServiceStandIn>();
			RDI.RegisterType<IScanKeySettingCheckService, ScanKeySettingCheckService>();
			MvvmCross.Platform.Mvx.RegisterType<IButtonRegistrationGuidanceDialogService, ButtonRegistrationGuidanceDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IButtonRegistrationSettingDialogService, ButtonRegistrationSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IEWSGuidanceDialogService, EWSGuidanceDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IRemoteSetupInstallErrorDialogService, RemoteSetupInstallErrorDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IUserAuthenticationDialogService, UserAuthenticationDialogService>();
			// Dialog services that need a window resolve IViewModelDialogHost from Mvx and get a
			// new DialogWindowHost each time.
			MvvmCross.Platform.Mvx.RegisterType<IViewModelDialogHost, DialogWindowHost>();
			MvvmCross.Platform.Mvx.RegisterType<Elravo.UI.Core.Services.Email.IEmailPreviewDialogService, EmailPreviewDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<Elravo.UI.Core.Services.Email.IEmailSettingDialogService, EmailSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IMetadataAreaSpecifyingDialogService, MetadataAreaSpecifyingDialogService>();
			RDI.RegisterType<IOpenChangeTheApplicationDialogService, OpenChangeTheApplicationDialogService>();
			RDI.RegisterType<IOpenFTPServerSettingDialogService, OpenFTPServerSettingDialogService>();
			RDI.RegisterType<IOpenIndexDataSettingDialogService, OpenIndexDataSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IWorkflowSettingDialogService, WorkflowSettingDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IRestrictionPasswordService, RestrictionPasswordService>();
			MvvmCross.Platform.Mvx.RegisterType<IFirmwareUpdateDialogService, FirmwareUpdateDialogService>();
			MvvmCross.Platform.Mvx.RegisterType<IFirmwareUpdateSetupService, FirmwareUpdateSetupService>();
			// What the services above hand their work to: the firmware library wrappers and the password encryption.
			RDI.RegisterType<Elravo.Libraries.Common.Umbrella.ILoadFirmware, Elravo.Libraries.WinDesktop.Umbrella.LoadFirmwareWrapper>();
			// Paired with the firmware dialog and setup services registered in Mvx above; those
			// services reach these wrappers through RDI, so both containers must hold their half.
			RDI.RegisterType<Elravo.Libraries.Common.Umbrella.IFirmwareUpdateSetup, Elravo.Libraries.WinDesktop.Umbrella.FirmwareUpdateSetupWrapper>();
			RDI.RegisterType<IEncryptionService, Elravo.Libraries.WinDesktop.Util.EncryptionService>();
			// The workflows' index files name their columns through IStringService: the app's display strings.
			RDI.RegisterType<IStringService, DisplayStringService>();

			// Runs after every registration above. The AppControl registrations and the TLS setup
			// below happen only after it returns, so nothing InitializeApp does can rely on them.
			ApplicationService.Instance.InitializeApp();

			// These registrations go to a third container, AppControl.DIContainer, used for
			// named-pipe communication: the Windows pipe factories (AppControl.WinDesktop) and the app's logger, as the
			// Windows service (044) registers its own.
			AppControl.DIContainer.Register<AppControl.InterService.Interface.INamedPipeServerStreamFactory, AppControl.WinDesktop.Impl.NamedPipeServerFactoryOnWindows>();
			AppControl.DIContainer.Register<AppControl.InterService.Interface.INamedPipeClientStreamFactory, AppControl.WinDesktop.Impl.NamedPipeClientFactoryOnWindows>();
			// A single logger instance is handed to the pipe component, so its log lines go
			// through the application's own logger.
			AppControl.DIContainer.RegisterInstance<AppControl.Interface.ILogger>(new Elravo.UI.Impl.Logger());

			// TLS settings are applied last, once InitializeApp has completed; everything in
			// InitializeFirstChance before this line runs without them.
			TlsSettingService.SetupTlsSetting();
		}

		/// <summary>
		/// フレームワークのComunity名情報を返します。
		/// </summary>
		/// <returns>Community名情報</returns>
		private CommunityNameInfo GetCommunityNameInfoOfRepositry()
		{
			// A new empty CommunityNameInfo is returned as is when the registry key is missing, so
			// callers always receive an object, never null.
			var ret = new CommunityNameInfo();
			// A 64-bit process reads WOW6432Node explicitly, while a 32-bit process on 64-bit
			// Windows is redirected there by the registry on its own. Both cases therefore read
			// the same 32-bit view of the key, and a 32-bit process on 32-bit Windows reads the
			// plain SOFTWARE path.
			string subkey = Environment.Is64BitProcess ? @"SOFTWARE\WOW6432Node\BSInfo\Community Name" : @"SOFTWARE\BSInfo\Community Name";
			using (RegistryKey lm = Registry.LocalMachine)
			{
				// OpenSubKey opens read-only and returns null when the key does not exist, which
				// the check below turns into an unchanged result.
				RegistryKey rkey = lm.OpenSubKey(subkey);
				if(rkey != null)
				{
					// GetValue returns null for a missing value name. Each value is passed on as
					// its ToString text or as null: with "Get" present and "Set" missing,
					// UpdateCommunityName receives the Get text and null.
					object getName = rkey.GetValue("Get");
					object setName = rkey.GetValue("Set");
					ret.UpdateCommunityName(
						getName != null ? getName.ToString() : null,
						setName != null ? setName.ToString() : null);
				}
			}
			// Holds the values from the registry when the key was found, and the defaults of a new
			// CommunityNameInfo otherwise.
			return ret;
		}
	}
}
