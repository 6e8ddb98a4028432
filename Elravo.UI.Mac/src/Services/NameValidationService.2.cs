/*
 * Checks file names against the platform's invalid file-name characters plus a colon, which this
 * service also forbids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    public class NameValidationService : INameValidationService
    {
        static readonly char[] specifiedInvalidChars = new char[] { ':' };

        /// <summary>
        /// Returns each forbidden character as a one-character string, platform characters first
        /// and the colon last.
        /// </summary>
        public static List<string> GetInvalidChars()
        {
            var invalidChars = new List<string>();
            foreach (var invalidChar in System.IO.Path.GetInvalidFileNameChars())
            {
                invalidChars.Add(invalidChar.ToString());
            }
            foreach (var invalidChar in specifiedInvalidChars)
            {
                invalidChars.Add(invalidChar.ToString());
            }
            return invalidChars;
        }

        /// <summary>
        /// Checks run in order: null or empty gives IsEmpty, then any platform-invalid character or
        /// a colon gives HasInvalidChars. For example, "a:b" fails at the colon check and "report"
        /// returns None.
        /// </summary>
        public FileNameError ValidateFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return FileNameError.IsEmpty;
            }

            var invalidChars = Path.GetInvalidFileNameChars();
            if (name.IndexOfAny(invalidChars) >= 0)
            {
                return FileNameError.HasInvalidChars;
            }

            if (name.IndexOfAny(specifiedInvalidChars) >= 0)
            {
                return FileNameError.HasInvalidChars;
            }

            return FileNameError.None;
        }
    }
}
