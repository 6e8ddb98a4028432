/*
 * Checks file names against the characters the platform forbids in file names plus a colon, and
 * callers can add more. GetInvalidChars lists the platform set plus the colon as strings for other
 * users. ValidateFileName reports empty or invalid names.
 */
using System.Linq;
using System.IO;
using System.Collections.Generic;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services;

public class NameValidationService : INameValidationService
{
    private static readonly char[] specifiedInvalidChars = { ':' };

    public static List<string> GetInvalidChars()
    {
        List<string> inValidChars = new List<string>();

        foreach (char c in Path.GetInvalidFileNameChars())
        {
            inValidChars.Add(c.ToString());
        }

        foreach (char c in specifiedInvalidChars)
        {
            inValidChars.Add(c.ToString());
        }

        return inValidChars;
    }

    public FileNameError ValidateFileName(string name, System.Func<char[]> additionalInvalidChars = null, bool shouldConvertMacro = false)
    {
        // Both null and "" count as empty.
        if (string.IsNullOrEmpty(name))
        {
            return FileNameError.EmptyFileName;
        }

        var invalidChars = new List<char>();
        invalidChars.AddRange(Path.GetInvalidFileNameChars());

        if (additionalInvalidChars != null)
        {
            invalidChars.AddRange(additionalInvalidChars());
        }

        // A name is invalid if any single listed character appears; for example, "a/b" fails on
        // the slash. Distinct only removes repeated entries from the list.
        if (name.IndexOfAny(invalidChars.Distinct().ToArray()) >= 0)
        {
            return FileNameError.InvalidFileName;
        }

        // The colon is checked separately, so "a:b" is rejected even when the caller adds no
        // characters.
        if (name.IndexOfAny(specifiedInvalidChars) >= 0)
        {
            return FileNameError.InvalidFileName;
        }

        return FileNameError.None;
    }
}
