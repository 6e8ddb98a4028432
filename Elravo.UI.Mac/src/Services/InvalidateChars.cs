/*
 * Exposes the invalid file name characters from NameValidationService through an explicit
 * interface property, building a new list on each read.
 */
using System.Collections.Generic;
using Elravo.Libraries.Common.Util;

namespace Elravo.UI.Mac.Services;

public class InvalidateChars : IInvalidateChars
{
    List<string> IInvalidateChars.InvalidateChars
    {
        get
        {
            return NameValidationService.GetInvalidChars();
        }
    }
}
