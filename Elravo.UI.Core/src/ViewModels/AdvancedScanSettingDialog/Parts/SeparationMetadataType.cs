using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Email;
using Elravo.Common.Descriptor.Workflow;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// セパレート設定インターフェース
    /// </summary>
    public enum SeparationMetadataType
    {
        /// <summary>
        /// バーコード（文字列）
        /// </summary>
        Barcode = 0,

        /// <summary>
        /// Zonal OCR（文字列）
        /// </summary>
        ZonalOCR
    }
}
