/*
 * Sets up the local save action on the shared file action settings base, with empty finish and
 * reset hooks.
 */
using System.Collections.Generic;

using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
  /// <summary>
  /// Local save needs no sign-in, so OK is enabled from construction and nothing here ever clears
  /// it.
  /// </summary>
  public class SaveActionSettingViewModel : FileActionSettingViewModelBase
  {
    /// <summary>
    /// Scan mode falls back to Workflow when the caller omits it.
    /// </summary>
    public SaveActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting, ScanMode scanMode = ScanMode.Workflow)
      : base(settingContainer, dispFileTypes, metaDataSetting, scanMode)
    {
      CanOk = true;
    }

    /// <summary>
    /// Takes its file settings from an existing file save view model instead of separate file types
    /// and metadata.
    /// </summary>
    public SaveActionSettingViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel)
      : base(settingContainer, fileSaveSettingViewModel)
    {
      CanOk = true;
    }

    /// <summary>
    /// Empty, like the reset hook below, since this class keeps no fields of its own.
    /// </summary>
    protected override void FinishSettingProcess()
    {
    }

    protected override void SetToDefaultAdditionalProcess()
    {
    }
  }
}
