// Written from its callers (PrintPreviewViewModel creates it beside the preview, on the same provider and image container).
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The print settings panel of the print preview screen.</summary>
    public class PrintSettingsViewModel : MvxViewModel
    {
        public PrintProvider Provider { get; private set; }

        public DeviceInfoCapability DeviceInfo { get; private set; }

        public PrintPreviewImageContainer PrintPreviewImageContainer { get; private set; }

        public PrintSettingsViewModel(PrintProvider provider, DeviceInfoCapability deviceInfo, PrintPreviewImageContainer printPreviewImageContainer)
        {
            this.Provider = provider;
            this.DeviceInfo = deviceInfo;
            this.PrintPreviewImageContainer = printPreviewImageContainer;
        }
    }
}
