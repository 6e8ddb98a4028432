// Test helper for the scan tests: the stand-in scanner core's feeder (stubs/ScanCore), the host's colour profile and the licence
// that the first scan service of a process meets.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.BaseFunc;
using Xunit;

namespace Norvirex.Tests.Shared
{
    internal static class ScanCoreStandIn
    {
        private static bool licenceMet;

        /// <summary>The stand-in core reads its setting from the process's own environment.</summary>
        [DllImport("libc", EntryPoint = "setenv")]
        private static extern int SetNativeEnvironmentVariable(string name, string value, int overwrite);

        /// <summary>The scan setting the app starts with (015 DefaultSettingService) at the given resolution.</summary>
        public static ScanParam AppScanSetting(ScanColorType color, int dpi = 100) => ScanParam.CreateBuilder()
            .SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetAutoSizeDetection(false).SetAutoDeskew(false).SetAutoDiscardBlank(false)
                .SetScanDoubleFeedDetection(ScanAdvancedOption.Types.ScanDoubleFeedDetection.Hardware))
            .SetScanImageQualityOption(ScanImageQualityOption.CreateBuilder())
            .SetResolution(Resolution.CreateBuilder().SetXdpi(dpi).SetYdpi(dpi))
            .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.ISO_A4))
            .SetScanPages(0)
            .SetDuplex(Duplex.SIMPLEX)
            .SetScanColorType(color)
            .SetScanPaperSource(ScanPaperSource.PAPERSOURCE_AUTO)
            .SetTimeOut(60000)
            .Build();

        /// <summary>
        /// Puts <paramref name="pagesInFeeder"/> pages in the stand-in core's feeder and the host's sRGB profile where the page
        /// save reads it (the Windows colour folder; here a path under the working folder). The first scan service of a process
        /// loads the imaging library's licence, which is not there: that first provider fails as the program meets it, and the
        /// scans begin behind it. A push scan finds <paramref name="panelFileType"/> chosen on the device's panel.
        /// </summary>
        public static void Prepare(DeviceInfoCapability device, int pagesInFeeder, Norvirex.AppDevKit.Scan.FILETYPE? panelFileType = null)
        {
            SetNativeEnvironmentVariable("SCANCORE_STANDIN_PAGES", pagesInFeeder.ToString(), 1);
            SetNativeEnvironmentVariable("SCANCORE_STANDIN_PANEL_FILETYPE", panelFileType.HasValue ? ((int)panelFileType).ToString() : string.Empty, 1);
            File.Copy("sRGB Color Space Profile.icm", Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), @"spool\drivers\color\sRGB Color Space Profile.icm"), true);
            if (!licenceMet)
            {
                licenceMet = true;
                Assert.IsType<FileNotFoundException>(new ScanProvider(device).GetLastErrorInfo().Exception.InnerException);
            }
        }
    }
}
