/*
 * Gets a remote setup file path per model name and opens it, with an optional page name.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IOpenRemoteSetupService
    {
        string GetRemoteSetupFilePath(string modelName);
        void OpenRemoteSetup(string path, string modelName, string pageName = null);
    }
}
