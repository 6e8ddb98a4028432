/*
 * Checks a file name, using a delegate for extra invalid characters, and returns a FileNameError.
 */
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.Services
{
	public interface INameValidationService
	{
		FileNameError ValidateFileName(string name, Func<char[]> func, bool shouldConvertMacro = false);
	}
}
