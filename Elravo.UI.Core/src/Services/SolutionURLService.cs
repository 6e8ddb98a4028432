/*
 * Builds the address of a device diagnosis page. Region, language, model name, an OS code and a
 * status code are formatted into one query string, which is escaped, put after the redirect path
 * and passed to WebTrackingURLService to add tracking data from the device info.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public class SolutionURLService
    {
        private ILocalizeService localizeService;
        private IEnvironmentService environmentService;
        private static readonly string urlFormat = "http://update.vendor.example/device/redirect.aspx?{0}";

        //redirecttype={redirecttype}&country={country}&lang={lang}&device={device}&os={os}&status={status} 
        private static readonly string parameterFormat = "redirecttype={0}&country={1}&lang={2}&device={3}&os={4}&status={5}";
        private static readonly string windowsPrefix = "W";
        private static readonly string macPrefix = "M";
        private static readonly string windowsServerSuffix = "_Server";

        /// <summary>
        /// Holds only x86 and x64, so on Windows platforms any other architecture makes the lookup
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ArchitectureType, string> architectureSuffixDic = new Dictionary<ArchitectureType, string>
        {
            {ArchitectureType.x86,""},
            {ArchitectureType.x64, "_x64"}
        };

        public SolutionURLService(
            ILocalizeService localizeService,
            IEnvironmentService environmentService)
        {
            this.localizeService = localizeService;
            this.environmentService = environmentService;
        }

        public string GetDiagnosisURL(string modelNameWithoutCompanyName, string statusCode, DeviceInfoCapability deviceInfo)
        {
            var parameters = string.Format(parameterFormat,
                4,
                localizeService.GetCurrentRegion(),
                localizeService.GetCurrentLanguage(),
                modelNameWithoutCompanyName,
                CreateOSCode(),
                statusCode);

            // Escaping percent-encodes characters such as spaces in the model name but keeps & and
            // = so the query pairs stay separable.
            string url = string.Format(urlFormat, Uri.EscapeUriString(parameters));
            return WebTrackingURLService.AddWebTrackingInfo(url, WebTrackingURLService.Prod2Key, WebTrackingURLService.SerialKey, deviceInfo);
        }

        /// <summary>
        /// Joins a prefix, a major_minor version and suffixes: Windows 10.0 on x64 gives
        /// "W10_0_x64", Windows Server 6.3 on x86 gives "W6_3_Server", and Mac 10.15 gives
        /// "M10_15".
        /// </summary>
        private string CreateOSCode()
        {
            var type = environmentService.GetPlatformType();
            var archType = environmentService.GetArchitectureType();
            var version = environmentService.GetPlatformMajorVersion() + "_" + environmentService.GetPlatformMinorVersion();
            string osCode = null;

            switch (type)
            {
                case PlatformType.Windows:
                    osCode = windowsPrefix + version + architectureSuffixDic[archType];
                    break;
                case PlatformType.WindowsServer:
                    osCode = windowsPrefix + version + windowsServerSuffix + architectureSuffixDic[archType];
                    break;
                case PlatformType.Mac:
                    osCode = macPrefix + version;
                    break;
            }
            return osCode;
        }
        
    }
}
