// Written from its callers (TopViewModel.cs): the sign-in state of the current device's user authentication (its
// secure function lock, "Esf"), read from the user credentials that the device context holds.
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services
{
    public class DeviceAuthorization
    {
        private static readonly DeviceAuthorization instance = new DeviceAuthorization(false);

        private DeviceAuthorization(bool strict)
        {
            this.Esf = new EsfState(strict);
            if (!strict)
            {
                this.Strict = new DeviceAuthorization(true);
            }
        }

        public static DeviceAuthorization GetInstance() => instance;

        /// <summary>
        /// The state of the device's user authentication.
        /// </summary>
        public EsfState Esf { get; }

        /// <summary>
        /// The same state where only the credentials stored for the device count, not those entered for one job.
        /// </summary>
        public DeviceAuthorization Strict { get; }

        public class EsfState
        {
            private readonly bool strict;

            internal EsfState(bool strict)
            {
                this.strict = strict;
            }

            /// <summary>
            /// The current device authenticates its users and credentials for it are held.
            /// </summary>
            public bool Esf_IsValid => this.Required && this.HasCredentials;

            /// <summary>
            /// The current device authenticates its users and no credentials for it are held.
            /// </summary>
            public bool Esf_IsInvalid => this.Required && !this.HasCredentials;

            private bool Required => ApplicationService.Instance.DeviceManager.CurrentDevice?.ScanCapability?.UserAuthenticationSupport == true;

            private bool HasCredentials
            {
                get
                {
                    var context = ApplicationService.Instance.DeviceManager.CurrentDevice;
                    return HasUser(context?.UserAuthenticationInfo?.UserName)
                        || (!this.strict && HasUser(context?.TemporaryUserAuthenticationInfo?.UserName));
                }
            }

            private static bool HasUser(string userName) => !string.IsNullOrEmpty(userName);
        }
    }

    /// <summary>
    /// The keys of the error messages the home screen shows when it ends a job.
    /// </summary>
    public static class CommonErrorDialogMessages
    {
        /// <summary>
        /// The device's user authentication is set up on the device (static), so the job cannot sign in from here.
        /// </summary>
        public const string STATIC_AUTH_FROM_HPP = "STATIC_AUTH_FROM_HPP";
    }

    /// <summary>
    /// Registered by a front end that runs the app for a guest, who has no account: the home screen then leaves out the
    /// account services.
    /// </summary>
    public interface IGuestUserManager
    {
    }

    /// <summary>
    /// Builds the buttons of the home screen.
    /// </summary>
    public interface IHomeMenuService
    {
        System.Threading.Tasks.Task<System.Collections.Generic.IList<DisplayObjects.IHomeButtonDisplayObject>> CreateHomeButtonListAsync();
    }

    /// <summary>
    /// Whether the app works offline: this computer has no network, so jobs run locally.
    /// </summary>
    public class OfflineManager
    {
        public static OfflineManager Instance { get; } = new OfflineManager();

        public bool IsOfflineMode => !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }

    public static class ApplicationServiceExtensions
    {
        extension(ApplicationService service)
        {
            public OfflineManager OfflineManager => OfflineManager.Instance;
        }
    }
}
