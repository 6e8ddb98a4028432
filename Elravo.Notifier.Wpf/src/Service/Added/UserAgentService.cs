// Written from its interface (IUserAgentService.Get, registered by the notifier's Setup): the user agent the app's
// web requests send.
using System;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// "Product/Version (OS description)", from the application information service.
    /// </summary>
    public class UserAgentService : IUserAgentService
    {
        public string Get()
        {
            var info = Mvx.Resolve<IApplicationInformationService>();
            return $"{info.GetProductName()?.Replace(' ', '_')}/{info.GetVersion()} ({Environment.OSVersion.VersionString})";
        }
    }
}
