/*
 * Holds one installed application's ID and version string, both read-only once the constructor has
 * set them.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Models.Applications
{
    public class ApplicationVersion
    {
        #region Properties

        /// <summary>
        /// ID of application.
        /// </summary>
        public string ApplicationID {get;}

        /// <summary>
        /// Version of application.
        /// </summary>
        public string Version { get; }

        #endregion

        #region Init

        /// <summary>
        /// Values are stored exactly as given, without checks, so null or empty strings pass
        /// through.
        /// </summary>
        public ApplicationVersion(string applicationID, string applicationVersion)
        {
            this.ApplicationID = applicationID;
            this.Version = applicationVersion;
        }

        #endregion
    }
}
