/*
 * Opens a file through the shared workspace and returns the workspace's success flag.
 */
using AppKit;

namespace Elravo.UI.Mac.Services
{
    public class ProcessService : Core.Services.IProcessService
    {
        public bool Start(string filePath, string arguments)
        {
            // The second parameter of OpenFile is the name of the application to open the file
            // with, so arguments is passed in that role.
            return NSWorkspace.SharedWorkspace.OpenFile(filePath, arguments);
        }
    }
}
