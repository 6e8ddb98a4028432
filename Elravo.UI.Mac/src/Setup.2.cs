/*
 * MvvmCross setup for the Mac app, built by AppDelegate with the main window and run through
 * Initialize before any service is resolved. It supplies App as the application object and keeps
 * the default presenter. In its first-chance step it loads the plugin, then maps interfaces to
 * implementations in two containers: UI services go to Mvx, and the device, conversion, file, mail
 * and authentication pieces go to RDI. It ends by initializing ApplicationService, so that step
 * sees every registration made above it. AppDelegate's later calls, such as resolving IMvxAppStart
 * and ISettingStoreToXMLService, depend on these registrations being in place.
 */
using AppKit;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Platform;
using MvvmCross.Mac.Views.Presenters;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.ADK;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Device;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Converter;
using Elravo.Libraries.Device;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.Mac.Email;
using Elravo.Libraries.Mac.Util;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.FileIO;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;

namespace Elravo.UI.Mac
{
    public class Setup : MvxMacSetup
    {
        /// <summary>
        /// Both arguments go unchanged to the base setup, which uses the window as the host for
        /// presented views.
        /// </summary>
        public Setup(MvxApplicationDelegate applicatenDelegate, NSWindow window) : base(applicatenDelegate, window)
        {
        }

        /// <summary>
        /// MvvmCross calls this during Initialize to get the application object.
        /// </summary>
        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        /// <summary>
        /// Only defers to the base, so the standard Mac presenter is used.
        /// </summary>
        protected override IMvxMacViewPresenter CreatePresenter()
        {
            return base.CreatePresenter();
        }

        protected override void InitializeFirstChance()
        {
            // The base first-chance work runs before any of the registrations below.
            base.InitializeFirstChance();

            // The plugin is loaded before the services are registered.
            PluginLoader.Instance.EnsureLoaded();

            // With RegisterType, each Mvx.Resolve of the interface builds a new instance of the
            // mapped class instead of sharing one object. AppDelegate resolves
            // IApplicationInformationService and IDataStoreService this way only to construct
            // them.
            Mvx.RegisterType<IExternalFileOpenService, ExternalFileOpenService>();
            Mvx.RegisterType<IFunctionListService, FunctionListService>();
            Mvx.RegisterType<IFunctionDisplayService, FunctionDisplayService>();
            Mvx.RegisterType<IPrintSourceService, PrintSourceService>();
            Mvx.RegisterType<IPrintSourceDialogService, PrintSourceDialogService>();
            Mvx.RegisterType<IShortcutListService, ShortcutListService>();
            Mvx.RegisterType<IFileVisitService, FileVisitService>();
            Mvx.RegisterType<INavigationService, NavigationService>();
            Mvx.RegisterType<IDisplayNameService, DisplayNameService>();
            Mvx.RegisterType<IDisplayIconService, DisplayIconService>();
            Mvx.RegisterType<IFileService, FileService>();
            Mvx.RegisterType<IPrintDetailSettingDialogService, PrintDetailSettingDialogService>();
            Mvx.RegisterType<IImageProcessingInformationService, ImageProcessingInformationService>();
            Mvx.RegisterType<IPrintSettingFilteringService, PrintSettingFilteringService>();
            Mvx.RegisterType<IDataStoreService, DataStoreService>();
            Mvx.RegisterType<ISettingStoreService, SettingStoreService>();
            Mvx.RegisterType<ILocalizeService, LocalizeService>();
            Mvx.RegisterType<IDefaultSettingService, DefaultSettingService>();
            Mvx.RegisterType<IDefaultDirectoryService, DefaultDirectoryService>();
            Mvx.RegisterType<IProgressDialogService, ProgressDialogService>();
            Mvx.RegisterType<IDemoModeService, DemoModeService>();
            Mvx.RegisterType<ISettingTypeFilteringService, SettingTypeFilteringService>();
            Mvx.RegisterType<IErrorMessageService, ErrorMessageService>();
            Mvx.RegisterType<IEnvironmentService, EnvironmentService>();
            Mvx.RegisterType<IPhotoFileFilterService, PhotoFileFilterService>();
            Mvx.RegisterType<IDocumentFileFilterService, DocumentFileFilterService>();
            Mvx.RegisterType<IScanActionService, ScanActionService>();
            Mvx.RegisterType<IScanFileTypeService, ScanFileTypeService>();
            Mvx.RegisterType<IScanFileNameService, ScanFileNameService>();
            Mvx.RegisterType<IScanActionDialogService, ScanActionDialogService>();
            Mvx.RegisterType<INameValidationService, NameValidationService>();
            Mvx.RegisterType<ICircleIndicatorDialogService, CircleIndicatorDialogService>();
            // AppDelegate resolves this mapping at launch to build ApplicationSettingService.
            Mvx.RegisterType<ISettingStoreToXMLService, SettingStoreToXMLService>();
            Mvx.RegisterType<IScanDisplaySettingGenerateService, ScanDisplaySettingGenerateService>();
            Mvx.RegisterType<IScanSettingFilteringService, ScanSettingFilteringService>();
            Mvx.RegisterType<ISelectDeviceDialogService, SelectDeviceDialogService>();
            Mvx.RegisterType<IScanKeySettingDialogService, ScanKeySettingDialogService>();
            Mvx.RegisterType<ISelectDeviceInformationDialogService, SelectDeviceInformationDialogService>();
            Mvx.RegisterType<IDeviceIconService, DeviceIconService>();
            Mvx.RegisterType<IWebBrowserService, WebBrowserService>();
            Mvx.RegisterType<IImageOpenCheckService, ImageOpenCheckService>();
            Mvx.RegisterType<IBitmapService, BitmapService>();
            Mvx.RegisterType<IMessageDialogService, MessageDialogService>();
            Mvx.RegisterType<IDisplayStringService, DisplayStringService>();
            Mvx.RegisterType<IDeviceSetupEnvironmentService, DeviceSetupEnvironmentService>();
            Mvx.RegisterType<IPrintPreviewParameterService, PrintPreviewParameterService>();
            Mvx.RegisterType<IInformationCategoryService, InformationCategoryService>();
            // Resolved by the About menu action in AppDelegate.
            Mvx.RegisterType<IInformationDialogService, InformationDialogService>();
            Mvx.RegisterType<IApplicationInformationService, ApplicationInformationService>();
            Mvx.RegisterType<IPrinterDriverRequiredDialogService, PrinterDriverRequiredDialogService>();
            Mvx.RegisterType<IApplicationSettingDialogService, ApplicationSettingDialogService>();
            Mvx.RegisterType<IAdvancedScanSettingCategoryService, AdvancedScanSettingCategoryService>();
            Mvx.RegisterType<IImageConverterService, ImageConverterService>();
            Mvx.RegisterType<IPushScanSettingDialogService, PushScanSettingDialogService>();
            Mvx.RegisterType<IAdvancedScanSettingDialogService, AdvancedScanSettingDialogService>();
            Mvx.RegisterType<IAdvancedScanOptionSettingDialogService, AdvancedScanOptionSettingDialogService>();
            Mvx.RegisterType<IOpenDirectoryService, OpenDirectoryService>();
            Mvx.RegisterType<IDeviceTableService, DeviceTableService_YA>();

            // From here on the pairs go to RDI instead of Mvx: first the ADK print, scan,
            // discovery and query types, then their wrappers.
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKScan, ADKScan>();
            RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
            RDI.RegisterType<IADKQuery2, ADKQuery2>();

            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
            RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
            RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();

            // Image conversion, function setup, the Mac file I/O and character handling follow,
            // also through RDI.
            RDI.RegisterType<IImageConverter, ImageConverter>();

            RDI.RegisterType<IFunctionsSetup, FunctionSetup>();
            RDI.RegisterType<IFileIO, FileIOForMac>();
            RDI.RegisterType<IInvalidateChars, InvalidateChars>();

            // Execution environment, push-scan setup, file conversion and association, mail,
            // external applications, option dialogs, URL loading, authentication and the license
            // handler are registered with RDI as well.
            RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
            RDI.RegisterType<IPushScanSetup, PushScanSetupService>();
            RDI.RegisterType<IFileConverter, FileConverter>();
            RDI.RegisterType<IFileAssocService, FileAssocService>();
            RDI.RegisterType<IMailerManager, MailerManager>();
            RDI.RegisterType<IExternalApplicationService, ExternalApplicationService>();
            RDI.RegisterType<IOptionSettingDialogService, OptionSettingDialogService>();
            RDI.RegisterType<ILoadUrlFromPath, LoadUrlFromPath>();
            RDI.RegisterType<IApplicationAuthenticationService, ApplicationAuthenticationService>();
            RDI.RegisterType<ICSDKLicenseHandler, CSDKLicenseHandler>();

            // Runs last, after both containers are filled; AppDelegate calls InitializeApp again
            // once Initialize returns.
            ApplicationService.Instance.InitializeApp();
        }
    }
}
