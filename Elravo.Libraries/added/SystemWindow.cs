// Missing class: the owner window (its native handle) that MicrosoftGraphsServiceWrapperBase.Signin hands to MSAL as the
// parent of its sign-in window.
using System;
using Microsoft.Identity.Client;

namespace Elravo.Libraries.WinDesktop.Cloud
{
    internal sealed class SystemWindow
    {
        public SystemWindow(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    internal static class AcquireTokenSilentParameterBuilderExtension
    {
        /// <summary>
        /// A silent request shows no window, so it has no parent window to take: MSAL's silent builder has no such
        /// option, and the request goes on unchanged.
        /// </summary>
        public static AcquireTokenSilentParameterBuilder WithParentActivityOrWindow(this AcquireTokenSilentParameterBuilder builder, SystemWindow parent)
        {
            return builder;
        }
    }
}
