/*
 * Unit tests for the UI core's view models, validators and helpers. Each test resets the
 * process-wide MvvmCross container through TestIoC and registers doubles or real services for what
 * the code under test resolves. It then drives one object and checks its output. Every test class
 * joins the "MvvmCross IoC" collection, so xUnit runs them one after another; the container,
 * ApplicationService.Instance and NavigationDataStore are shared by all of them. The scan
 * capability built by ScanSettingValidationTests.Capability is reused by WorkflowEditTests, and a
 * few tests use the Windows app's real services instead of doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using MvvmCross.Platform;
using Xunit;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The tests that use the process-wide MvvmCross container run one after another.</summary>
    [CollectionDefinition("MvvmCross IoC")]
    public class MvvmCrossIoCCollection
    {
    }

    /// <summary>
    /// View models talk to each other through the MvvmCross messenger that TestIoC.Reset hands
    /// back, not through direct references.
    /// </summary>
    [Collection("MvvmCross IoC")]
    public class MessengerTests
    {
        [Fact]
        public void ChangedSettingPartTellsTheDialogThroughTheMessengerAndAnUnchangedOneDoesNot()
        {
            // Reset comes first so that registrations and subscriptions from an earlier test in
            // the collection do not leak into this one.
            var messenger = TestIoC.Reset();
            TestIoC.RegisterDouble<IAdvancedScanOptionSettingDialogService>();
            var received = new List<UpdateAdvancedScanSettingViewModelMessage>();
            // The subscription lives only as long as its token, so the token is kept alive by
            // GC.KeepAlive at the end of the test.
            var token = messenger.Subscribe<UpdateAdvancedScanSettingViewModelMessage>(received.Add);
            var setting = new UIScanDisplaySetting { ShouldSingleScan = false };
            // The part gets no capability, the live setting (single scan off) and a separate
            // default setting.
            var part = new SingleScanViewModel(null, setting, new UIScanDisplaySetting());

            // The first assignment changes the value and posts one message; the second sets the
            // same value again, so Assert.Single proves an unchanged setting posts nothing.
            part.ShouldSet = true;
            part.ShouldSet = true;

            Assert.Single(received);
            Assert.Same(part, received[0].Sender);
            // The part writes through to the setting object it was given rather than to a copy.
            Assert.True(setting.ShouldSingleScan);
            GC.KeepAlive(token);
        }

        [Fact]
        public void SavedScanActionReachesTheScanPageWhichThenLetsTheUserLeaveWithoutAsking()
        {
            TestIoC.Reset();
            // Doubles for every service the scan-after page resolves while it initializes and
            // while it asks before leaving.
            TestIoC.RegisterDouble<IMessageDialogService>();
            TestIoC.RegisterDouble<IProgressDialogService>();
            TestIoC.RegisterDouble<IErrorMessageService>();
            TestIoC.RegisterDouble<IBitmapService>();
            TestIoC.RegisterDouble<IDisplayStringService>();
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<ICanContinueMessageDialogViewService>();
            // One scanned image in the shared store gives the page unsaved pages, which is what
            // makes leaving ask first.
            NavigationDataStore.GetInstance().ScanImageCollection = new List<ScanImage> { new ScanImage("page-1.jpg", 0) };
            var page = new ScanAfterViewModel(FrontEndServiceDouble.Create<INavigationService>());
            page.Init(null);
            // Unsaved pages: leaving asks, and the dialog double picks no button.
            Assert.False(ApplicationService.Instance.CanNavigateBack());

            // Only the token the page keeps holds its weak subscription.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Reporting the save action as finished sends the message that clears the page's
            // unsaved state.
            page.ScanActionViewModel.ActionFinished(FrontEndServiceDouble.Create<IScanActionDialogService>());

            Assert.True(ApplicationService.Instance.CanNavigateBack());
            // The back-navigation checks live on the process-wide ApplicationService, so they are
            // cleared before the next test runs.
            ApplicationService.Instance.CanNavigateBackFunctionList.Clear();
        }
    }

    [Collection("MvvmCross IoC")]
    public class ScanSettingValidationTests
    {
        /// <summary>
        /// Resets the container, registers the real localize and filtering services and a fixed
        /// region, then wraps a capability with gray and colour, 300 dpi and no duplex. Because it
        /// resets the container, a caller must register its own doubles after calling it.
        /// </summary>
        internal static UIScanCapability Capability()
        {
            TestIoC.Reset();
            Mvx.RegisterSingleton<ILocalizeService>(new LocalizeService());
            Mvx.RegisterSingleton<IScanSettingFilteringService>(new ScanSettingFilteringService());
            RDI.RegisterInstance<IGeoInfoService>(new FixedRegion());
            var scanCapability = ScanCapability.CreateBuilder()
                .AddScanColorTypes(ScanColorType.COLORTYPE_GRAY)
                .AddScanColorTypes(ScanColorType.COLORTYPE_COLOR)
                .AddResolutions(Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).Build())
                .SetDuplexSupport(false)
                .Build();
            return UIScanCapability.CreateUIScanCapability(scanCapability);
        }

        /// <summary>
        /// Only colour and duplex vary; resolution is 300 dpi, the document is A4, and the advanced
        /// and quality options are empty.
        /// </summary>
        private static ScanParam Param(ScanColorType color, Duplex duplex)
        {
            return ScanParam.CreateBuilder()
                .SetScanColorType(color)
                .SetDuplex(duplex)
                .SetResolution(Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).Build())
                .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.DocumentSizeA4).Build())
                .SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().Build())
                .SetScanImageQualityOption(ScanImageQualityOption.CreateBuilder().Build())
                .Build();
        }

        [Fact]
        public void SupportedUserSettingIsKept()
        {
            var capability = Capability();

            // The first argument is the user's setting and the second the default; colour is among
            // the capability's colours, so it is kept as given.
            var result = new ScanSettingValidator().Validate(
                Param(ScanColorType.COLORTYPE_COLOR, Duplex.SIMPLEX), Param(ScanColorType.COLORTYPE_GRAY, Duplex.SIMPLEX), capability);

            Assert.Equal(ScanColorType.COLORTYPE_COLOR, result.ScanColorType);
        }

        [Fact]
        public void UnsupportedColourFallsBackToTheDefaultAndDuplexToSimplex()
        {
            var capability = Capability();

            // Black-and-white is not offered, so the default's gray is used; the capability has no
            // duplex, so flip on long edge becomes simplex.
            var result = new ScanSettingValidator().Validate(
                Param(ScanColorType.COLORTYPE_BLACK_AND_WHITE, Duplex.FLIP_ON_LONG_EDGE), Param(ScanColorType.COLORTYPE_GRAY, Duplex.SIMPLEX), capability);

            Assert.Equal(ScanColorType.COLORTYPE_GRAY, result.ScanColorType);
            Assert.Equal(Duplex.SIMPLEX, result.Duplex);
        }

        /// <summary>
        /// Fixes the region code so that region-dependent defaults do not follow the machine the
        /// tests run on.
        /// </summary>
        private class FixedRegion : IGeoInfoService
        {
            public string GetGeoInfoISO2()
            {
                return "DE";
            }
        }
    }

    [Collection("MvvmCross IoC")]
    public class WorkflowEditTests
    {
        [Fact]
        public void ScanJobOfAWorkflowGivesBackItsScanParameters()
        {
            var setting = new UIScanSetting { ScanColorType = ScanColorType.COLORTYPE_GRAY, Duplex = Duplex.SIMPLEX };
            // Serializes a gray simplex setting into a job with a known uuid, so that reading it
            // back can be checked field by field.
            var job = setting.GetSerializedJob(DeviceInfoCapability.CreateBuilder().Build(), ScanSettingValidationTests.Capability(), "scan-job-uuid");

            var param = WorkflowJobHelper.CreateScanJobParam(job);

            Assert.Equal("scan-job-uuid", param.JobCommon.Uuid);
            Assert.Equal(ScanColorType.COLORTYPE_GRAY, param.ScanParam.ScanColorType);
        }

        [Fact]
        public void JobOfAnotherExecutorIsNoScanJob()
        {
            var job = new ScanSaveSetting().GetSerializedJob();

            // A save setting's job names a different executor, so the helper finds no scan job in
            // it and returns null.
            Assert.Null(WorkflowJobHelper.CreateScanJobParam(job));
        }
    }

    [Collection("MvvmCross IoC")]
    public class DeviceListTests
    {
        /// <summary>
        /// An IPv4 network device with the given address and node name NODE1; an empty address lets
        /// the node name be tested.
        /// </summary>
        private static DeviceInfoCapability Device(string ipAddress)
        {
            return DeviceInfoCapability.CreateBuilder()
                .SetModelName("Contoso MFC-100")
                .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.IPV4_NETWORK).SetIpAddress(ipAddress).SetNodeName("NODE1").Build())
                .Build();
        }

        [Fact]
        public void SupportedNetworkDeviceShowsItsAddressWithoutTheCompanyName()
        {
            // The leading word of the model name is dropped from the display name, and the IP
            // address is shown as the description.
            var row = new FoundDeviceInfoDisplayObject(Device("127.0.0.1"), isSelectedDevice: true, isSupportedDevice: true);

            Assert.Equal("MFC-100", row.DeviceName);
            Assert.Equal("127.0.0.1", row.DeviceDescription);
            Assert.True(row.IsSelectedDevice);
        }

        [Fact]
        public void DeviceWithoutAddressShowsItsNodeNameAndUnsupportedOneTheNotSupportedText()
        {
            TestIoC.Reset();
            // The Windows app's display strings (033), whose resource set holds each key the code reads.
            Mvx.RegisterSingleton<IDisplayStringService>(new Elravo.UI.Wpf.Services.DisplayStringService());

            // With no IP address, the description falls back to the node name.
            Assert.Equal("NODE1", new FoundDeviceInfoDisplayObject(Device(""), false, true).DeviceDescription);
            // An unsupported device shows the not-supported display string, which reads here as
            // the key itself, instead of its address.
            Assert.Equal("DEV_SELECT_DEVICE_NOTSUPPORTED", new FoundDeviceInfoDisplayObject(Device("127.0.0.1"), false, false).DeviceDescription);
        }

        [Fact]
        public void SupportLinkCarriesTheModelNameEscapedOnce()
        {
            TestIoC.Reset();
            TestIoC.RegisterDouble<ISettingStoreToXMLService>();
            // The leading word is dropped and the remaining space is percent-encoded once, giving
            // %20 rather than a doubly encoded %2520; both the device and prod2 query parameters
            // carry it.
            var device = DeviceInfoCapability.CreateBuilder().SetModelName("Contoso MFC-100 series").SetSerialNumber("S1").Build();

            var url = SupportSiteURLService.GetURL(device);

            Assert.Contains("&device=MFC-100%20series&", url);
            Assert.Contains("&prod2=MFC-100%20series&", url);
        }

        /// <summary>The device table for a model with half-letter print (neither front end registers one that has such a model).</summary>
        public class HalfLetterTable : System.Reflection.DispatchProxy
        {
            /// <summary>
            /// Every call on the proxied interface lands here; it answers true for
            /// ShouldShowHalfLetterPrint and false for any other member name.
            /// </summary>
            protected override object Invoke(System.Reflection.MethodInfo targetMethod, object[] args)
            {
                return targetMethod.Name == nameof(IDeviceTableService.ShouldShowHalfLetterPrint);
            }
        }

        [Fact]
        public void HalfLetterIsOfferedForPrintWhereTheDeviceTableAllowsIt()
        {
            TestIoC.Reset();
            // DispatchProxy.Create builds an IDeviceTableService whose calls all go through
            // HalfLetterTable.Invoke.
            Mvx.RegisterSingleton(System.Reflection.DispatchProxy.Create<IDeviceTableService, HalfLetterTable>());
            var device = DeviceInfoCapability.CreateBuilder().SetModelName("MFC-J1800DW").SetCategory(DeviceInfoCapability.Types.DeviceCategory.Mfp).Build();
            // The printer offers letter and invoice sizes, and the expected list keeps both in
            // that order.
            var capability = PrintCapability.CreateBuilder().AddMediaSizes(MediaSize.MEDIASIZE_NA_LETTER).AddMediaSizes(MediaSize.NaInvoice).BuildPartial();

            var sizes = new PrintSettingFilteringService().GetMediaSizeList(capability, device, FrontEndServiceDouble.Create<ILocalizeService>(), PrintSource.Document);

            Assert.Equal(new[] { MediaSize.MEDIASIZE_NA_LETTER, MediaSize.NaInvoice }, sizes);
        }
    }

    [Collection("MvvmCross IoC")]
    public class OptionDialogResetTests
    {
        [Fact]
        public void ResetInAnInchRegionRestoresTheDefaultRuledLineLengthsAndEdgeCutMargins()
        {
            TestIoC.Reset();
            TestIoC.RegisterDouble<IDisplayStringService>();
            Mvx.RegisterSingleton<ILocalizeService>(new LocalizeService());
            Mvx.RegisterSingleton<IScanSettingFilteringService>(new ScanSettingFilteringService());
            RDI.RegisterInstance<IGeoInfoService>(new UsRegion());
            // The same range (0 to 300, default 0) serves all four edge margins.
            var range = ScanCapability.Types.ParameterRange.CreateBuilder().SetMin(0).SetMax(300).SetDefault(0).Build();
            var edgeCut = ScanCapability.Types.EdgeCutDefault.CreateBuilder().SetTopMm(range).SetBottomMm(range).SetLeftMm(range).SetRightMm(range).SetIsReversedSignOfDevicePanel(false);
            var capability = UIScanDisplayCapability.CreateUIScanDisplayCapability(ScanCapability.CreateBuilder().SetEdgeCutDefault(edgeCut).Build(), null, false);
            // Stored defaults: ruled-line lengths in millimetres, edge-cut margins in thousandths of an inch.
            var defaults = new UIScanDisplaySetting { RuledLineRemovalMinLength = 50, RuledLineRemovalDashLength = 3, EdgeCutRectLeft = 100 };
            // The current setting measures its edge rectangle in inches, matching the US region
            // registered above.
            var current = new UIScanDisplaySetting { EdgeCutRect = EdgeRectSize.CreateBuilder().SetUnit(EdgeRectSize.Types.Unit.Inch).Build() };

            // Reset copies the defaults into the current setting; the edge-cut part also needs the
            // capability for its ranges.
            new RuledLineRemovalSettingViewModel(null, current, defaults).Reset();
            new EdgeCutSettingViewModel(capability, current, defaults).Reset();

            // Ruled-line lengths come back unchanged at 50 and 3, whatever the region's unit.
            Assert.Equal(50u, current.RuledLineRemovalMinLength);
            Assert.Equal(3f, current.RuledLineRemovalDashLength);
            // Precision 3 compares after rounding to three decimals, so the inch-based margin is
            // checked as 100 within float rounding.
            Assert.Equal(100f, current.EdgeCutRectLeft, 3);
        }

        private class UsRegion : IGeoInfoService
        {
            public string GetGeoInfoISO2()
            {
                return "US";
            }
        }
    }

    [Collection("MvvmCross IoC")]
    public class CopyScaleSettingTests
    {
        [Fact]
        public void ResetFromRatioModeToAPresetSettingKeepsThatSettingsPreset()
        {
            TestIoC.Reset();
            Mvx.RegisterSingleton<IDisplayStringService>(new Elravo.UI.Wpf.Services.DisplayStringService());
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<ILocalizeService>();
            var presets = new List<CopyPaperSizeScale> { CopyPaperSizeScale.COPYPAPERSIZESCALE_A4R_A3, CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4R };
            // Apart from the enlarge-reduce default and the two presets, every capability argument
            // is null.
            var capability = new UICopyCapability(null, null, null, CopyEnlargeReduceCapability.DefaultInstance, presets, null, null, null, null, null, null, null, null, null);
            var part = new CopyScaleSettingPartViewModel();
            // The part starts in ratio mode at 100 percent, with the A4R to A3 preset remembered.
            part.Initialize(capability, new UICopySetting { UICopyEnlargeReduce = new UICopyEnlargeReduce(CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO, 100, false, CopyPaperSizeScale.COPYPAPERSIZESCALE_A4R_A3) });
            var newSetting = new UICopySetting { UICopyEnlargeReduce = new UICopyEnlargeReduce(CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE, 100, false, CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4R) };

            // Resetting to a setting in paper-size-scale mode takes that setting's A3 to A4R
            // preset, not the one remembered from ratio mode; both the setting and the selected
            // item show it.
            part.Reset(newSetting);

            Assert.Equal(CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4R, newSetting.UICopyEnlargeReduce.PaperSizeScale);
            Assert.Equal(CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4R, part.SelectedPaperSizeScale.PaperSizeScale);
        }

        [Fact]
        public void MonoBackgroundRemovalCanBeChosenInMonoModeAndNotInColourMode()
        {
            TestIoC.Reset();
            TestIoC.RegisterDouble<IDisplayStringService>();
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<IDisplayIconService>();
            TestIoC.RegisterDouble<ILocalizeService>();
            // The front end's filtering lists the mono background removal among the copy settings.
            var filtering = AppStartTests.StartupDouble.Create<ISettingTypeFilteringService>();
            // Filtering answers with only the mono background removal, so the panel holds exactly
            // one item.
            AppStartTests.StartupDouble.Of(filtering).Answers[nameof(ISettingTypeFilteringService.Filtering)] = args => new[] { SettingType.CopyRemoveBackgroundMono };
            Mvx.RegisterSingleton(filtering);
            var levels = new List<CopyRemoveBackgroundMono> { CopyRemoveBackgroundMono.Off, CopyRemoveBackgroundMono.Auto };
            // Only the mono background-removal levels are offered; every other capability argument
            // is null.
            var capability = new UICopyCapability(null, null, null, null, null, null, null, null, null, null, null, null, levels, null);
            var panel = new CopyParametersPanelViewModel();

            // The same capability is used both times; the setting's colour mode alone decides
            // whether the item can be chosen.
            panel.Initialize(capability, new UICopySetting { ColorMode = CopyColorMode.COLORMODE_MONO }, null);
            Assert.True(Assert.Single(panel.SettingDisplayObjectCollection).IsEnabled);

            panel.Initialize(capability, new UICopySetting { ColorMode = CopyColorMode.COLORMODE_COLOR }, null);
            Assert.False(Assert.Single(panel.SettingDisplayObjectCollection).IsEnabled);
        }

        [Fact]
        public void CopyPanelListsTheDensityThatTheFrontEndsFilteringOffers()
        {
            TestIoC.Reset();
            TestIoC.RegisterDouble<IDisplayStringService>();
            TestIoC.RegisterDouble<IDisplayNameService>();
            TestIoC.RegisterDouble<IDisplayIconService>();
            TestIoC.RegisterDouble<ILocalizeService>();
            // The Windows app's real filtering service is registered as a type, so the panel
            // resolves a new instance built by the container.
            Mvx.RegisterType<ISettingTypeFilteringService, Elravo.UI.Wpf.Services.SettingTypeFilteringService>();
            var levels = new List<CopySelection5> { CopySelection5.SELECTION5_LOWER, CopySelection5.SELECTION5_NORMAL };
            // Only density levels are offered, so the real filtering leaves a single density item.
            var capability = new UICopyCapability(null, null, null, null, null, levels, null, null, null, null, null, null, null, null);
            var panel = new CopyParametersPanelViewModel();

            panel.Initialize(capability, new UICopySetting(), null);

            var density = Assert.Single(panel.SettingDisplayObjectCollection);
            // The item's parameters are cast back from object, and they must match the offered
            // levels in the same order.
            Assert.Equal(levels, density.SettingParameterDisplayObjectCollection.Select(p => (CopySelection5)p.Parameter));
        }
    }
}
