/*
 * Edits TIFF save options on the setting container: an on/off compression switch, the TIFF
 * compression type and page splitting. The constructor builds the compression type list once, from
 * every enum value that the display-name service gives a name. The selected index is mapped to and
 * from the stored type by searching that list. While the navigation store marks the split option
 * for deletion, the split flag reads false and ignores writes. ValidateSetting checks only the
 * split counts.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using System;
using System.Collections.ObjectModel;
using Common = Elravo.Common;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    public class TiffOptionSettingViewModel : OptionSettingViewModelBase
    {
        /// <summary>
        /// Compression counts as on only when the stored level is exactly 100, so a level such as
        /// 60 reads as off.
        /// </summary>
        private bool isCompression { get { return settingContainer.FileSaveSetting.CompressionLevel == 100; } }

        public bool IsCompression
        {
            get { return isCompression; }
            set
            {
                if (isCompression != value)
                {
                    // Turning the switch on stores 100 and turning it off stores 0, so any level
                    // in between is replaced.
                    if (value)
                    {
                        settingContainer.UpdateFileSaveSettingCompressionLevel(100);
                    }
                    else
                    {
                        settingContainer.UpdateFileSaveSettingCompressionLevel(0);
                    }
                    RaisePropertyChanged(() => IsCompression);
                }
            }
        }

        public bool IsEnabledSplitOption
        {
            get
            {
                return !NavigationDataStore.GetInstance().ShouldDeleteSplitOption;
            }
        }

        public bool IsPageSplit
        {
            get
            {
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    return false;
                }
                return settingContainer.FileSaveSetting.SplitOption.Enabled;
            }
            set
            {
                // While the split option is marked for deletion, writes are dropped and the stored
                // flag keeps its value.
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    return;
                }

                if (settingContainer.FileSaveSetting.SplitOption.Enabled != value)
                {
                    settingContainer.UpdateFileSaveSettingSplitEnabled(value);
                    RaisePropertyChanged(() => IsPageSplit);
                }
            }
        }

        public Common.Descriptor.Element.FileSaveSplit.Types.SplitType SplitType
        {
            get { return settingContainer.FileSaveSetting.SplitOption.Type; }
            // Updates the container and notifies on every assignment, even when the type does not
            // change.
            set
            {
                settingContainer.UpdateFileSaveSettingSplitType(value);
                RaisePropertyChanged(() => SplitType);
            }
        }

        public int PagesCount
        {
            get { return settingContainer.FileSaveSetting.SplitOption.PagesCount; }
            set
            {
                if (settingContainer.FileSaveSetting.SplitOption.PagesCount != value)
                {
                    settingContainer.UpdateFileSaveSettingCustomPagesCount(value);
                    RaisePropertyChanged(() => PagesCount);
                }
            }
        }

        public int DocumentsCount
        {
            get { return settingContainer.FileSaveSetting.SplitOption.DocumentsCount; }
            set
            {
                if (settingContainer.FileSaveSetting.SplitOption.DocumentsCount != value)
                {
                    settingContainer.UpdateFileSaveSettingCustomDocumentsCount(value);
                    RaisePropertyChanged(() => DocumentsCount);
                }
            }
        }

        public ObservableCollection<TiffCompressionTypeDisplayObject> TiffFormatCollection { get; }
        public int SelectedFileTypeIndex
        {
            get
            {
                return GetTiffCompressionTypeIndex(settingContainer.FileSaveSetting.TiffCompressionType);
            }
            set
            {
                // The value must be a valid index into TiffFormatCollection; -1 or a value past
                // the end makes the indexer throw.
                var changedType = TiffFormatCollection[value].CompressionType;

                if (settingContainer.FileSaveSetting.TiffCompressionType != changedType)
                {
                    settingContainer.UpdateFileSaveSettingTiffCompressiontType(changedType);
                    RaisePropertyChanged(() => SelectedFileTypeIndex);
                }
            }
        }

        /// <summary>
        /// Uses a linear search. A type missing from the list, such as one the service gave no
        /// name, maps to index 0.
        /// </summary>
        private int GetTiffCompressionTypeIndex(Common.Descriptor.Element.TiffCompressionType type)
        {
            for (int i = 0; i < TiffFormatCollection.Count; i++)
            {
                if (TiffFormatCollection[i].CompressionType == type) { return i; }
            }
            return 0;
        }

        
        private IDisplayNameService displayNameService;

        public TiffOptionSettingViewModel(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal) : base(settingContainer, scanMode)
        {
            // The service must be resolved before the loop below, which asks it for the name of
            // each type.
            displayNameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
            TiffFormatCollection = new ObservableCollection<TiffCompressionTypeDisplayObject>();

            // Enum.GetValues returns the values in order of their underlying numbers, so the list
            // follows that order. A type for which the service returns null is left out.
            foreach (Common.Descriptor.Element.TiffCompressionType type in Enum.GetValues(typeof(Common.Descriptor.Element.TiffCompressionType)))
            {
                var dispName = displayNameService.Get(type);
                if (dispName != null)
                {
                    TiffFormatCollection.Add(
                        new TiffCompressionTypeDisplayObject(type, dispName));
                }
            }

            // For two-in-one scans, the split type is forced to Pages_CustomCount when the view
            // model is created.
            if (IsTwoInOneScan)
            {
                SplitType = Common.Descriptor.Element.FileSaveSplit.Types.SplitType.Pages_CustomCount;
            }
        }

        public override ValidateResult ValidateSetting()
        {
            // The compression settings need no check, so only the pages and documents counts are
            // validated.
            return ValidatePages_DocumentsCount();
        }
    }
}
