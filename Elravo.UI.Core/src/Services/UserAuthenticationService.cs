using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Device;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Manage the logged user or guest?
    /// </summary>
    public partial class UserAuthenticationService
    {
        /// <summary>
        /// Created lazily on first read of Instance; there is no locking, so two threads reading it
        /// first at once could each build an instance.
        /// </summary>
        private static UserAuthenticationService instance;

        /// <summary>
        /// Check whether service is enable?
        /// </summary>
        public bool IsServiceVisivle { get; set; }

        /// <summary>
        /// Checek whether application enroll B plus?
        /// 1.sign in & login
        /// </summary>
        public bool IsEnrollBPlus { get; set; }

        /// <summary>
        /// Checek whether application logged?
        /// 1.login
        /// </summary>
        public bool IsLoggedIn { get; set; }

        /// <summary>
        /// capabilities
        /// </summary>
        public Common.Descriptor.Device.BolServiceCapability BolServiceCapability { get; set; }

        /// <summary>
        /// Whether capability API has been accessed
        /// </summary>
        public bool IsBolServiceCapabilityAccessed { get; set; }

        /// <summary>
        /// Application open service list
        /// </summary>
        public List<string> ServiceList { get; set; } = new List<string>();

        /// <summary>
        /// UserAuthenticationService
        /// </summary>
        private UserAuthenticationService()
        {
        }

        /// <summary>
        /// Get instance of the UserAuthentication
        /// </summary>
        public static UserAuthenticationService Instance
        {
            get
            {
                // Keeps the first instance so every caller shares the same flags, capability and
                // service list for the whole app run.
                instance = instance ?? new UserAuthenticationService();
                return instance;
            }
        }
    }
}
