namespace Norvirex.AppDevKit.DataControl
{
    /// <summary>
    /// The credential class, providing username/password pair for the target device
    /// </summary>
    public class DataControlCredential
    {
        /// <summary>
        /// Gets or sets a username.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets a password.
        /// </summary>
        public string Password { get; set; }


        /// <summary>
        /// Create a new credential instance.
        /// </summary>
        /// <param name="userName">The username.</param>
        /// <param name="password">The password.</param>
        public DataControlCredential(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }

        /// <summary>
        /// Copy constructor used by DataControlService.Credential, so later changes to the caller's
        /// object do not reach the stored credential.
        /// </summary>
        internal DataControlCredential(DataControlCredential copyBase)
        {
            // Copies the string references only; a null copyBase throws NullReferenceException
            // here.
            this.UserName = copyBase.UserName;
            this.Password = copyBase.Password;
        }
    }
}
