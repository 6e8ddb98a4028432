namespace Norvirex.AppDevKit.Scan
{
    internal static class Constants
    {
        /// <summary>
        /// Fixed native buffer lengths are kept here and must match the native library.
        /// </summary>
        public const int MAX_LENGTH_DEVIVE_NAME = 128;  // The maximum length of device name
        public const int RESOLUTIONMAXNUM = 11;
        public const int MAX_LENGTH_COMMUNITYNAME = 256;// The maximum length of community name
        public const int MAXLEN_USER_NAME = 64;         // The maximum length of users name
        /// <summary>
        /// This is the byte size of the user name buffer, and one more byte is reserved for the
        /// terminator.
        /// </summary>
        public const int MAXSIZE_USER_NAME = 512;       // The maximum length of users name
        /// <summary>
        /// The password buffer is this size plus one byte for the terminator.
        /// </summary>
        public const int MAX_USER_PASSWORD = 32;        // The maximum length of password
        public const int MAXLEN_FIXED_USER_NAME = 16;   // The maximum length of fixed users name
    }
}
