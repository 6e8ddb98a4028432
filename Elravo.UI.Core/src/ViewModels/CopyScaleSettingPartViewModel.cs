/*
 * Backs the copy screen's scale panel by mirroring one copy setting's enlarge/reduce choice
 * (equal, fixed paper-size scale, custom ratio or fit-to-page) into bindable properties and
 * writing user changes back into that setting. Initialize stores the setting and capability, loads
 * the view state through UpdataUI, and only then subscribes ScaleSetting_PropertyChanged. Because
 * of that order, the first load never writes back, while a later Reset does. The mode commands
 * only set CurrentEnlargeReduce: its setter switches which input is visible, and its change event
 * drives the handler that updates the setting's type, scale and FitToPage. The custom ratio is
 * clamped to the capability's Min/Max, and the result also decides which step buttons are enabled.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.Common.Error;
using static Elravo.UI.Core.Services.CopySettingValidator;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// CurrentUICopySetting, CurrentUICopyCapability, IsValid and ErrorMessage are not declared
    /// here and come from the base class. CurrentUICopyCapability must be set before CustomScale,
    /// Maximum or Minimum are read, because all three dereference it.
    /// </summary>
    public class CopyScaleSettingPartViewModel : CopyCababilitiesViewModelBase
    {
        /// <summary>
        /// Holds the enum's default value until UpdataUI copies the stored type in.
        /// </summary>
        private EnlargeReduceType currentEnlargeReduce;
        private ObservableCollection<PaperSizeScaleObject> paperSizeScaleCollection;
        private PaperSizeScaleObject selectedPaperSizeScale;
        private string paperSizeScaleTxt;
        private int customScale;
        /// <summary>
        /// Backing fields for the step-button flags. Both start false, so both buttons stay
        /// disabled until ValidateButtonIsEnabled first runs from the CustomScale setter.
        /// </summary>
        public bool maximumIsEnabled;
        public bool minimumIsEnabled;
        /// <summary>
        /// Resolved from the MvvmCross container when the type is first initialized, so
        /// IDisplayStringService must be registered before this class is touched. It must stay
        /// declared above PaperSizeScaleTxtTable, because static initializers run in text order and
        /// the table reads this field.
        /// </summary>
        private static IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        /// <summary>
        /// Visibility flags for the fixed-scale picker and the ratio input. Only the
        /// CurrentEnlargeReduce setter changes them.
        /// </summary>
        private bool paperSizeScaleShouldSet;
        private bool ratioShouldSet;
        /// <summary>
        /// Each command is created on first read and then cached, so every binding gets the same
        /// instance.
        /// </summary>
        private ElravoMvxCommand paperSizeScaleChangedCommand;
        private ElravoMvxCommand changeScaleStatusToRatioCommand;
        private ElravoMvxCommand changeScaleStatusToFitToPageCommand;
        private ElravoMvxCommand changeScaleStatusToPaperSizeScaleCommand;
        private ElravoMvxCommand changeScaleStatusToEqualCommand;
        /// <summary>
        /// Maps each fixed scale to the localized template filled with its percent text. The
        /// strings are formatted once, at type initialization. DisplayNamePercent and the
        /// PaperSizeScaleTxt setter index this table directly, so any scale the capability list
        /// offers needs an entry here, otherwise the lookup throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<CopyPaperSizeScale, string> PaperSizeScaleTxtTable = new Dictionary<CopyPaperSizeScale, string>
        {
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A4R_A4, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "198")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A5R_A4R, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "186")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A4R_A3, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "141")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_AUTO, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "100")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A5R_A4, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "97")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A4_A5R, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "93")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4R, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "69")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A4_A6R, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "47")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A4_A6, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "46")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X17_A4R, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "240")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X171_11X17, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "204")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X17_5X8, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "141")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X17_FOLIO, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "130")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X17_8PT271, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "123")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_FOLIO_11X17, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "123")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X15_11X17, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "115")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X17_11X15, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "115")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_5X8_11X17, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "104")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_LETTER_LEDGER, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "86")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_LETTERR_LEDGER, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "86")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_LEDGER_11X15, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "85")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_LEDGER_LETTER, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "83")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_LEDGER_LETTER_, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "81")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_8PT21_LETTERR, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "81")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_5X8_8PT21, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "78")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_8PT21_5X8, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "78")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_11X151_8PT21, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "69")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_FOLIO_8PT21, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "69")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_16K_8PT21, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "64")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_8PT21, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "46")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_A3_A4, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "40")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_8PT21_11X17, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "113")},
            {CopyPaperSizeScale.COPYPAPERSIZESCALE_8PT21_FOLIO, string.Format(displayStringService.GetString("CPY_FIXED_MAGNIFICATION_SCALE"), "83")}
        };
        public EnlargeReduceType CurrentEnlargeReduce
        {
            get { return currentEnlargeReduce; }
            set
            {
                // Assigning the current mode again does nothing, so repeated clicks on the same
                // mode command neither raise events nor rewrite the setting.
                if (currentEnlargeReduce != value)
                {
                    currentEnlargeReduce = value;
                    // The visibility flags are updated before the change is raised, so the handler
                    // and the view already see the matching flags. EQUAL and FITTOPAGE hide both
                    // inputs. An enum value not listed here leaves the flags as they were.
                    if (currentEnlargeReduce == EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL)
                    {
                        PaperSizeScaleShouldSet = false;
                        RatioShouldSet = false;
                    }
                    else if (currentEnlargeReduce == EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE)
                    {
                        PaperSizeScaleShouldSet = true;
                        RatioShouldSet = false;
                    }
                    else if (currentEnlargeReduce == EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
                    {
                        PaperSizeScaleShouldSet = false;
                        RatioShouldSet = false;
                    }
                    else if (currentEnlargeReduce == EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
                    {
                        PaperSizeScaleShouldSet = false;
                        RatioShouldSet = true;
                    }
                    RaisePropertyChanged(() => CurrentEnlargeReduce);
                }
            }
        }
        public ObservableCollection<PaperSizeScaleObject> PaperSizeScaleCollection
        {
            get { return paperSizeScaleCollection; }
            set
            {
                // Raises on every assignment, even the same instance. UpdataUI clears and refills
                // the existing collection instead of replacing it.
                paperSizeScaleCollection = value;
                RaisePropertyChanged(() => PaperSizeScaleCollection);
            }
        }

        /// <summary>
        /// 保存当前的变倍选项
        /// </summary>
        public PaperSizeScaleObject SelectedPaperSizeScale
        {
            get { return selectedPaperSizeScale; }
            set
            {
                // PaperSizeScaleObject has no Equals override, so this compares references. A
                // fresh object carrying the same scale still counts as a change, which is why
                // every reload through UpdataUI raises the event.
                if (selectedPaperSizeScale != value)
                {
                    selectedPaperSizeScale = value;
                    RaisePropertyChanged(() => SelectedPaperSizeScale);
                }
            }
        }
        public string PaperSizeScaleTxt
        {
            get { return paperSizeScaleTxt; }
            set
            {
                // The assigned value only decides whether anything happens. The stored text is
                // always taken from the table for the current selection. If nothing is selected,
                // the field keeps its old text, but the change is still raised.
                if (paperSizeScaleTxt != value)
                {
                    if (SelectedPaperSizeScale != null)
                    {
                        paperSizeScaleTxt = PaperSizeScaleTxtTable[SelectedPaperSizeScale.PaperSizeScale];
                    }
                    RaisePropertyChanged(() => PaperSizeScaleTxt);
                }
            }
        }

        /// <summary>
        /// 保存当前的自定义缩放值
        /// </summary>
        public int CustomScale
        {
            get { return customScale; }
            set
            {
                // The raw value is compared before clamping. For example, with Maximum 400 and the
                // field already at 400, assigning 500 passes this check, is clamped back to 400
                // and raises again. Once the handler is subscribed, that raise also writes the
                // clamped value into the setting's Ratio.
                if (customScale != value)
                {
                    customScale = ValidateValue(value);
                    ValidateButtonIsEnabled(customScale);
                    RaisePropertyChanged(() => CustomScale);
                }
            }
        }

        /// <summary>
        /// 缩放上限
        /// </summary>
        public new int Maximum
        {
            // Hides the base member with new and reads the capability on every access, so a
            // replaced capability is picked up without any refresh.
            get
            {
                return CurrentUICopyCapability.EnlargeReduce.RatioCapability.Items.Max;
            }
        }

        /// <summary>
        /// 缩放下限
        /// </summary>
        public new int Minimum
        {
            get
            {
                return CurrentUICopyCapability.EnlargeReduce.RatioCapability.Items.Min;
            }
        }
        public bool MaximumIsEnabled
        {
            get { return maximumIsEnabled; }
            set
            {
                if (maximumIsEnabled != value)
                {
                    maximumIsEnabled = value;
                    RaisePropertyChanged(() => MaximumIsEnabled);
                }
            }
        }
        public bool MinimumIsEnabled
        {
            get { return minimumIsEnabled; }
            set
            {
                if (minimumIsEnabled != value)
                {
                    minimumIsEnabled = value;
                    RaisePropertyChanged(() => MinimumIsEnabled);
                }
            }
        }

        /// <summary>
        /// 判断缩放值是否合法
        /// </summary>
        private int ValidateValue(int value)
        {
            // Clamps into the inclusive range. For example, with Min 25 and Max 400, 500 becomes
            // 400, 10 becomes 25 and 100 stays 100. The upper bound is checked first.
            if (value > Maximum)
            {
                return Maximum;
            }
            if (value < Minimum)
            {
                return Minimum;
            }
            return value;
        }

        /// <summary>
        /// 设置加减按钮是否可用
        /// </summary>
        private void ValidateButtonIsEnabled(int value)
        {
            // With Min 25 and Max 400, a value of 400 disables only the increase button, 25
            // disables only the decrease button, and 100 enables both. If Min equals Max, the
            // first branch wins, so the decrease button stays enabled.
            if (value == Maximum)
            {
                MaximumIsEnabled = false;
                MinimumIsEnabled = true;
            }
            else if (value == Minimum)
            {
                MaximumIsEnabled = true;
                MinimumIsEnabled = false;
            }
            else
            {
                MaximumIsEnabled = true;
                MinimumIsEnabled = true;
            }
        }
        public bool PaperSizeScaleShouldSet
        {
            get { return paperSizeScaleShouldSet; }
            set
            {
                if (paperSizeScaleShouldSet != value)
                {
                    paperSizeScaleShouldSet = value;
                    RaisePropertyChanged(() => PaperSizeScaleShouldSet);
                }
            }
        }
        public bool RatioShouldSet
        {
            get { return ratioShouldSet; }
            set
            {
                if (ratioShouldSet != value)
                {
                    ratioShouldSet = value;
                    RaisePropertyChanged(() => RatioShouldSet);
                }
            }
        }
        public ElravoMvxCommand PaperSizeScaleChangedCommand
        {
            get
            {
                // Besides refreshing the text from the new selection, it raises PaperSizeScaleTxt
                // explicitly. The setter raises nothing when the text is unchanged, so this makes
                // the view re-read it anyway.
                return paperSizeScaleChangedCommand ?? (paperSizeScaleChangedCommand =
                    new ElravoMvxCommand(() =>
                    {
                        UpdateUIPaperSizeScaleSetting();
                        RaisePropertyChanged(() => PaperSizeScaleTxt);
                    }));
            }
        }
        public ElravoMvxCommand ChangeScaleStatusToRatioCommand
        {
            get
            {
                return changeScaleStatusToRatioCommand ?? (changeScaleStatusToRatioCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        // Logs a trace entry first and then switches the mode. The switch reaches
                        // the setting only through ScaleSetting_PropertyChanged.
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UI, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                        CurrentEnlargeReduce = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                    }));
            }
        }
        public ElravoMvxCommand ChangeScaleStatusToFitToPageCommand
        {
            get
            {
                return changeScaleStatusToFitToPageCommand ?? (changeScaleStatusToFitToPageCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UI, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                        CurrentEnlargeReduce = EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
                    }));
            }
        }
        public ElravoMvxCommand ChangeScaleStatusToPaperSizeScaleCommand
        {
            get
            {
                return changeScaleStatusToPaperSizeScaleCommand ?? (changeScaleStatusToPaperSizeScaleCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UI, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                        CurrentEnlargeReduce = EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                    }));
            }
        }
        public ElravoMvxCommand ChangeScaleStatusToEqualCommand
        {
            get
            {
                return changeScaleStatusToEqualCommand ?? (changeScaleStatusToEqualCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.UI, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                        CurrentEnlargeReduce = EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
                    }));
            }
        }
        public CopyScaleSettingPartViewModel()
        {
            // The collection instance is created once here and reused for the lifetime of the view
            // model, so bindings to it stay attached across Reset.
            PaperSizeScaleCollection = new ObservableCollection<PaperSizeScaleObject>();
        }
        /// <summary>
        /// 初始化界面功能和设置
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="uICopySetting"></param>
        public void Initialize(UICopyCapability capability, UICopySetting uICopySetting)
        {
            // The capability must be in place before UpdataUI, because CustomScale clamps against
            // it. Subscribing afterwards keeps the initial load from writing back into the
            // setting, so an out-of-range stored ratio is clamped in the view only.
            CurrentUICopySetting = uICopySetting;
            CurrentUICopyCapability = capability;
            UpdataUI();
            PropertyChanged += ScaleSetting_PropertyChanged;
        }

        /// <summary>
        /// 更新界面检查项状态
        /// </summary>
        private void UpdataUI()
        {
            // Rebuilt from the capability on every load, so the choices always match the
            // capability list.
            PaperSizeScaleCollection.Clear();
            CustomScale = CurrentUICopySetting.UICopyEnlargeReduce.Ratio;
            for (int i = 0; i < CurrentUICopyCapability.PaperSizeScaleList.Count; i++)
            {
                // AUTO is never offered as a fixed choice. EQUAL mode stores AUTO instead, while
                // the picker shows the first remaining entry.
                if (CurrentUICopyCapability.PaperSizeScaleList[i] != CopyPaperSizeScale.COPYPAPERSIZESCALE_AUTO)
                {
                    PaperSizeScaleCollection.Add(new PaperSizeScaleObject(CurrentUICopyCapability.PaperSizeScaleList[i]));
                }
            }
            // The stored scale is captured before CurrentEnlargeReduce changes. During Reset the
            // handler is already subscribed and may overwrite the setting's scale, with AUTO or
            // with the previous selection, before the lookup below runs.
            var storedPaperSizeScale = CurrentUICopySetting.UICopyEnlargeReduce.PaperSizeScale;
            CurrentEnlargeReduce = CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType;
            // In EQUAL mode the stored scale is AUTO, which is absent from the collection, so the
            // first entry is selected directly.
            if (CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType == EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL)
            {
                SelectedPaperSizeScale = PaperSizeScaleCollection.FirstOrDefault();
            }
            else
            {
                // Falls back to the first entry when the stored scale is not offered. An empty
                // collection leaves the selection null.
                SelectedPaperSizeScale = PaperSizeScaleCollection.FirstOrDefault(item => item.PaperSizeScale == storedPaperSizeScale) ?? PaperSizeScaleCollection.FirstOrDefault();
            }
            UpdateUIPaperSizeScaleSetting();
        }

        /// <summary>
        /// 获取系数与缩放类型关系的字典
        /// </summary>
        public static Dictionary<string, CopyPaperSizeScale> GetPaperSizeScaleByName()
        {
            // Covers every enum value, AUTO included, and resolves both services on each call. Two
            // values whose localized names coincide make Dictionary.Add throw ArgumentException.
            IDisplayNameService nameService = Mvx.Resolve<IDisplayNameService>();
            ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();
            var nameByVariable = new Dictionary<string, CopyPaperSizeScale>();
            foreach (var item in Enum.GetValues(typeof(CopyPaperSizeScale)))
            {
                nameByVariable.Add(nameService.Get((CopyPaperSizeScale)item, localizeService), (CopyPaperSizeScale)item);
            }
            return nameByVariable;
        }

        /// <summary>
        /// 缩放比下拉框更改后，更新缩放文本框内容
        /// </summary>
        public void UpdateUIPaperSizeScaleSetting()
        {
            // A null selection, for example from an empty collection, leaves the text unchanged.
            if (SelectedPaperSizeScale != null)
            {
                PaperSizeScaleTxt = SelectedPaperSizeScale.DisplayNamePercent;
            }
        }

        /// <summary>
        /// 当缩放页面的输入框内容修改时更新当前设置内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ScaleSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matches on property name strings, so renaming any of these three properties silently
            // stops the write-back.
            if (e.PropertyName == "CustomScale")
            {
                CurrentUICopySetting.UICopyEnlargeReduce.Ratio = CustomScale;
            }
            if (e.PropertyName == "CurrentEnlargeReduce")
            {
                // The enum values are compared through their names. Each branch writes the type
                // and sets FitToPage, which is true only for fit-to-page.
                if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL.ToString())
                {
                    // Selecting the first entry raises SelectedPaperSizeScale, which re-enters
                    // this handler and writes EQUAL and AUTO. The lines below then write the same
                    // values again and clear FitToPage.
                    SelectedPaperSizeScale = PaperSizeScaleCollection.FirstOrDefault();
                    UpdateUIPaperSizeScaleSetting();
                    CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
                    CurrentUICopySetting.UICopyEnlargeReduce.PaperSizeScale = CopyPaperSizeScale.COPYPAPERSIZESCALE_AUTO;
                    CurrentUICopySetting.UICopyEnlargeReduce.FitToPage = false;
                }
                else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE.ToString())
                {
                    CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                    // With no selection, the previously stored scale is kept.
                    if (SelectedPaperSizeScale != null)
                    {
                        CurrentUICopySetting.UICopyEnlargeReduce.PaperSizeScale = selectedPaperSizeScale.PaperSizeScale;
                    }
                    CurrentUICopySetting.UICopyEnlargeReduce.FitToPage = false;
                }
                else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO.ToString())
                {
                    // Ratio mode leaves the stored paper-size scale untouched. Only the
                    // CustomScale branch above writes Ratio.
                    CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                    CurrentUICopySetting.UICopyEnlargeReduce.FitToPage = false;
                }
                else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE.ToString())
                {
                    CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
                    CurrentUICopySetting.UICopyEnlargeReduce.FitToPage = true;
                }
            }
            if (e.PropertyName == "SelectedPaperSizeScale")
            {
                if (SelectedPaperSizeScale != null)
                { 
                    // A selection change updates the stored scale only in paper-size-scale mode.
                    // In the other modes it rewrites the type alone, so picking an entry while in
                    // ratio or fit-to-page mode keeps the old stored scale.
                    if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL.ToString())
                    {
                        CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
                        CurrentUICopySetting.UICopyEnlargeReduce.PaperSizeScale = CopyPaperSizeScale.COPYPAPERSIZESCALE_AUTO;
                    }
                    else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE.ToString())
                    {
                        CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                        if (SelectedPaperSizeScale != null)
                        {
                            CurrentUICopySetting.UICopyEnlargeReduce.PaperSizeScale = selectedPaperSizeScale.PaperSizeScale;
                        }
                    }
                    else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO.ToString())
                    {
                        CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                    }
                    else if (CurrentEnlargeReduce.ToString() == EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE.ToString())
                    {
                        CurrentUICopySetting.UICopyEnlargeReduce.EnlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
                    }
                }
            }
        }

        /// <summary>
        /// 更新排他关系
        /// </summary>
        /// <param name="exclustionTuple"></param>
        public override void UpdateExclustion(AdvancedCopySettingValidity exclustionTuple)
        {
            // Starts from valid on every call, so an earlier error is cleared. A null tuple or a
            // null EnlargeReduce entry leaves the panel valid.
            IsValid = true;
            ErrorMessage = null;
            if (exclustionTuple != null)
            {
                if (exclustionTuple.EnlargeReduce != null)
                {
                    // Item1 false marks the panel invalid and takes Item2 as the message shown.
                    if (!exclustionTuple.EnlargeReduce.Item1)
                    {
                        IsValid = false;
                        ErrorMessage = exclustionTuple.EnlargeReduce.Item2;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 重置机能状态
        /// </summary>
        /// <param name="newSetting"></param>
        public override void Reset(UICopySetting newSetting)
        {
            // The capability is kept, and only the setting is swapped. The handler subscribed by
            // Initialize stays attached, so values clamped or defaulted during UpdataUI are
            // written into newSetting. Reset therefore relies on Initialize having run first.
            CurrentUICopySetting = newSetting;
            UpdataUI();
        }
        public class PaperSizeScaleObject
        {
            /// <summary>
            /// Both services are resolved once for each instance, in the constructor.
            /// </summary>
            private IDisplayNameService displayNameService;
            private ILocalizeService localizeService;
            public CopyPaperSizeScale PaperSizeScale { get; }
            public string DisplayName
            {
                // Looked up on every read, so it always reflects the localize service's current
                // state.
                get { return displayNameService.Get(PaperSizeScale, localizeService); }
            }
            public string DisplayNamePercent
            {
                // Returns the text fixed when the outer class's static table was built, and throws
                // if the scale has no entry there.
                get { return PaperSizeScaleTxtTable[PaperSizeScale]; }
            }
            public PaperSizeScaleObject(CopyPaperSizeScale paperSizeScales)
            {
                displayNameService = Mvx.Resolve<IDisplayNameService>();
                localizeService = Mvx.Resolve<ILocalizeService>();
                PaperSizeScale = paperSizeScales;
            }
        }
    }
}
