/*
 * Builds the copy-settings panel as one SettingDisplayObject per setting type returned by
 * ISettingTypeFilteringService. Each group holds its options from CopySettingObjectManageService,
 * its current value from CurrentUICopySetting, and a selectable flag that depends on the color
 * mode. When an option is chosen, SettingParameterSelectedCommand finds the group that lists it,
 * marks it selected, and writes its Parameter into CurrentUICopySetting according to its
 * SettingType. UpdateExclustion copies per-setting validity and messages from
 * AdvancedCopySettingValidity onto the groups. Initialize must run before the other members, and
 * Reset swaps the job setting and rebuilds the groups.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 複写動作の設定パネルを管理するクラスです。
    /// </summary>
    public class CopyParametersPanelViewModel : CopyCababilitiesViewModelBase
    {
        private ElravoMvxCommand<SettingParameterDisplayObject> settingParameterSelectedCommand;
        public ElravoMvxCommand<SettingParameterDisplayObject> SettingParameterSelectedCommand
        {
            get
            {
                // Created once and cached. After the trace log write is awaited, the chosen option
                // is applied, and then a change notification is raised for this command property.
                return settingParameterSelectedCommand ?? (settingParameterSelectedCommand = new ElravoMvxCommand<SettingParameterDisplayObject>(async (o) =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                        nameof(LogOutput.Event.TraceCommand), (uint)LogOutput.Event.TraceCommand);
                    SettingParameterSelectedExecute(o);

                    this.RaisePropertyChanged(() => this.SettingParameterSelectedCommand);
                }));
            }
        }
        public ObservableCollection<SettingDisplayObject> SettingDisplayObjectCollection { get; private set; }
        /// <summary>
        /// True only when a setting exists and its custom layout is SingleSide_3in1 or
        /// SingleSide_4in1.
        /// </summary>
        public bool IsSetIDcardGuideView
        {
            get
            {
                if (this.CurrentUICopySetting != null)
                {
                    if (this.CurrentUICopySetting.UICopyLayout.CustomCopyLayout.Equals(CopyLayout.SingleSide_3in1) ||
                        this.CurrentUICopySetting.UICopyLayout.CustomCopyLayout.Equals(CopyLayout.SingleSide_4in1))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The complement of IsSetIDcardGuideView while a setting exists. Both flags are false when
        /// there is no setting, for example before Initialize.
        /// </summary>
        public bool IsSetNormalGuideView
        {
            get
            {
                if (this.CurrentUICopySetting != null)
                {
                    if (this.CurrentUICopySetting.UICopyLayout.CustomCopyLayout.Equals(CopyLayout.SingleSide_3in1) ||
                        this.CurrentUICopySetting.UICopyLayout.CustomCopyLayout.Equals(CopyLayout.SingleSide_4in1))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns CopyRemoveBackgroundColor whatever ColorMode holds, but it still reads
        /// CurrentUICopySetting, so a setting must be present.
        /// </summary>
        public SettingType RemoveModeState
        {
            get
            {
                var tmp = this.CurrentUICopySetting.ColorMode;

                return SettingType.CopyRemoveBackgroundColor;
            }
        }

        private IDisplayStringService displayStringService;
        private IDisplayNameService displayNameService;
        private IDisplayIconService displayIconService;
        private ILocalizeService localizeService;

        /// <summary>
        /// Resolves the display and localization services from the MvvmCross container, so they
        /// must be registered before construction. It also creates the single collection instance
        /// that the view binds to.
        /// </summary>
        public CopyParametersPanelViewModel()
        {
            this.localizeService = Mvx.Resolve<ILocalizeService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.displayIconService = Mvx.Resolve<IDisplayIconService>();
            this.localizeService = Mvx.Resolve<ILocalizeService>();

            this.SettingDisplayObjectCollection = new ObservableCollection<SettingDisplayObject>();
        }

        CopyParam uiDefaultSetting;
        /// <summary>
        /// Stores the capability and setting before rebuilding, because the rebuild reads both;
        /// defaultSetting is kept in uiDefaultSetting.
        /// </summary>
        public void Initialize(UICopyCapability uiCopyCapability, UICopySetting currentCopySetting, CopyParam defaultSetting)
        {
            this.CurrentUICopyCapability = uiCopyCapability;
            this.CurrentUICopySetting = currentCopySetting;
            this.uiDefaultSetting = defaultSetting;

            this.UpdateSettingDisplayObjectCollection();
        }

        /// <summary>
        /// Rebuilds all groups from scratch. The filtering service decides which setting types
        /// appear and in what order, and any type the switch does not map leaves list null and is
        /// skipped.
        /// </summary>
        public void UpdateSettingDisplayObjectCollection()
        {
            // Viewで設定する設定のリスト
            ISettingTypeFilteringService service = Mvx.Resolve<ISettingTypeFilteringService>();
            // Option lists come from this service, built over the current capability and the
            // display services.
            CopySettingObjectManageService objService = new CopySettingObjectManageService(this.CurrentUICopyCapability, this.displayNameService, this.displayIconService, this.localizeService);

            // Clearing first keeps repeated calls, such as those from Reset, from duplicating
            // groups.
            this.SettingDisplayObjectCollection.Clear();
            foreach (var settingType in service.Filtering(this.CurrentUICopyCapability))
            {
                IEnumerable<SettingParameterDisplayObject> list = null;
                // defaultValue takes the current value from the job setting, not from
                // uiDefaultSetting.
                object defaultValue = null;
                // Stays true except in the two background-removal cases below.
                bool isSelectedEd = true;
                switch (settingType)
                {
                    case SettingType.CopyDensity:
                        list = objService.GetDensityParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.Density;
                        break;
                    case SettingType.CopyPaperSize:
                        list = objService.GetPaperSizeParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.PaperSize;
                        break;
                    case SettingType.CopyLayout:
                        list = objService.GetCopyLayoutParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.UICopyLayout;

                        // The layout may differ after Reset, so both guide flags are re-raised
                        // while the layout group is built.
                        this.RaisePropertyChanged(() => this.IsSetNormalGuideView);
                        this.RaisePropertyChanged(() => this.IsSetIDcardGuideView);
                        break;
                    case SettingType.CopyQuality:
                        list = objService.GetQualityParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.Quality;
                        break;
                    case SettingType.CopyPaperType:
                        list = objService.GetPaperTypeParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.PaperType;
                        break;
                    case SettingType.CopyRemoveBackgroundMono:
                        list = objService.GetRemoveBackgroundMonoParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.RemoveBackgroundMono;
                        // Mono background removal stays selectable only in Mono mode, and
                        // color removal only in AutoDetect mode. Any other mode makes the entry
                        // non-selectable but still lists it.
                        if(this.CurrentUICopySetting.ColorMode != CopyColorMode.COLORMODE_MONO)
                            isSelectedEd = false;
                        break;
                    case SettingType.CopyRemoveBackgroundColor:
                        list = objService.GetRemoveBackgroundColorParameterDisplayObjectCollection();
                        defaultValue = this.CurrentUICopySetting.RemoveBackgroundColor;
                        if (this.CurrentUICopySetting.ColorMode != CopyColorMode.AutoDetect)
                            isSelectedEd = false;
                        break;
                    default:
                        break;
                }
                if (list != null)
                {
                    // Each group is titled by displayNameService for its setting type. Adding to
                    // the ObservableCollection notifies the view item by item.
                    SettingDisplayObject settingDisplayObject = new SettingDisplayObject(
                        displayNameService.Get(settingType),
                        list,
                        defaultValue,
                        true,
                        null,
                        isSelectedEd, "");

                    this.SettingDisplayObjectCollection.Add(settingDisplayObject);
                }
            }
            // Also notifies bindings on the collection property itself once the rebuild is
            // complete.
            this.RaisePropertyChanged(() => this.SettingDisplayObjectCollection);
        }

        /// <summary>
        /// Finds the first group whose option list contains the chosen object by IndexOf, makes it
        /// that group's selection, and then writes the value into the job setting.
        /// </summary>
        private void SettingParameterSelectedExecute(SettingParameterDisplayObject settingParameterDisplayObject)
        {
            var settingDisplayObject = this.SettingDisplayObjectCollection.Where(setting =>
                    setting.SettingParameterDisplayObjectCollection.IndexOf(settingParameterDisplayObject) != -1)
                .FirstOrDefault();
            settingDisplayObject.SelectedParameterObject = settingParameterDisplayObject;

            this.UpdateUICurrentCopySetting(settingParameterDisplayObject);
        }

        /// <summary>
        /// 選択された設定値を現在の複写設定に反映する
        /// </summary>
        private void UpdateUICurrentCopySetting(SettingParameterDisplayObject settingParameterDisplayObject)
        {
            // Parameter is cast to the type of each setting, so a mismatched Parameter throws
            // InvalidCastException. NumCopies uses Convert.ToInt32 instead and accepts any
            // convertible value. Setting types not listed are ignored.
            switch (settingParameterDisplayObject.SettingType)
            {
                // Changing ColorMode here does not rebuild the groups. The selectable flags of the
                // background-removal groups are recomputed only when
                // UpdateSettingDisplayObjectCollection runs.
                case SettingType.CopyColorMode:
                    this.CurrentUICopySetting.ColorMode = (CopyColorMode)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyNumCopies:
                    this.CurrentUICopySetting.NumCopies = System.Convert.ToInt32(settingParameterDisplayObject.Parameter);
                    break;
                case SettingType.CopyLayout:
                    this.CurrentUICopySetting.UICopyLayout = (UICopyLayout)settingParameterDisplayObject.Parameter;
                    // The guide flags depend on the layout, so they are re-raised right after it
                    // changes.
                    this.RaisePropertyChanged(() => this.IsSetNormalGuideView);
                    this.RaisePropertyChanged(() => this.IsSetIDcardGuideView);
                    break;
                case SettingType.CopyRemoveBackgroundMono:
                    this.CurrentUICopySetting.RemoveBackgroundMono = (CopyRemoveBackgroundMono)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyRemoveBackgroundColor:
                    this.CurrentUICopySetting.RemoveBackgroundColor = (CopyRemoveBackgroundColor)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyDensity:
                    this.CurrentUICopySetting.Density = (CopySelection5)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyQuality:
                    this.CurrentUICopySetting.Quality = (CopyQuality)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyPaperType:
                    this.CurrentUICopySetting.PaperType = (CopyPaperType)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.CopyPaperSize:
                    this.CurrentUICopySetting.PaperSize = (CopyPaperSize)settingParameterDisplayObject.Parameter;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With a null tuple, no group changes and only the notification is raised. Otherwise each
        /// group is reset to valid, then marked invalid with Item2 as its message when its entry's
        /// Item1 is false. For example, a Density entry of (false, message) makes the density group
        /// invalid with that message.
        /// </summary>
        public override void UpdateExclustion(AdvancedCopySettingValidity exclustionTuple)
        {
            if (exclustionTuple != null)
            {
                foreach (var setting in this.SettingDisplayObjectCollection)
                {
                    bool isValid = true;
                    string errorMessage = null;

                    // Groups are matched by the SettingType of their selected option, so every
                    // group needs a selection here. Types without a case, such as ColorMode or
                    // NumCopies, always end up valid with no message.
                    switch (setting.SelectedParameterObject.SettingType)
                    {
                        case SettingType.CopyLayout:
                            if (exclustionTuple.Layout != null)
                            {
                                if (!exclustionTuple.Layout.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.Layout.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyDensity:
                            if (exclustionTuple.Density != null)
                            {
                                if (!exclustionTuple.Density.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.Density.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyQuality:
                            if (exclustionTuple.Quality != null)
                            {
                                if (!exclustionTuple.Quality.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.Quality.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyRemoveBackgroundMono:
                            if (exclustionTuple.RemoveBackgroundMono != null)
                            {
                                if (!exclustionTuple.RemoveBackgroundMono.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.RemoveBackgroundMono.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyRemoveBackgroundColor:
                            if (exclustionTuple.RemoveBackgroundColor != null)
                            {
                                if (!exclustionTuple.RemoveBackgroundColor.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.RemoveBackgroundColor.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyPaperType:
                            if (exclustionTuple.PaperType != null)
                            {
                                if (!exclustionTuple.PaperType.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.PaperType.Item2;
                                }
                            }
                            break;

                        case SettingType.CopyPaperSize:
                            if (exclustionTuple.PaperSize != null)
                            {
                                if (!exclustionTuple.PaperSize.Item1)
                                {
                                    isValid = false;
                                    errorMessage = exclustionTuple.PaperSize.Item2;
                                }
                            }
                            break;
                    }

                    // Written for every group, so stale errors from an earlier call are cleared.
                    setting.IsValid = isValid;
                    setting.ErrorMessage = errorMessage;
                }
            }

            // Raised even when the tuple is null.
            this.RaisePropertyChanged(() => this.SettingDisplayObjectCollection);
        }

        public override void Reset(UICopySetting newSetting)
        {
            // The capability and uiDefaultSetting are kept; only the job setting is replaced
            // before the groups are rebuilt from it.
            this.CurrentUICopySetting = newSetting;

            this.UpdateSettingDisplayObjectCollection();
        }
    }
}
