/*
 * Supplies the invalid name characters by delegating to NameValidationService on every access.
 */
using Elravo.Libraries.Common.Util;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    public class InvalidateChars : IInvalidateChars
    {
        List<string> IInvalidateChars.InvalidateChars => NameValidationService.GetInvalidChars();
    }
}
