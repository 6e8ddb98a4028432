/*
 * Backs the print detail settings dialog. It turns the printer's capability lists into named
 * picker sections and exposes each current selection as a bindable property. It reports the
 * outcome to the dialog service's listener. Each Selected* setter writes straight into the shared
 * printSettings object and raises its change notice. The copy count is kept in its own field and
 * written back only when OK runs FinishSetting. The reset command swaps printSettings for the
 * default object and re-notifies every bound property, and choosing a print quality also picks a
 * resolution from the capability list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    public class PrintDetailSettingViewModel : MvxViewModel
    {
        private IPrintDetailSettingDialogService service;
        private IDisplayNameService displayNameService;
        private ILocalizeService localizeService;
        /// <summary>
        /// Read once at construction to build the picker sections, and read again by SetResolution
        /// each time the print quality changes.
        /// </summary>
        private UIPrintCapability printCapabilities;
        /// <summary>
        /// The setting object that every Selected* property reads and writes. SetToDefaultUISetting
        /// replaces it, so bound getters must be re-notified after that.
        /// </summary>
        private UIPrintSetting printSettings;
        /// <summary>
        /// Held only for the reset command, which makes it the current printSettings.
        /// </summary>
        private UIPrintSetting defaultUISetting;
        private IDeviceTableService deviceTableService;

        /// <summary>
        /// The three services come from the MvvmCross container through Mvx.Resolve, so they must
        /// be registered before this view model is built.
        /// </summary>
        public PrintDetailSettingViewModel(
            IPrintDetailSettingDialogService service,
            UIPrintCapability capabilities,
            UIPrintSetting currentSettings,
            UIPrintSetting defaultUISetting)
        {
            this.service = service;
            this.printCapabilities = capabilities;
            this.printSettings = currentSettings;
            this.defaultUISetting = defaultUISetting;
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.localizeService = Mvx.Resolve<ILocalizeService>();
            this.deviceTableService = Mvx.Resolve<IDeviceTableService>();
            // Runs last because it reads printSettings, localizeService and deviceTableService,
            // which must already be assigned above.
            InitializeSettingDisplayInfo(displayNameService, capabilities);
        }

        /// <summary>
        /// Builds one SettingDisplayInfo per setting group. The section title is looked up by
        /// SettingType, and each item pairs a display name with its raw value. The Select queries
        /// are deferred, but the ObservableCollection in SettingDisplayInfo enumerates them at
        /// once, so every name lookup happens here in capability list order. An empty capability
        /// list gives a section with no items. Copy is set through its setter, which also refreshes
        /// both copy commands' can-execute state.
        /// </summary>
        private void InitializeSettingDisplayInfo(IDisplayNameService service, UIPrintCapability caps)
        {
            //コピー枚数
            Copy = this.printSettings.Copy;

            //メディアタイプ名
            var mediaTypeDisplayInfo = caps.MediaTypeList.Select(e => new SettingItemDisplayInfo<PrintMediaType>(service.Get(e), e));
            this.MediaTypeDisplayInfo = new SettingDisplayInfo<PrintMediaType>(service.Get(SettingType.PrintMediaType), mediaTypeDisplayInfo);

            //メディアサイズ名
            var mediaSizeDisplayInfo = caps.MediaSizeList.Select(e => new SettingItemDisplayInfo<MediaSize>(service.Get(e, this.localizeService), e));
            // Media size names are the only ones looked up with the localize service as well.
            this.MediaSizeDisplayInfo = new SettingDisplayInfo<MediaSize>(service.Get(SettingType.PrintPaperSize), mediaSizeDisplayInfo);

            //縁なし指定名
            var borderlessDisplayInfo = caps.BorderlessList.Select(e => new SettingItemDisplayInfo<bool>(service.GetBorderless(e), e));
            // Borderless items are the bool values from the capability list, named through
            // GetBorderless rather than the generic Get.
            this.BorderlessDisplayInfo = new SettingDisplayInfo<bool>(service.Get(SettingType.PrintBorderless), borderlessDisplayInfo);

            //レイアウト種別名
            var layoutTypeDisplayInfo = caps.LayoutTypeList.Select(e => new SettingItemDisplayInfo<LayoutType>(service.Get(e), e));
            this.LayoutTypeDisplayInfo = new SettingDisplayInfo<LayoutType>(service.Get(SettingType.PrintLayout), layoutTypeDisplayInfo);

            //Duplex名
            var duplexeTypeDisplayInfo = caps.DuplexList.Select(e => new SettingItemDisplayInfo<Duplex>(service.Get(e), e));
            this.DuplexDisplayInfo = new SettingDisplayInfo<Duplex>(service.Get(SettingType.PrintDuplex), duplexeTypeDisplayInfo);

            //プリントカラー種別名
            IEnumerable<SettingItemDisplayInfo<PrintColor>> printColorTypeDisplayInfo;
            //BHS21 Mono
            if (this.deviceTableService.Is_BHS21_Mono(ApplicationService.Instance.CurrentDevice?.ModelName))
            {
                // When Is_BHS21_Mono returns true for the current model, the color section gets no
                // items, whatever PrintColorTypeList holds. The model name comes through a
                // null-conditional access, so null is passed when there is no current device. The
                // section title key is SettingType.PrintColorMono.
                printColorTypeDisplayInfo = Enumerable.Empty<SettingItemDisplayInfo<PrintColor>>();
            }
            else
            {
                printColorTypeDisplayInfo = caps.PrintColorTypeList.Select(e => new SettingItemDisplayInfo<PrintColor>(service.Get(e), e));
            }
            this.PrintColorTypeDisplayInfo = new SettingDisplayInfo<PrintColor>(service.Get(SettingType.PrintColorMono), printColorTypeDisplayInfo);

            //プリント画質種別名
            var printQualityTypeDisplayInfo = caps.PrintQualityTypeList.Select(e => new SettingItemDisplayInfo<PrintQualityType>(service.Get(e), e));
            this.PrintQualityTypeDisplayInfo = new SettingDisplayInfo<PrintQualityType>(service.Get(SettingType.PrintQuality), printQualityTypeDisplayInfo);
        }

        /// <summary>
        /// タイトルを取得する
        /// </summary>
        public string Title
        {
            get
            {
                // Looked up on every read, not cached.
                return this.displayNameService.Get(DialogType.PrintDetailSetting);
            }
        }

        private ElravoMvxCommand setToDefaultCommand;

        /// <summary>
        /// 初期化するCommandを取得する
        /// </summary>
        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                // Created on first read and reused afterwards, so the view always binds the same
                // command instance. Every command here follows this lazy pattern.
                return setToDefaultCommand ??
                    (this.setToDefaultCommand = new ElravoMvxCommand(async () =>
                    {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, callerLineNumber: 77);

                        // The trace log write is awaited first, so the reset runs only after it
                        // completes.
                        SetToDefaultUISetting();
                    }));
            }
        }

        private ElravoMvxCommand okCommand;

        /// <summary>
        /// OKボタン押下で実行するCommandを取得する
        /// </summary>
        public ElravoMvxCommand OKCommand
        {
            get
            {
                return this.okCommand ??
                    (this.okCommand = new ElravoMvxCommand(async () =>
                    {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, callerLineNumber: 92);
                        FinishSetting();
                    }));
            }
        }

        /// <summary>
        /// 設定を終了する（OK時）
        /// </summary>
        private void FinishSetting()
        {
            // The listener is fetched from the service when OK is pressed, not at construction.
            var listener = this.service.GetListener();
            // Copy lives in its own field while the dialog is open, and this is the only place it
            // is written back into printSettings. The other selections were already stored by
            // their setters.
            printSettings.Copy = Copy;
            // The listener receives the current printSettings object: the one the Selected*
            // setters edited, or the default object if a reset happened.
            listener.SettingFinished(this.service, this.printSettings);
        }

        private ElravoMvxCommand cancelCommand;

        /// <summary>
        /// Cancelボタン押下で実行するCommandを取得する
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return this.cancelCommand ??
                    (this.cancelCommand = new ElravoMvxCommand(async () =>
                    {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, callerLineNumber: 113);
                        CancelSetting();
                    }));
            }
        }

        /// <summary>
        /// 設定を終了する（Cancel時）
        /// </summary>
        private void CancelSetting()
        {
            // Only the service is passed and no settings are handed back. Choices made through the
            // Selected* setters already sit in printSettings, while the Copy field is not written
            // back on this path.
            this.service.GetListener().SettingCanceled(this.service);
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<PrintMediaType> MediaTypeDisplayInfo { get; set; }

        /// <summary>
        /// 用紙種類を選択するコントロールを表示するかどうかを取得する
        /// </summary>
        public bool IsMediaTypeVisible
        {
            get
            {
                // Hidden when the section is null or has no items, for example when MediaTypeList
                // is empty.
                return this.MediaTypeDisplayInfo != null && this.MediaTypeDisplayInfo.Items.Count > 0;
            }
        }

        /// <summary>
        /// 選択中の用紙種類を取得する
        /// </summary>
        public PrintMediaType SelectedMediaType
        {
            get { return this.printSettings.MediaType; }
            set
            {
                // Writes straight into printSettings. Nothing checks that the value is one of the
                // listed items.
                this.printSettings.MediaType = value;
                this.RaisePropertyChanged(() => this.SelectedMediaType);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<MediaSize> MediaSizeDisplayInfo { get; set; }

        /// <summary>
        /// 選択中のメディアサイズを取得する
        /// </summary>
        public MediaSize SelectedMediaSize
        {
            get { return this.printSettings.MediaSize; }
            set
            {
                this.printSettings.MediaSize = value;
                this.RaisePropertyChanged(() => this.SelectedMediaSize);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<bool> BorderlessDisplayInfo { get; set; }

        /// <summary>
        /// 選択中の縁なし指定を取得する
        /// </summary>
        public bool SelectedBorderless
        {
            get { return this.printSettings.Borderless; }
            set
            {
                this.printSettings.Borderless = value;
                this.RaisePropertyChanged(() => this.SelectedBorderless);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<LayoutType> LayoutTypeDisplayInfo { get; set; }

        /// <summary>
        /// 選択中の印刷レイアウト種別を取得する
        /// </summary>
        public LayoutType SelectedLayoutType
        {
            get { return this.printSettings.LayoutType; }
            set
            {
                this.printSettings.LayoutType = value;
                this.RaisePropertyChanged(() => this.SelectedLayoutType);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<Duplex> DuplexDisplayInfo { get; set; }

        /// <summary>
        /// 選択中のDuplex種別を取得する
        /// </summary>
        public Duplex SelectedDuplex
        {
            get { return this.printSettings.Duplex; }
            set
            {
                this.printSettings.Duplex = value;
                this.RaisePropertyChanged(() => this.SelectedDuplex);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<PrintColor> PrintColorTypeDisplayInfo { get; set; }

        /// <summary>
        /// 選択中のモノクロ設定種別を取得する
        /// </summary>
        public PrintColor SelectedPrintColorType
        {
            get { return this.printSettings.PrintColorType; }
            set
            {
                this.printSettings.PrintColorType = value;
                this.RaisePropertyChanged(() => this.SelectedPrintColorType);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<PrintQualityType> PrintQualityTypeDisplayInfo { get; set; }

        /// <summary>
        /// 選択中のプリント画質種別を取得する
        /// </summary>
        public PrintQualityType SelectedPrintQualityType
        {
            get { return this.printSettings.PrintQualityType; }
            set
            {
                this.printSettings.PrintQualityType = value;
                // The resolution is updated before the change notice, so anything reacting to the
                // quality notice already finds the new resolution in printSettings.
                this.SetResolution(value);
                this.RaisePropertyChanged(() => this.SelectedPrintQualityType);
            }
        }

        private void SetResolution(PrintQualityType printQualityType)
        {
            // HIGH and FINE ask for 600x600 dpi. Every other quality asks for 300x300.
            if (printQualityType == PrintQualityType.PRINT_QUALITY_HIGH || printQualityType == PrintQualityType.PRINT_QUALITY_FINE)
            {
                this.SetResolution(Resolution.CreateBuilder().SetXdpi(600).SetYdpi(600).Build());
            }
            else
            {
                this.SetResolution(Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).Build());
            }
        }

        private void SetResolution(Resolution resolution)
        {
            // Example: FINE asks for 600x600. If the capability list holds only 300x300 and
            // 1200x1200, the first entry, 300x300, is used instead. With an empty list the
            // resolution stays as it was. A match depends on how Resolution compares inside
            // Contains.
            if (this.printCapabilities.ResolutionList.Contains(resolution))
            {
                this.printSettings.Resolution = resolution;
            }
            else if (this.printCapabilities.ResolutionList.Count > 0)
            {
                this.printSettings.Resolution = this.printCapabilities.ResolutionList[0];
            }
        }

        /// <summary>
        /// 設定値を初期化する
        /// </summary>
        private void SetToDefaultUISetting()
        {
            // From here the getters read the default settings, so every bound property must be
            // re-notified below.
            this.printSettings = this.defaultUISetting;
            // Copy is refreshed separately because it is held in its own field. Its setter stays
            // silent if the value is unchanged, and RaiseAllSettingPropertyChanged notifies it
            // anyway.
            this.Copy = this.printSettings.Copy;
            RaiseAllSettingPropertyChanged();
        }

        /// <summary>
        /// すべてのPropertyが変更した通知を行う
        /// </summary>
        private void RaiseAllSettingPropertyChanged()
        {
            // Covers every Selected* property plus Copy. A new selectable setting must be added
            // here, or a reset will leave its control showing the old value.
            this.RaisePropertyChanged(() => this.SelectedMediaType);
            this.RaisePropertyChanged(() => this.SelectedMediaSize);
            this.RaisePropertyChanged(() => this.SelectedBorderless);
            this.RaisePropertyChanged(() => this.SelectedLayoutType);
            this.RaisePropertyChanged(() => this.SelectedDuplex);
            this.RaisePropertyChanged(() => this.SelectedPrintColorType);
            this.RaisePropertyChanged(() => this.SelectedPrintQualityType);
            this.RaisePropertyChanged(() => this.SelectedPrintInputTray);
            this.RaisePropertyChanged(() => this.SelectedPrintOutputBin);
            this.RaisePropertyChanged(() => this.SelectedUseStandardOutputBinWhenFull);
            this.RaisePropertyChanged(() => this.Copy);
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<PrintInputTray> PrintInputTrayDisplayInfo { get; set; }

        /// <summary>
        /// 選択中の給紙トレイ種別を取得する
        /// </summary>
        public PrintInputTray SelectedPrintInputTray
        {
            get { return this.printSettings.PrintInputTray; }
            set
            {
                this.printSettings.PrintInputTray = value;
                this.RaisePropertyChanged(() => this.SelectedPrintInputTray);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<PrintOutputBin> PrintOutputBinDisplayInfo { get; set; }

        /// <summary>
        /// 選択中の排紙トレイ種別を取得する
        /// </summary>
        public PrintOutputBin SelectedPrintOutputBin
        {
            get { return this.printSettings.PrintOutputBin; }
            set
            {
                this.printSettings.PrintOutputBin = value;
                this.RaisePropertyChanged(() => this.SelectedPrintOutputBin);
            }
        }

        /// <summary>
        /// 名称を表すモデルを取得する
        /// </summary>
        public SettingDisplayInfo<bool> UseStandardOutputBinWhenFullDisplayInfo { get; set; }

        /// <summary>
        /// 選択中のUseStandardOutputBinWhenFullを取得する
        /// </summary>
        public bool SelectedUseStandardOutputBinWhenFull
        {
            get { return this.printSettings.UseStandardOutputBinWhenFull; }
            set
            {
                this.printSettings.UseStandardOutputBinWhenFull = value;
                this.RaisePropertyChanged(() => this.SelectedUseStandardOutputBinWhenFull);
            }
        }

        private int copy;

        /// <summary>
        /// The setter does not clamp, so the 1 to 99 range is kept only by the plus and minus
        /// commands. The initial value is taken from printSettings as it is. A value equal to the
        /// current one returns early with no notices.
        /// </summary>
        public int Copy
        {
            get
            {
                return copy;
            }
            set
            {
                if (copy == value) return;

                this.copy = value;
                this.RaisePropertyChanged(() => Copy);

                // Both commands' can-execute depends on Copy, so each change re-queries them.
                // Example: going from 98 to 99 makes CopyPlusCanExecute false and disables plus.
                // Reading these properties creates the commands on first use.
                CopyMinusCommand.RaiseCanExecuteChanged();
                CopyPlusCommand.RaiseCanExecuteChanged();

            }
        }

        private ElravoMvxCommand copyPlusCommand;

        public ElravoMvxCommand CopyPlusCommand
        {
            get
            {
                return this.copyPlusCommand ??
                    (this.copyPlusCommand = new ElravoMvxCommand(async () =>
                    {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, callerLineNumber: 387);
                        CopyPlusExecute();
                    },
                    () =>
                    {
                        return CopyPlusCanExecute();
                    }));
            }
        }
        private void CopyPlusExecute()
        {
            // Repeats the can-execute check, so a call that arrives while disabled still cannot
            // pass 99.
            if (this.Copy < 99)
            {
                this.Copy++;
            }
        }
        private bool CopyPlusCanExecute()
        {
            return this.Copy < 99;
        }

        private ElravoMvxCommand copyMinusCommand;

        public ElravoMvxCommand CopyMinusCommand
        {
            get
            {
                return this.copyMinusCommand ??
                    (this.copyMinusCommand = new ElravoMvxCommand(async () =>
                    {
                        await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, callerLineNumber: 416);
                        CopyMinusExecute();
                    },
                    () =>
                    {
                        return CopyMinusCanExecute();
                    }));
            }
        }
        private void CopyMinusExecute()
        {
            // Repeats the can-execute check, so the count never drops below 1 through this
            // command.
            if (this.Copy > 1)
            {
                this.Copy--;
            }
        }
        private bool CopyMinusCanExecute()
        {
            return this.Copy > 1;
        }

        /// <summary>
        /// 設定情報のモデル（詳細設定のグループ別セクションに表示する情報）を表すクラス
        /// </summary>
        /// <typeparam name="T">詳細設定の値の型</typeparam>
        public class SettingDisplayInfo<T>
        {
            /// <summary>
            /// インスタンスを初期化する
            /// </summary>
            /// <param name="name">表示名称</param>
            /// <param name="items">ピッカーに表示する情報</param>
            public SettingDisplayInfo(string name, IEnumerable<SettingItemDisplayInfo<T>> items)
            {
                this.Name = name;
                // The items are enumerated once into a new ObservableCollection, so later changes
                // to the source sequence do not show up. The collection itself can be edited or
                // replaced through Items.
                this.Items = new ObservableCollection<SettingItemDisplayInfo<T>>(items);
            }

            /// <summary>
            /// 表示名称を取得する
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// ピッカーに表示する内容を取得する
            /// </summary>
            public ObservableCollection<SettingItemDisplayInfo<T>> Items { get; set; }
        }

        /// <summary>
        /// ピッカーに設定する内容
        /// </summary>
        /// <typeparam name="T">詳細設定の値の型</typeparam>
        public class SettingItemDisplayInfo<T>
        {
            /// <summary>
            /// インスタンスを初期化する
            /// </summary>
            /// <param name="name">表示名称</param>
            /// <param name="rawValue">設定値</param>
            public SettingItemDisplayInfo(string name, T rawValue)
            {
                // Name is the text shown for the item, and RawValue is the setting value the item
                // stands for.
                this.Name = name;
                this.RawValue = rawValue;
            }

            /// <summary>
            /// 表示名称を取得する
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// 実際に適用する値を取得する
            /// </summary>
            public T RawValue { get; private set; }
        }
    }
}
