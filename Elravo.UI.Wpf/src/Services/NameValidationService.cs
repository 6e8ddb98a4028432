/*
 * Checks a file name for emptiness and forbidden characters and reports the first problem found as
 * a FileNameError.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class NameValidationService : INameValidationService
    {
        public FileNameError ValidateFileName(string name, System.Func<char[]> additionalInvalidChars = null, bool shouldConvertMacro = false)
        {
            // A null name throws NullReferenceException here. A whitespace-only name passes both
            // checks.
            if (name.Length == 0)
            {
                return FileNameError.EMPTY;
            }

            var invalidChars = new List<char>();
            invalidChars.AddRange(Path.GetInvalidFileNameChars());
            if(additionalInvalidChars != null)
            {
                invalidChars.AddRange(additionalInvalidChars());
            }

            // Matches any character from the system's invalid file-name set or the caller's extra
            // set. For example, a/b fails because the slash is in the system set.
            if (name.IndexOfAny(invalidChars.Distinct().ToArray<char>()) >= 0)
            {
                return FileNameError.INCLUDES_INVALID_CHARS;
            }

            return FileNameError.None;
        }
    }
}
