/*
 * Runs programs, opens folders in the file browser, or opens files with their default apps, and
 * each call returns a bool.
 */
using System;

namespace Elravo.Libraries.Common.Util
{
    public interface IExternalApplicationService
    {
        bool Execute(String filePath, String arguments);
        bool OpenFiler(String directoryPath);
        bool ExecuteBySystemDefaultApp(String filePath);
    }
}
