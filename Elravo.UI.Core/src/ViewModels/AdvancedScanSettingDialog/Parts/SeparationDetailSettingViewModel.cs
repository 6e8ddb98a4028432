/*
 * Edits the document separation settings of a scan: which kind of separation is used, and the
 * page-count or document-count split values. From the device capability and model it builds the
 * list of separation types the user can pick from. Choosing problem-page separation while
 * blank-page discarding is off opens a question dialog, and continuing turns discarding on. Two
 * child view models handle barcode and zonal OCR separation. GetUIScanDisplaySetting rebuilds the
 * separation message from the view-model fields, lets both children add their own values, and then
 * copies the message to the caller. Update and Reset load those fields and the children's state
 * back from a new setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using MvvmCross.Platform;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Device;
using Google.ProtocolBuffers;
using Elravo.Common;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.Common.Descriptor.Element;
using static Elravo.Common.Descriptor.Element.FileSaveSplit.Types;
using Elravo.Common.DI;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class SeparationDetailSettingViewModel : PartsViewModelBase
    {
        /// <summary>
        /// These defaults stay in place when the setting has no separation data, because
        /// SetViewModelValue returns before assigning them.
        /// </summary>
        private SplitType splitType = SplitType.SPLIT_TYPE_PAGE_COUNT;
        private int pagesCount = 1;
        private int documentsCount = 1;

        private readonly IErrorMessageService errorMessageService;
        private readonly IDisplayStringService displayStringService;
		private DeviceInfoCapability deviceInfo;

        private readonly ErrorDialogManager errorDialogManager;
        /// <summary>
        /// Set while the problem-page question dialog is open; the selection command ignores new
        /// selections until the dialog is answered.
        /// </summary>
        private bool isSelectedChanging = false;
        /// <summary>
        /// Lowest split count the UI accepts, and the value a count falls back to when its field is
        /// reset on losing focus.
        /// </summary>
        private const int DEFAULT_SPLIT_NUMBER = 1;

        private SeparationTypeDisplayObject selectedType;
        /// <summary>
        /// The last selection that was accepted, used to undo a choice when the question dialog is
        /// cancelled.
        /// </summary>
        private SeparationTypeDisplayObject previousSelectedType;

        private ElravoMvxCommand<SeparationTypeDisplayObject> selectionChangedCommand;
        private ElravoMvxCommand<bool> _pagesCountlostFocusCommand;
        private ElravoMvxCommand<bool> _documentsCountlostFocusCommand;
        private ElravoMvxCommand openHelpLinkCommand;

        public SeparationDetailSettingViewModel(
            UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting,
            DeviceInfoCapability deviceInfoCapability,
            Action jumpToMetadataTabAction)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            errorDialogManager = new ErrorDialogManager();
            deviceInfo = deviceInfoCapability;
            // Both children are built on the same current setting instance and differ only in
            // their metadata type.
            BarcodeSplitViewModel = new SeparationMetadataSettingViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, SeparationMetadataType.Barcode, jumpToMetadataTabAction);
            ZonalOCRSplitViewModel = new SeparationMetadataSettingViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, SeparationMetadataType.ZonalOCR, jumpToMetadataTabAction);
            // Has to run after deviceInfo is assigned, because it reads the high-end flag when it
            // builds the type list.
            this.SetViewModelValue(currentUIScanDisplaySetting);
        }

        public SeparationMetadataSettingViewModel BarcodeSplitViewModel { get; private set; }

        public SeparationMetadataSettingViewModel ZonalOCRSplitViewModel { get; private set; }

        /// <summary>
        /// This part always counts as set: the getter returns true and the setter ignores the value
        /// and only raises the change event.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return true;
            }
            set
            {
                this.RaisePropertyChanged(() => ShouldSet);
            }
        }

        /// <summary>
        /// Built once in SetViewModelValue. Reset and Update look up the stored type in this list,
        /// and First throws if the type is not in it.
        /// </summary>
        public ObservableCollection<SeparationTypeDisplayObject> SpearationTypeCollection { get; private set; }

        /// <summary>
        /// The setter does not check for equality and does not call Notify; the selection command
        /// calls Notify itself after setting it.
        /// </summary>
        public SeparationTypeDisplayObject SelectedType
        {
            get { return this.selectedType; }
            set
            {
                this.selectedType = value;
                this.RaisePropertyChanged(() => SelectedType);
            }
        }

        /// <summary>
        /// Unlike the two count properties, this setter skips unchanged values and calls Notify on
        /// a real change.
        /// </summary>
        public SplitType SplitType
        {
            get { return this.splitType; }
            set
            {
                if (this.splitType != value)
                {
                    this.splitType = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => SplitType);
                }
            }
        }
        
        public int PagesCount
        {
            get { return this.pagesCount; }
            set
            {
                this.pagesCount = value;
                this.RaisePropertyChanged(() => PagesCount);
            }
        }

        public int DocumentsCount
        {
            get { return this.documentsCount; }
            set
            {
                this.documentsCount = value;
                this.RaisePropertyChanged(() => DocumentsCount);
            }
        }

        public ElravoMvxCommand<SeparationTypeDisplayObject> SelectionChangedCommand
        {
            get
            {
                // Re-selecting the current type does nothing. A selection that arrives while the
                // question dialog is open is ignored as well, so one problem-page choice cannot
                // open a second dialog.
                return this.selectionChangedCommand = this.selectionChangedCommand ?? new ElravoMvxCommand<SeparationTypeDisplayObject>(type =>
                {
                    // previousSelectedType stays null when the current setting had no separation
                    // data.
                    if (type?.TypeID != this.previousSelectedType?.TypeID && !this.isSelectedChanging)
                    {
                        // The dialog is only needed when problem-page separation is picked and
                        // blank-page discarding is off; any other choice is applied at once in the
                        // else branch.
                        if (type?.TypeID == SeparationType.PROBLEM_PAGE && !this._currentUIScanDisplaySetting.ShouldDiscardBlankPage)
                        {
                            this.isSelectedChanging = true;
                            var errorInfo = this.errorMessageService.GetSeparationSettingErrorInfo(
                                ElravoCoreErrorCode.CORE_SETUP_SEPARATION_SETTING, this.deviceInfo);

                            errorDialogManager.ShowCanContinueErrorWithButtonTitle(
                                errorInfo,
                                displayStringService.GetString("CPY_CONTINUE_FUNCTION"),
                                displayStringService.GetString("APP_CANCEL_FUNCTION"),
                                () =>
                                {
                                    errorDialogManager.MonitorDismiss(false);
                                    this.SelectedType = type;
                                    this.previousSelectedType = type;
                                    // Turns on the discarding that triggered the dialog, so
                                    // picking this type again later goes straight through.
                                    this._currentUIScanDisplaySetting.ShouldDiscardBlankPage = true;
                                    this.Notify();
                                    this.isSelectedChanging = false;
                                },
                                () =>
                                {
                                    errorDialogManager.MonitorDismiss(false);
                                    // Cancelling puts the selection back to the previous accepted
                                    // type, which can be null when the setting had no separation
                                    // data.
                                    this.SelectedType = this.previousSelectedType;
                                    this.Notify();
                                    this.isSelectedChanging = false;
                                },
                                null,
                                false,
                                false,
                                null,
                                MessageDialogType.Question);

                        }
                        else
                        {
                            this.SelectedType = type;
                            this.Notify();
                            this.isSelectedChanging = false;
                        }
                        // Runs before the dialog answers when the dialog path was taken, so it
                        // stores the selection that was current before the choice; continuing
                        // then stores the one the user picks.
                        this.previousSelectedType = this.SelectedType;
                    }
                });
            }
        }

        public ElravoMvxCommand<bool> PagesCountLostFocusCommand
        {
            get
            {
                // The view passes true when the field should be reset; for example an empty field
                // losing focus ends up as 1. A false argument leaves the value untouched.
                return this._pagesCountlostFocusCommand = this._pagesCountlostFocusCommand ?? new ElravoMvxCommand<bool>(shouldReset =>
                {
                    if (shouldReset)
                    {
                        this.PagesCount = DEFAULT_SPLIT_NUMBER;
                        this.RaisePropertyChanged(() => PagesCount);
                    }
                });
            }
        }

        public ElravoMvxCommand<bool> DocumentsCountLostFocusCommand
        {
            get
            {
                return this._documentsCountlostFocusCommand = this._documentsCountlostFocusCommand ?? new ElravoMvxCommand<bool>(shouldReset =>
                {
                    if (shouldReset)
                    {
                        this.DocumentsCount = DEFAULT_SPLIT_NUMBER;
                        this.RaisePropertyChanged(() => DocumentsCount);
                    }
                });
            }
        }

        public ElravoMvxCommand OpenHelpLinkCommand
        {
            get
            {
                return this.openHelpLinkCommand = this.openHelpLinkCommand ?? new ElravoMvxCommand(() =>
                {
                    // Opens the help file at the section that covers separation.
                    RDI.Resolve<IHelpFileService>().OpenHelpFile("section-heading-3");
                });
            }
        }

        private void SetViewModelValue(
            UIScanDisplaySetting currentUIScanDisplaySetting)
        {
            ShouldCommandNotify = true;
            var separationTypes = new List<SeparationType>()
            {
                SeparationType.OFF,
                SeparationType.DOCUMENT_COUNT
            };
            // With blank-page support, problem-page separation goes right after OFF: [OFF,
            // DOCUMENT_COUNT] becomes [OFF, PROBLEM_PAGE, DOCUMENT_COUNT]. A high-end model then
            // adds SPLIT_BARCODE and SPLIT_ZONAL_OCR at the end, for at most five entries.
            if (_uiScanDisplayCapability.CanDiscardBlankPage)
            {
                separationTypes.Insert(separationTypes.IndexOf(SeparationType.OFF) + 1, SeparationType.PROBLEM_PAGE);
            }
            if (this.deviceInfo?.IsHighEndModel ?? false)
            {
                separationTypes.AddRange(new SeparationType[] { SeparationType.SPLIT_BARCODE, SeparationType.SPLIT_ZONAL_OCR });
            }
            this.SpearationTypeCollection = new ObservableCollection<SeparationTypeDisplayObject>(separationTypes.Select(t => new SeparationTypeDisplayObject(t)));
            
            var separationSetting = currentUIScanDisplaySetting.SeparationSetting;
            // Without separation data the selection and the previous selection stay null and the
            // field defaults are kept.
            if (separationSetting == null) return;
            this.SelectedType = this.SpearationTypeCollection.First(p => p.TypeID == separationSetting.Type);
            this.previousSelectedType = this.SelectedType;
            var separationFile = separationSetting.PageNumberSplitSetting;
            if (separationFile == null) return;
            this.SplitType = separationFile.Type;
            // Stored counts below 1 are raised to 1; a stored 0 shows as 1.
            this.PagesCount = Math.Max(separationFile.PagesCount, DEFAULT_SPLIT_NUMBER);
            this.DocumentsCount = Math.Max(separationFile.DocumentsCount, DEFAULT_SPLIT_NUMBER);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // Requires SeparationSetting and its PageNumberSplitSetting to be non-null. Unlike
            // SetViewModelValue, the counts are taken as stored and not raised to 1. The children
            // and the base class are reset after this part's own fields.
            this.SelectedType = this.SpearationTypeCollection.First(p => p.TypeID == newSetting.SeparationSetting.Type);
            this.previousSelectedType = this.SelectedType;
            this.SplitType = newSetting.SeparationSetting.PageNumberSplitSetting.Type;
            this.PagesCount = newSetting.SeparationSetting.PageNumberSplitSetting.PagesCount;
            this.DocumentsCount = newSetting.SeparationSetting.PageNumberSplitSetting.DocumentsCount;
            this.BarcodeSplitViewModel.Reset(newSetting);
            this.ZonalOCRSplitViewModel.Reset(newSetting);
            base.Reset(newSetting);
        }

        /// <summary>
        /// Writes the view-model fields into the current setting before it copies the result. The
        /// caller receives only the separation message from this part.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            this.UpdateSeparationSetting(uiScanDisplaySetting);
            uiScanDisplaySetting.SeparationSetting = this._currentUIScanDisplaySetting.SeparationSetting;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Hands back the blank-page discard values along with the separation ones, because a
        /// problem-page choice can turn discarding on and the option dialog of this part edits
        /// those values.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplayLinkedSetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldDiscardBlankPage = this._currentUIScanDisplaySetting.ShouldDiscardBlankPage;
            uiScanDisplaySetting.AutoDiscardBlankLevel = this._currentUIScanDisplaySetting.AutoDiscardBlankLevel;
            return uiScanDisplaySetting;
        }

        private void UpdateSeparationSetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // The builder starts from the existing message, so any separation fields this view
            // model does not edit keep their values.
            var separationSetting = SeparationSetting.CreateBuilder(this._currentUIScanDisplaySetting.SeparationSetting);
            // Needs SelectedType to be non-null here.
            separationSetting.SetType(this.SelectedType.TypeID);
            var splitFile = FileSaveSplit.CreateBuilder(this._currentUIScanDisplaySetting.SeparationSetting?.PageNumberSplitSetting);

            splitFile.SetType(this.SplitType)
                .SetPagesCount(this.PagesCount)
                .SetDocumentsCount(this.DocumentsCount);

            separationSetting.SetPageNumberSplitSetting(splitFile);

            this._currentUIScanDisplaySetting.SeparationSetting = separationSetting.Build();
            // The children run after the separation message is built, each adding its own values
            // to it. The setting each one returns becomes the current setting.
            this._currentUIScanDisplaySetting = this.BarcodeSplitViewModel.GetUIScanDisplaySetting(this._currentUIScanDisplaySetting);
            this._currentUIScanDisplaySetting = this.ZonalOCRSplitViewModel.GetUIScanDisplaySetting(this._currentUIScanDisplaySetting);
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // This part's option dialog is the blank-page discard dialog, and it works on a new
            // setting built from the current one.
            return new DiscardBlankPageSettingViewModel(this._uiScanDisplayCapability, new UIScanDisplaySetting(this._currentUIScanDisplaySetting), this._defaultUIScanDisplaySetting);
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // This part takes its validity from the document-count separation check.
            this.IsValid = validity.SeparateByDocumentCount.Item1;
            this.ErrorMessage = validity.SeparateByDocumentCount.Item2;

            var separationSettingModel = newSetting.SeparationSetting;
            if (newSetting.SeparationSetting != null)
            {
                // Assigns the backing fields directly, so these changes raise no property-changed
                // events and do not call Notify. The next line's SelectedType getter reads the
                // value just written.
                this.selectedType = this.SpearationTypeCollection.First(p => p.TypeID == separationSettingModel.Type);
                this.previousSelectedType = this.SelectedType;
                var separationFile = separationSettingModel.PageNumberSplitSetting;
                if (separationFile != null)
                {
                    this.splitType = separationFile.Type;
                    this.pagesCount = separationFile.PagesCount;
                    this.documentsCount = separationFile.DocumentsCount;
                }
            }
            // The children update from the same setting before the base class update runs.
            this.BarcodeSplitViewModel.Update(validity, newSetting);
            this.ZonalOCRSplitViewModel.Update(validity, newSetting);
            base.Update(validity, newSetting);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The discard dialog's result replaces the whole current setting, and all bindings are
            // raised again to show it.
            this._currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
            service?.Dismiss();
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Cancelling only closes the dialog and keeps the current setting.
            service?.Dismiss();
        }
    }
}
