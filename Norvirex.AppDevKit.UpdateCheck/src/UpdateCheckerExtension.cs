/*
 * Adds convenience overloads to UpdateChecker that fill in arguments the caller leaves out and
 * forward the rest unchanged. One kind supplies a new OSEnviroment describing the running machine
 * and passes the caller's proxy through as given. Another kind takes no proxy and supplies the
 * system default proxy from WebProxyCreater instead. Checks come in a tool variant and a file
 * variant, and the file variant accepts either a list of applications or a single one. The two
 * download helpers fetch a url through the default proxy. No state is kept, so each call builds
 * its own environment or proxy.
 */
namespace Norvirex.AppDevKit.UpdateCheck {
    using Norvirex.AppDevKit.UpdateCheck.Communication;
    using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
    using Norvirex.AppDevKit.UpdateCheck.Enviroment;
    using Norvirex.AppDevKit.UpdateCheck.Models;
    using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
    using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;

    public static class UpdateCheckerExtension
    {
        /// <summary>
        /// Supplies a fresh OSEnviroment, so the check uses the current locale and OS version;
        /// proxy is forwarded as given, even when null.
        /// </summary>
        public static Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, 
            IEnumerable<FirmwareInformation> firmwareInformationList, 
            IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null,
            InspectMode mode = InspectMode.CertificateCheck, CancellationToken? token = null, string userAgent = null)
        
            => self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, new OSEnviroment(), proxy, mode, token, userAgent);

        /// <summary>
        /// Builds a new default proxy on every call and forwards it with mode, token and userAgent.
        /// </summary>
        public static Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, 
            IEnumerable<FirmwareInformation> firmwareInformationList, 
            IEnumerable<ApplicationsInformation> applicationInformationList,
            InspectMode mode = InspectMode.CertificateCheck, CancellationToken? token = null, string userAgent = null)
            => self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, WebProxyCreater.CreateDefault(), mode, token, userAgent);

        /// <summary>
        /// File-variant counterpart of the tool overload: adds the current OSEnviroment and leaves
        /// proxy unchanged.
        /// </summary>
        public static Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self,
            IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null,
            InspectMode mode = InspectMode.CertificateCheck, CancellationToken? token = null, string userAgent = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, new OSEnviroment(), proxy, mode, token, userAgent);

        /// <summary>
        /// Uses the default proxy with the user's credentials when the caller supplies none.
        /// </summary>
        public static Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self,
            IEnumerable<ApplicationsInformation> applicationInformationList,
            InspectMode mode = InspectMode.CertificateCheck, CancellationToken? token = null, string userAgent = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, WebProxyCreater.CreateDefault(), mode ,token, userAgent);

        /// <summary>
        /// Single-application form: it returns one ApplicationsUpdateInformation rather than an
        /// UpdateCheckResult.
        /// </summary>
        public static Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self,
            ApplicationsInformation applicationInformation, IWebProxy proxy = null, 
            InspectMode mode = InspectMode.CertificateCheck, CancellationToken? token = null, string userAgent = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, new OSEnviroment(), proxy, mode, token, userAgent);

        /// <summary>
        /// Default-proxy counterpart of the single-application overload above.
        /// </summary>
        public static Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self,
            ApplicationsInformation applicationInformation, InspectMode mode = InspectMode.CertificateCheck,
            CancellationToken? token = null, string userAgent = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, WebProxyCreater.CreateDefault(), mode, token, userAgent);

        /// <summary>
        /// Fetches url through the default proxy; token and userAgent pass through unchanged.
        /// </summary>
        public static Task<Stream> DownloadFileAsync(this UpdateChecker self, string url, 
            CancellationToken? token = null, string userAgent = null)
            => self.DownloadFileAsync(url, WebProxyCreater.CreateDefault(), token, userAgent);

        /// <summary>
        /// Same download through the default proxy, but the result comes back as a byte array
        /// instead of a stream.
        /// </summary>
        public static Task<byte[]> DownloadFileAsyncByByteArray(this UpdateChecker self, string url,
            CancellationToken? token = null, string userAgent = null)
            => self.DownloadFileAsyncByByteArray(url, WebProxyCreater.CreateDefault(), token, userAgent);

    }
}
