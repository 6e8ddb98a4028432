/*
 * Base class for view models that edit one file action's settings around a
 * FileSaveSettingViewModel. The first constructor stores the scan mode, copies the passed
 * container into a mode-specific container and builds a new FileSaveSettingViewModel over that
 * copy. The second constructor reuses both objects it is given. SetToDefault resets the container
 * and the file-save UI, then runs the subclass hook, while FinishSetting only runs its subclass
 * hook. CanOk tells listeners, through both a property change and the CanOkChanged event, whether
 * the dialog may be confirmed.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using Common = Elravo.Common;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    public abstract class FileActionSettingViewModelBase : MvxViewModel
    {
        private FileActionSettingContainer settingContainer;

        private bool canOk;
        public event Action CanOkChanged;

        /// <summary>
        /// This is read from FileSaveSettingViewModel, not from the private field. In the first
        /// constructor the two are the same object.
        /// </summary>
        public FileActionSettingContainer SettingContainer { get { return FileSaveSettingViewModel.FileActionSettingContainer; } }
        public virtual double Width { get { return 450; } }
        public bool CanOk
        {
            get { return canOk; }
            // Every assignment notifies both the binding and CanOkChanged, even when the value
            // does not change.
            protected set { canOk = value; RaisePropertyChanged(() => CanOk); CanOkChanged?.Invoke(); }
        }

        private Elravo.UI.Core.Services.ScanMode _scanMode = Elravo.UI.Core.Services.ScanMode.Workflow;


        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }
        public void SetAdditionalInvalidCharsForFileName(Func<char[]> func)
        {
            // Only the delegate is stored on the file-save view model; this class never calls it.
            this.FileSaveSettingViewModel.AddtionalInvalidCharsForFileName = func;
        }

        public void ResetAdditionalInvalidCharsForFileName()
        {
            this.FileSaveSettingViewModel.AddtionalInvalidCharsForFileName = null;
        }

        public FileActionSettingViewModelBase(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting, Elravo.UI.Core.Services.ScanMode scanMode = Elravo.UI.Core.Services.ScanMode.Workflow)
        {
            // The scan mode must be stored before CreateSettingContainer runs, because its switch
            // reads _scanMode.
            _scanMode = scanMode;
            this.settingContainer = CreateSettingContainer(settingContainer);
           
            this.FileSaveSettingViewModel = new FileSaveSettingViewModel(this.settingContainer, dispFileTypes, false, metaDataSetting, scanMode);
        }

        public FileActionSettingViewModelBase(FileActionSettingContainer settingContainer,FileSaveSettingViewModel fileSaveSettingViewModel)
        {
            // This path keeps _scanMode at Workflow and uses the given container as is, without
            // making a mode-specific copy.
            this.settingContainer = settingContainer;
            this.FileSaveSettingViewModel = fileSaveSettingViewModel;
        }

        public void SetToDefault(ScanMode scanMode)
        {
            SetToDefaultMainProcess(scanMode);
            SetToDefaultAdditionalProcess();
        }

        private void SetToDefaultMainProcess(ScanMode scanMode)
        {
            // The action type is read from the private field, while the reset is applied through
            // SettingContainer. Raising all properties afterwards refreshes the bindings that read
            // the reset values.
            SettingContainer.ResetToDefault(settingContainer.FileActionSetting.FileActionType, scanMode);
            FileSaveSettingViewModel.SetToDefaultUISetting();
            FileSaveSettingViewModel.RaiseAllPropertiesChanged();
        }
        protected abstract void SetToDefaultAdditionalProcess();

        public void FinishSetting()
        {
            FinishSettingProcess();
        }

        protected abstract void FinishSettingProcess();

        /// <summary>
        /// Push mode requires a PushScanActionSettingContainer as input, because its ScanKeyType is
        /// read through an as-cast, and that cast yields null for any other type. Normal and
        /// Workflow share the workflow container. Any other mode gets a plain copy made by the
        /// FileActionSettingContainer constructor.
        /// </summary>
        public FileActionSettingContainer CreateSettingContainer(FileActionSettingContainer settingContainer)
        {
            switch (_scanMode)
            {
                case Elravo.UI.Core.Services.ScanMode.Push:
                    var pushSetting = (settingContainer as PushScanActionSettingContainer);
                    return (new PushScanActionSettingContainer(pushSetting.ScanKeyType).SetSettingContainer(settingContainer));
                case Elravo.UI.Core.Services.ScanMode.Normal:
                case Elravo.UI.Core.Services.ScanMode.Workflow:
                    return (new WorkflowActionSettingContainer().SetSettingContainer(settingContainer));
                default:
                    return new FileActionSettingContainer(settingContainer);
            }
        }
    }
}
