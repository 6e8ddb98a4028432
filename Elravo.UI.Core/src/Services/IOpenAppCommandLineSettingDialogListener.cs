/*
 * Callbacks from a command line setting dialog, giving back the ExternalAppInfo with its command
 * line, or a cancel.
 */
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services
{
    public interface IOpenAppCommandLineSettingDialogListener
    {
        void CommandLineSettingFinished(IOpenAppCommandLineSettingDialogService service, ExternalAppInfo externalAppInfo, string commandLine);
        void CommandLineSettingCanceled(IOpenAppCommandLineSettingDialogService service);
    }
}
