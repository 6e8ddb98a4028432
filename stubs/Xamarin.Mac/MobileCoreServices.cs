// Stands in for Xamarin.Mac's MobileCoreServices (uniform type identifiers) and CoreServices (Launch Services): the type names; no application registry here.
using System;
using Foundation;

namespace MobileCoreServices
{
    /// <summary>
    /// The OAuth sign-in of AuthStateController is exercised end to end, with the test playing the
    /// user's browser. SignIn starts the authorization, reads the URL the program opened through
    /// FakeBrowser, and hands it to each test's lambda, which requests it against a local
    /// OAuthServer. SignIn then waits for the AuthorizeCompleted event. The tests cover a
    /// successful code exchange, reuse of one controller, a stray redirect, refusals and OAuth 1
    /// info. Parallel runs are turned off because FakeBrowser changes PATH for the whole process.
    /// </summary>
    public static class UTType
    {
        public static readonly NSString JPEG = new NSString("public.jpeg");
        public static readonly NSString PNG = new NSString("public.png");
        public static readonly NSString BMP = new NSString("com.microsoft.bmp");
        public static readonly NSString TIFF = new NSString("public.tiff");
        public static readonly NSString PDF = new NSString("com.adobe.pdf");
        public static readonly NSString Image = new NSString("public.image");
        public static readonly NSString Folder = new NSString("public.folder");
    }
}

namespace CoreServices
{
    [Flags]
    public enum LSRoles : uint
    {
        None = 1,
        Viewer = 2,
        Editor = 4,
        Shell = 8,
        All = 0xffffffff,
    }

    public static class LaunchServices
    {
        /// <summary>No applications are registered here.</summary>
        public static NSUrl[] GetApplicationUrlsForUrl(NSUrl url, LSRoles roles = LSRoles.All) => new NSUrl[0];
        /// <summary>
        /// This stub gives null for every URL, while Launch Services returns the registered default
        /// application's URL.
        /// </summary>
        public static NSUrl GetDefaultApplicationUrlForUrl(NSUrl url, LSRoles roles = LSRoles.All) => null;
    }
}
