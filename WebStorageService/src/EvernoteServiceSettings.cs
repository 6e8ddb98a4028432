using System;

namespace WebStorageService
{
    public partial class EvernoteService
    {
        /// <summary>
        /// Base address of the Evernote server (UserStore, sign-in, thumbnails); the ELRAVO_EVERNOTE_SERVER
        /// environment variable or this setting points it elsewhere. The NoteStore address comes from the server.
        /// </summary>
        internal static string ServerAddress { get; set; } = Environment.GetEnvironmentVariable("ELRAVO_EVERNOTE_SERVER") ?? "https://www.evernote.com";

        /// <summary>
        /// Evernote times are milliseconds since the Unix epoch; a value past DateTime's range gives DateTime.MaxValue.
        /// </summary>
        internal static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
        {
            double seconds = unixTimeStamp / 1000.0;
            if (seconds >= MaxUnixSeconds)
            {
                return DateTime.MaxValue;
            }
            return UnixEpoch.AddSeconds(seconds);
        }
    }
}
