using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions;
using Elravo.Functions.Log;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// 「詳細設定」画面用のビューモデル
    /// </summary>
    public partial class AdvancedScanSettingViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IMessageDialogListener, ISaveShareSettingViewModelListener
    {
        /// <summary>
        /// 操作のモード
        /// </summary>
        public enum OperationModes
        {
            // 通常のスキャン画面にいる
            NormalScanWithHighEnd,
            // ワークフローの新規作成ダイアログにいて、High-endモデルで操作しています
            CreateWorkflowWithHighEnd,
            // ワークフローの編集ダイアログにいて、High-endモデルで操作しています
            EditWorkflowWithHighEnd,
            // その他操作
            Other
        }

        #region binding properties
        /// <summary>
        /// 設定対象のカテゴリーリストのビューモデルのコレクション
        /// </summary>
        public ObservableCollection<AdvancedScanSettingCategoryDisplayObject> AdvancedScanSettingCategoryDisplayObjectCollection { get; private set; }
        /// <summary>
        /// 設定対象のカテゴリ
        /// </summary>
        public CollectionViewSource AdvancedScanSettingCategoryCollectionViewSource { get; private set; }

        /// <summary>
        /// Backing field for the selected category. It stays null until CreateSettinglList selects
        /// the first category, and stays null if the category list is empty. CanShowPreset and
        /// UpdateCurrentViewModel both read its AdvancedScanSettingCategory, so they rely on a
        /// category having been selected.
        /// </summary>
        private AdvancedScanSettingCategoryDisplayObject selectedSettingCategoryItem;
        /// <summary>
        /// 選択中の設定対象のカテゴリ
        /// </summary>
        public AdvancedScanSettingCategoryDisplayObject SelectedSettingCategoryItem
        {
            get
            {
                return selectedSettingCategoryItem;
            }
            set
            {
                // There is no equality check here, so assigning the same item again still raises
                // both notifications and re-runs UpdateCurrentViewModel.
                selectedSettingCategoryItem = value;
                // ビューをセッターから叩きたくないので、明示的にビューに名前を伝えてる
                RaisePropertyChanged(() => SelectedSettingCategoryItem);
                // CanShowPreset depends on the selected category, so the view is told to re-read
                // it whenever the selection changes.
                RaisePropertyChanged(() => CanShowPreset);
                // Swaps the content pane to the child view model of the newly selected category.
                // This runs after the notifications, so bindings to the selection are already
                // updated when CurrentViewModel changes.
                UpdateCurrentViewModel();
            }
        }

        /// <summary>
        /// Holds one of the values of viewModelDic: the child view model of the selected category,
        /// shown as the dialog's content.
        /// </summary>
        private MvvmCross.Core.ViewModels.MvxViewModel currentViewModel;
        /// <summary>
        /// 現在のビューモデル
        /// </summary>
        public MvvmCross.Core.ViewModels.MvxViewModel CurrentViewModel
        {
            get { return currentViewModel; }
            set
            {
                // Selecting a category whose child is already current raises no second change
                // notification.
                if (this.currentViewModel != value)
                {
                    this.currentViewModel = value;
                    RaisePropertyChanged(() => CurrentViewModel);
                }
            }
        }

        /// <summary>
        /// 実際に表示されている画面
        /// </summary>
        public OperationModes OperationMode
        {
            // Computed on every read from the device capability, the panel's scan setting mode and
            // the shared workflow mode; nothing is cached. Example: a high-end model in Workflow
            // mode with WorkflowMode.Edit gives EditWorkflowWithHighEnd, and any non-high-end
            // model gives Other whatever the mode.
            get
            {
                // Normalモデルの時は、詳細設定でやるワークフローモードはない
                if (!deviceInfoCapability.IsHighEndModel)
                    return OperationModes.Other;

                // Normal scan mode maps to Other, so NormalScanWithHighEnd is not produced by this
                // getter; only Other, CreateWorkflowWithHighEnd and EditWorkflowWithHighEnd can
                // come out of it.
                if (scanParametersPanelViewModel.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Normal)
                    return OperationModes.Other;
                else if (scanParametersPanelViewModel.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Workflow)
                {
                    // The workflow mode is read from the NavigationDataStore singleton, the same
                    // store FinishSetting consults when choosing which workflow changes to log.
                    switch (NavigationDataStore.GetInstance().WorkflowMode)
                    {
                        case WorkflowMode.Create:
                            return OperationModes.CreateWorkflowWithHighEnd;
                        case WorkflowMode.Edit:
                            return OperationModes.EditWorkflowWithHighEnd;
                        default:
                            // 発生しないはず
                            return OperationModes.Other;
                    }
                }
                return OperationModes.Other;
            }
        }

        /// <summary>
        /// プリセットを見せてよいか
        /// </summary>
        public bool CanShowPreset
        {
            // Presets are offered only when the panel allows them and the device is a high-end
            // model. After that, only the five scan-parameter categories qualify. Example:
            // Workflow mode with Feed selected gives true, while Workflow mode with Index or
            // MetaData selected gives false.
            get
            {
                if (!scanParametersPanelViewModel.CanShowPreset || !scanParametersPanelViewModel.DeviceInfoCapability.IsHighEndModel)
                    return false;

                // カテゴリーの選択状態で見せてよいか判定
                switch (scanParametersPanelViewModel.scanSettingMode)
                {
                    case ScanParametersPanelViewModel.ScanSettingMode.Normal:
                    case ScanParametersPanelViewModel.ScanSettingMode.Workflow:
                        // Reads the selected item without a null check, so this point is reached
                        // only once a category has been selected.
                        switch (selectedSettingCategoryItem.AdvancedScanSettingCategory)
                        {
                            case AdvancedScanSettingCategory.Basic:
                            case AdvancedScanSettingCategory.DocumentCorrection:
                            case AdvancedScanSettingCategory.Feed:
                            case AdvancedScanSettingCategory.ImageCorrection:
                            case AdvancedScanSettingCategory.MonochromeImageAdjustment:
                                return true;
                        }
                        // Any other scan setting mode, and any category not listed above, falls
                        // through to false.
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// プリセットの名前リスト
        /// </summary>
        public String[] PresetNames
        {
            // A new array is projected from the panel's preset collection on every read. Its order
            // matches the collection, which is the order SelectedPresetIndex uses for its index.
            get { return scanParametersPanelViewModel.PresetDisplayObjectCollection.Select(i => i.DisplayName).ToArray(); }
        }
        /// <summary>
        /// 選択中のプリセットのIndex
        /// </summary>
        public int SelectedPresetIndex
        {
            // Gets the index by comparing PresetSettingType values instead of object references.
            // Example: if the selected preset's type matches the third item, the result is 2; if
            // no item matches, the result is -1.
            get
            {
                // The panel's SelectedPreset is read without a null check.
                var selectedItem = scanParametersPanelViewModel.SelectedPreset.PresetSettingType;

                // Takes a snapshot of the collection, so the loop indexes a stable array.
                var items = scanParametersPanelViewModel.PresetDisplayObjectCollection.ToArray();
                for (var i = 0; i < items.Length; i++)
                {
                    if (items[i].PresetSettingType == selectedItem)
                        return i;
                }
                // No preset in the collection has the selected type.
                return -1;
            }
            set
            {
                // -1, the no-match value of the getter, is ignored, so nothing is reset for an
                // empty selection.
                if (value == -1)
                    return;
                // Stores the children's current merged values in the panel before the preset is
                // applied. Each child's Reset below then receives that same panel property after
                // PresetChanged has run on it.
                scanParametersPanelViewModel.CurrentUIScanDisplaySetting = GetUIScanDisplaySetting();

                // presetパネル内の値を変更する
                scanParametersPanelViewModel.PresetChanged(scanParametersPanelViewModel.PresetDisplayObjectCollection[value].PresetSettingType);

                // プリセット適応のため
                foreach (var categoryViewModel in viewModelDic.Values)
                {
                    // The General and SaveShare children are left untouched by presets. For each
                    // other child, Reset's second argument is true only when its type matches the
                    // type of the child for the selected category, that is, for the category on
                    // screen.
                    if (categoryViewModel.GetType() != typeof(GeneralSettingViewModel) && categoryViewModel.GetType() != typeof(SaveShareSettingViewModel))
                        categoryViewModel.Reset(scanParametersPanelViewModel.CurrentUIScanDisplaySetting, viewModelDic[SelectedSettingCategoryItem.AdvancedScanSettingCategory].GetType() == categoryViewModel.GetType());
                }
                // Re-merges and revalidates after the reset, so category error marks and the
                // children's states match the new preset values.
                ValidateViewModelListAndCategoryCollection();
            }
        }
        #endregion

        /// <summary>
        /// ローカルのメッセージダイアログサービスのハンドル
        /// </summary>
        private readonly IMessageDialogService messageDialogService = MvvmCross.Platform.Mvx.Resolve<IMessageDialogService>();

        /// <summary>
        /// 再利用可能なサービスのハンドル
        /// </summary>
        private readonly IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();

        #region field
        /// <summary>
        /// 詳細設定ダイアログのサービス
        /// </summary>
        private IAdvancedScanSettingDialogService advancedScanSettingDialogService;

        /// <summary>
        /// view表示時の初期表示カテゴリ
        /// </summary>
        private AdvancedScanSettingCategory initCategory;

        /// <summary>
        /// 各カテゴリの設定項目のビューモデルのリスト
        /// </summary>
        private List<AdvancedScanSettingViewModelBase> viewModelList = new List<AdvancedScanSettingViewModelBase>();
        /// <summary>
        /// 各カテゴリの設定項目のビューモデルの辞書
        /// </summary>
        public Dictionary<AdvancedScanSettingCategory, AdvancedScanSettingViewModelBase> viewModelDic = new Dictionary<AdvancedScanSettingCategory, AdvancedScanSettingViewModelBase>();

        /// <summary>
        /// UIスキャン設定可能能力情報
        /// </summary>
        private UIScanDisplayCapability uiScanDisplayCapability;

        /// <summary>
        /// デバイスの詳細能力
        /// </summary>
        private DeviceInfoCapability deviceInfoCapability;

        /// <summary>
        /// 現在のスキャン設定
        /// </summary>
        private UIScanDisplaySetting currentUIScanDisplaySetting;

        /// <summary>
        /// UIスキャンデフォルト設定情報
        /// </summary>
        private UIScanDisplaySetting defaultUIScanDisplaySetting;

        /// <summary>
        /// 詳細設定値の妥当性情報
        /// </summary>
        private AdvancedScanSettingValidity advancedScanSettingValidity;

        /// <summary>
        /// 詳細設定ビューモデルのメッセージの登録トークン
        /// </summary>
        private MvvmCross.Plugins.Messenger.MvxSubscriptionToken updateAdvancedScanSettingViewModelMessageSubscriptionToken;

        /// <summary>
        /// スキャン設定パネル
        /// </summary>
        private ScanParametersPanelViewModel scanParametersPanelViewModel;

        /// <summary>
        /// ヘルプファイルのサービス
        /// </summary>
        private readonly IHelpFileService helpFileService;

        /// <summary>
        /// メタデータの値の暗号化のサービス
        /// </summary>
        private readonly IMetadataValueEncryptService metadataValueEncryptService;

        /// <summary>
        /// Backing fields for the lazily created commands. Each one is built on the first read of
        /// its property, including the two commands defined in the other part of this class.
        /// </summary>
        private ElravoMvxCommand viewLoadedCommand;
        private ElravoMvxCommand okCommand;
        private ElravoMvxCommand resetCommand;
        #endregion

        /// <summary>
        /// Constructors.
        /// </summary>
        /// <param name="scanDetailSettingDialogService">詳細設定ダイアログのサービス</param>
        /// <param name="uiScanDisplayCapability">UIスキャン設定可能能力情報</param>
        /// <param name="currentUIScanDisplaySetting">現在のスキャン設定</param>
        /// <param name="defaultUIScanDisplaySetting">UIスキャンデフォルト設定情報</param>
        /// <param name="scanParametersPanelViewModel">スキャン設定パネル</param>
        /// <param name="deviceInfoCapability">デバイスの詳細能力</param>
        /// <param name="initCategory">初期カテゴリ</param>
        public AdvancedScanSettingViewModel(
            IAdvancedScanSettingDialogService scanDetailSettingDialogService,
            UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting,
            ScanParametersPanelViewModel scanParametersPanelViewModel,
            DeviceInfoCapability deviceInfoCapability,
            AdvancedScanSettingCategory initCategory)
        {
            // The panel must be stored before CreateSettinglList runs, because the Feed case there
            // reads the field's scanSettingMode.
            this.scanParametersPanelViewModel = scanParametersPanelViewModel;

            // The display collection has to exist before CreateSettinglList adds one entry per
            // category to it.
            this.AdvancedScanSettingCategoryDisplayObjectCollection = new ObservableCollection<AdvancedScanSettingCategoryDisplayObject>();

            this.advancedScanSettingDialogService = scanDetailSettingDialogService;

            this.uiScanDisplayCapability = uiScanDisplayCapability;
            this.deviceInfoCapability = deviceInfoCapability;
            // The starting setting is kept unchanged as the baseline. GetUIScanDisplaySetting
            // builds every merge from it, and FinishSetting compares against it in edit mode.
            this.currentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.defaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            this.initCategory = initCategory;

            // Both services are resolved through RDI. The help service opens the instruction pages
            // from the warning dialogs, and the encrypt service decrypts metadata area values in
            // ShoudShowDetectedValueMessage.
            this.helpFileService = RDI.Resolve<IHelpFileService>();
            this.metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();

            // The token is kept so that UnsubscriveToken can end the subscription when the dialog
            // finishes or is cancelled. Until then, every
            // UpdateAdvancedScanSettingViewModelMessage triggers a full merge and revalidation,
            // with the sender passed along.
            this.updateAdvancedScanSettingViewModelMessageSubscriptionToken = MvvmCross.Platform.Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>()
                .Subscribe<UpdateAdvancedScanSettingViewModelMessage>(this.UpdateAdvancedScanSettingViewModelMessageHandler);

            // The category service chooses which categories appear, based on capability, scan
            // setting mode and device. Its order becomes the order of viewModelList, of the
            // display collection and of the merge in GetUIScanDisplaySetting.
            IEnumerable<AdvancedScanSettingCategory> categoryList = MvvmCross.Platform.Mvx.Resolve<IAdvancedScanSettingCategoryService>().GetCategoryList(uiScanDisplayCapability, scanParametersPanelViewModel.scanSettingMode, deviceInfoCapability);
            this.CreateSettinglList(categoryList, deviceInfoCapability, scanParametersPanelViewModel.scanSettingMode);
            // Initial validation, run without a message, so category error marks and children
            // reflect the starting setting before the view is shown.
            this.ValidateViewModelListAndCategoryCollection();
        }

        /// <summary>
        /// 各カテゴリの設定項目のビューモデルを作る
        /// </summary>
        /// <param name="categoryList">詳細設定ダイアログに表示するカテゴリーのリスト</param>
        /// <param name="deviceInfoCapability">デバイスの詳細能力</param>
        /// <param name="scanSettingMode">スキャン設定のモード</param>
        private void CreateSettinglList(
            IEnumerable<AdvancedScanSettingCategory> categoryList,
            DeviceInfoCapability deviceInfoCapability,
            ScanParametersPanelViewModel.ScanSettingMode scanSettingMode)
        {
            // A new instance built from the starting field is passed to every child created in
            // this loop. The field itself stays as the baseline.
            var currentUIScanDisplaySetting = new UIScanDisplaySetting(this.currentUIScanDisplaySetting);

            foreach (var category in categoryList)
            {
                AdvancedScanSettingViewModelBase viewModel;
                // Categoryの表示材料
                AdvancedScanSettingCategoryDisplayObject.Types categoryType;
                // Each category produces a child view model and a display type. The display type
                // (Basic or Detail) is stored on the display object, which the grouped view source
                // below works with.
                switch (category)
                {
                    case AdvancedScanSettingCategory.General:
                        // OKコマンドの状態の変化を外から受け取りたいのでActionを仲介させる
                        viewModel = new GeneralSettingViewModel(() => OKCommand.RaiseCanExecuteChanged());
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Basic;
                        break;
                    case AdvancedScanSettingCategory.Basic:
                        // The scan-parameter children receive the shared working copy plus the
                        // defaults. The defaults are what ResetCommand later restores.
                        viewModel = new ScanBasicSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Basic;
                        break;
                    case AdvancedScanSettingCategory.DocumentCorrection:
                        viewModel = new ScanDocumentCorrectionSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting,
                            deviceInfoCapability,
                            scanSettingMode);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        break;
                    case AdvancedScanSettingCategory.Feed:
                        viewModel = new ScanFeedSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting,
                            scanParametersPanelViewModel.scanSettingMode,
                            deviceInfoCapability);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        break;
                    case AdvancedScanSettingCategory.ImageCorrection:
                        viewModel = new ScanImageCorrectionSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        break;
                    case AdvancedScanSettingCategory.MonochromeImageAdjustment:
                        viewModel = new ScanMonochromeImageAdjustmentSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        break;
                    case AdvancedScanSettingCategory.SaveShare:
                        // Wraps the workflow setting dialog's existing save/share view model and
                        // passes this class as the listener. The class implements that role
                        // through OnChangedSelectedWorkflowActionTemplate and
                        // OnChangedSaveShareSetting.
                        viewModel = new SaveShareSettingViewModel(
                            MvvmCross.Platform.Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.SaveShareSettingViewModel,
                            this, deviceInfoCapability.IsHighEndModel, currentUIScanDisplaySetting);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Basic;
                        break;
                    case AdvancedScanSettingCategory.Separation:
                        viewModel = new SeparationSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting,
                            deviceInfoCapability,
                            // metadataのカテゴリーへ移動するメソッドを引き渡す
                            () => {
                                // Jumps to the MetaData category only if it is in the list.
                                // Assigning SelectedSettingCategoryItem also switches
                                // CurrentViewModel; without a MetaData category the callback does
                                // nothing.
                                var targetCategory = AdvancedScanSettingCategoryDisplayObjectCollection.FirstOrDefault(o => o.AdvancedScanSettingCategory == AdvancedScanSettingCategory.MetaData);
                                if (targetCategory != null)
                                    this.SelectedSettingCategoryItem = targetCategory;
                            });
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        break;
                    case AdvancedScanSettingCategory.Index:
                        // The workflow dialog's selected action type decides the last constructor
                        // argument. It is true for every action except OpenApplication, the same
                        // rule OnChangedSelectedWorkflowActionTemplate later applies to
                        // NoSaveToApp.
                        WorkflowActionType workflowActionType = MvvmCross.Platform.Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.SaveShareSettingViewModel.SelectedWorkflowActionTemplate.ActionType;

                        viewModel = new IndexSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting,
                            workflowActionType != WorkflowActionType.OpenApplication);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Detail;
                        // OKコマンドの状態の変化を外から受け取りたいのでActionを仲介させる
                        (viewModel as IndexSettingViewModel).FileNameErrorChanged += () => OKCommand.RaiseCanExecuteChanged();
                        break;
                    case AdvancedScanSettingCategory.MetaData:
                        viewModel = new MetaDataSettingViewModel(
                            uiScanDisplayCapability,
                            currentUIScanDisplaySetting,
                            this.defaultUIScanDisplaySetting);
                        categoryType = AdvancedScanSettingCategoryDisplayObject.Types.Basic;
                        break;
                    default:
                        // A category with no case here ends construction with
                        // NotImplementedException, so any category the service can return needs a
                        // case.
                        throw new NotImplementedException();
                }
                // The list, the dictionary and the display collection are filled together and stay
                // in the same order. A category returned twice would make Dictionary.Add throw
                // ArgumentException.
                this.viewModelList.Add(viewModel);
                this.viewModelDic.Add(category, viewModel);
                this.AdvancedScanSettingCategoryDisplayObjectCollection.Add(new AdvancedScanSettingCategoryDisplayObject(category, categoryType));
            }
            // Selects the first category so the content pane has a child to show;
            // ViewLoadedCommand can move to initCategory later. With no categories nothing is
            // selected and CurrentViewModel stays null.
            if (this.AdvancedScanSettingCategoryDisplayObjectCollection.Count > 0)
                this.SelectedSettingCategoryItem = this.AdvancedScanSettingCategoryDisplayObjectCollection[0];

            // The grouped view source is created only after the collection is filled and wraps
            // that same collection, so later IsValid and ErrorMessage updates show through it.
            this.AdvancedScanSettingCategoryCollectionViewSource = new CollectionViewSource { Source = AdvancedScanSettingCategoryDisplayObjectCollection };
            // The custom group description groups entries by their
            // AdvancedScanSettingCategoryGroup property.
            this.AdvancedScanSettingCategoryCollectionViewSource.GroupDescriptions.Add(new AdvancedScanSettingCategoryGroupDescription() { PropertyName = "AdvancedScanSettingCategoryGroup" });

        }

        /// <summary>
        /// メッセージハンドラーの解除
        /// </summary>
        private void UnsubscriveToken()
        {
            // Runs before FinishSetting on OK and before SettingCanceled on close, so children's
            // messages no longer reach this view model once the result is reported.
            if (this.updateAdvancedScanSettingViewModelMessageSubscriptionToken != null)
            {
                MvvmCross.Platform.Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>().
                    Unsubscribe<UpdateAdvancedScanSettingViewModelMessage>(this.updateAdvancedScanSettingViewModelMessageSubscriptionToken);
            }
        }

        /// <summary>
        /// カテゴリーリストで選択されているカテゴリーを更新する
        /// </summary>
        private void UpdateCurrentViewModel()
        {
            // Categories with no entry in the dictionary leave CurrentViewModel as it is. The
            // field is dereferenced, so a category must already be selected.
            if (this.viewModelDic.TryGetValue(this.selectedSettingCategoryItem.AdvancedScanSettingCategory, out AdvancedScanSettingViewModelBase viewModelBase))
                this.CurrentViewModel = viewModelBase;
        }

        /// <summary>
        /// uiScanDisplaySettingの値に問題がないかを、決められた処理で確認する
        /// </summary>
        /// <param name="setting">設定値</param>
        private void ValidateSetting(UIScanDisplaySetting setting)
        {
            // Checks validity on a separate instance. ApplyFixedSettingIfNeeded writes into the
            // object it receives, so the caller's setting keeps its values.
            IDisplayNameService displayNameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
            UIScanDisplaySetting clonedUIScanDisplaySetting = new UIScanDisplaySetting(setting);
            clonedUIScanDisplaySetting = this.ApplyFixedSettingIfNeeded(clonedUIScanDisplaySetting);
            // The result is stored in the field. It is then read by the category list update, by
            // every child's Update call and by OKCommand, which uses its IsValid, TotalMessage and
            // ValidSetting.
            this.advancedScanSettingValidity = AdvancedScanSettingValidator.CheckValidity(uiScanDisplayCapability, clonedUIScanDisplaySetting, deviceInfoCapability, displayNameService);
        }

        /// <summary>
        /// 詳細設定での保存処理を行う
        /// </summary>
        /// <param name="setting">設定値</param>
        private void FinishSetting(UIScanDisplaySetting setting)
        {
            #region 保存共有設定の処理
            // ApplyFixedSettingIfNeeded modifies and returns its argument, so clonedSetting is the
            // same object as setting. The fixed values are therefore also present when setting is
            // passed to SetCurrentUIScanSetting below.
            var clonedSetting = this.ApplyFixedSettingIfNeeded(setting);

            // ワークフローの操作ならAppLogを出力
            if (this.scanParametersPanelViewModel.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Workflow)
            {
                // applogに出力する内容を作る
                var documentSeparatorTypeDictionnary = new Dictionary<SeparationType, string>();
                documentSeparatorTypeDictionnary.Add(SeparationType.OFF, "OFF");

                // The four flags decide which keys are written to the log. Only the key-value
                // dictionary built here is passed to the log write.
                var displayNameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
                Dictionary<string, string> applogToAdd = new Dictionary<string, string>();
                bool shouldAddDocumentSeparatorType = false;
                bool shouldAddIndexFileCreation = false;
                bool shouldAddIndexFileType = false;
                bool shouldAddOcrLanagueSetting = false;

                // In create mode, every item present in the new setting is logged. In edit mode,
                // only items that differ from the starting setting are logged; other workflow
                // modes log an empty dictionary. Example: editing a workflow with an unchanged
                // separator type but a new index file type logs only the FileType key.
                switch (NavigationDataStore.GetInstance().WorkflowMode)
                {
                    case WorkflowMode.Create:
                        if (clonedSetting.SeparationSetting?.HasType == true)
                            shouldAddDocumentSeparatorType = true;
                        if (clonedSetting.IndexFileSetting?.HasShouldSaveIndex == true)
                            shouldAddIndexFileCreation = true;
                        if (clonedSetting.IndexFileSetting?.HasFileType == true)
                            shouldAddIndexFileType = true;
                        if (clonedSetting.MetadataSetting?.HasOcrLanguage == true)
                            shouldAddOcrLanagueSetting = true;
                        break;
                    case WorkflowMode.Edit:
                        // The comparisons use null-conditional access, so two missing sub-settings
                        // count as equal and one missing sub-setting counts as a change.
                        if (clonedSetting.SeparationSetting?.Type != currentUIScanDisplaySetting.SeparationSetting?.Type)
                            shouldAddDocumentSeparatorType = true;
                        if (clonedSetting.IndexFileSetting?.ShouldSaveIndex != currentUIScanDisplaySetting.IndexFileSetting?.ShouldSaveIndex)
                            shouldAddIndexFileCreation = true;
                        if (clonedSetting.IndexFileSetting?.FileType != currentUIScanDisplaySetting.IndexFileSetting?.FileType)
                            shouldAddIndexFileType = true;
                        // The OCR language is compared with Equals, and it counts as unchanged
                        // only when that comparison yields exactly true.
                        if (!(clonedSetting.MetadataSetting?.OcrLanguage.Equals(currentUIScanDisplaySetting.MetadataSetting?.OcrLanguage) == true))
                            shouldAddOcrLanagueSetting = true;
                        break;
                }

                if (shouldAddDocumentSeparatorType)
                {
                    // Keys are composed from the output job, section and field constants. The
                    // separator value text comes from the JalveVikUtil helper.
                    applogToAdd.Add(
                        $"{JalveVikConstant.Workflow.OutputJob}.{JalveVikConstant.FileSave.DocumentSeparator}.Type",
                        JalveVikUtil.CreateDocumentSeparatorTypeDictionnary(clonedSetting.SeparationSetting.Type));
                }
                if (shouldAddIndexFileCreation)
                {
                    applogToAdd.Add(
                        $"{JalveVikConstant.Workflow.OutputJob}.{JalveVikConstant.FileSave.IndexFile}.CreateIndexFile",
                        clonedSetting.IndexFileSetting.ShouldSaveIndex.ToString());
                }
                if (shouldAddIndexFileType)
                {
                    applogToAdd.Add(
                        $"{JalveVikConstant.Workflow.OutputJob}.{JalveVikConstant.FileSave.IndexFile}.FileType",
                        clonedSetting.IndexFileSetting.FileType.ToString());
                }
                if (shouldAddOcrLanagueSetting)
                {
                    applogToAdd.Add(
                        $"{JalveVikConstant.Workflow.OutputJob}.{JalveVikConstant.FileSave.Metadata}.OCRLanguage",
                        displayNameService.GetOCRLanguageFullNameOfEnglish(clonedSetting.MetadataSetting.OcrLanguage));
                }

                // The log write is started but not awaited, so reporting the result below proceeds
                // without waiting for it.
                LogOutput.LogWriteAsync(applogToAdd).ConfigureAwait(false);
            }

            // The dialog service listener receives the setting with fixed values applied, which is
            // the validated setting OKCommand passed in.
            this.advancedScanSettingDialogService.GetListener().SettingFinished(this.advancedScanSettingDialogService, clonedSetting);

            // ワークフロースキャン時には、ファイル保存共有設定のビューモデルへもスキャン設定を配る
            var saveShareSettingViewModel = this.viewModelList.FirstOrDefault(v => v is SaveShareSettingViewModel) as SaveShareSettingViewModel;
            if (saveShareSettingViewModel != null)
            {
                // OKCommand already passed the unvalidated merged setting to this child. This call
                // passes the validated one, with fixed values applied, after the result has been
                // reported.
                saveShareSettingViewModel.SetCurrentUIScanSetting(setting, false);

                saveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();
                // The file action dialog's Apply runs first. The workflow setting view model then
                // takes the save/share state from this child, in the same order OKCommand uses.
                MvvmCross.Platform.Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.ApplySaveShareSetting(saveShareSettingViewModel);
            }
            #endregion
        }

        /// <summary>
        /// 操作されたら消してよい設定値を固定値に戻す
        /// </summary>
        /// <param name="setting">設定値</param>
        private UIScanDisplaySetting ApplyFixedSettingIfNeeded(UIScanDisplaySetting setting)
        {
            // Only the first matching branch applies. Plastic card with ADF 600 DPI capability has
            // priority, then plastic card with card slot or ADF capability, then letter/legal mix.
            // The passed instance is modified and returned.
            if ((setting.ShouldPlasticCard == true) && uiScanDisplayCapability.CanADF600DPIPlasticCard == true)
            {
                // This branch also overwrites Resolution, which the card-slot branch below does
                // not.
                var plasticCardFixedSetting = UIScanDisplaySetting.GetPlasticCardFixedSetting();

                setting.UIDocumentSize = plasticCardFixedSetting.UIDocumentSize;
                setting.Duplex = plasticCardFixedSetting.Duplex;
                setting.Resolution = plasticCardFixedSetting.Resolution;
                setting.ShouldAdjustSkewedPage = plasticCardFixedSetting.AdfAutoDeskew;
                setting.ShouldAdjustRotatedPage = plasticCardFixedSetting.AutoImageRotation;
                setting.ShouldLetterLegalMix = plasticCardFixedSetting.LetterLegalMix;
                setting.ShouldMultiFeedDetection = plasticCardFixedSetting.MultiFeedDetection;
                setting.ShouldElravoTwoInOneScan = plasticCardFixedSetting.ElravoTwoinone;
                setting.ShouldScan1To2 = plasticCardFixedSetting.Scan1To2;
            }
            else if (setting.ShouldPlasticCard == true && (uiScanDisplayCapability.CanCardSlotPlasticCard || uiScanDisplayCapability.CanADFPlasticCard))
            {
                // Example: ShouldPlasticCard true, no ADF 600 DPI capability but card slot
                // capability gives this preset. Resolution keeps the user's value.
                var cardSlotPlasticCardFixedSetting = UIScanDisplaySetting.GetCardSlotPlasticCardFixedSetting();

                setting.UIDocumentSize = cardSlotPlasticCardFixedSetting.UIDocumentSize;
                setting.Duplex = cardSlotPlasticCardFixedSetting.Duplex;
                setting.ShouldAdjustSkewedPage = cardSlotPlasticCardFixedSetting.AdfAutoDeskew;
                setting.ShouldAdjustRotatedPage = cardSlotPlasticCardFixedSetting.AutoImageRotation;
                setting.ShouldLetterLegalMix = cardSlotPlasticCardFixedSetting.LetterLegalMix;
                setting.ShouldElravoTwoInOneScan = cardSlotPlasticCardFixedSetting.ElravoTwoinone;
                setting.ShouldScan1To2 = cardSlotPlasticCardFixedSetting.Scan1To2;
                setting.ShouldMultiFeedDetection = cardSlotPlasticCardFixedSetting.MultiFeedDetection;
            }
            else if (setting.ShouldLetterLegalMix == true)
            {
                // The letter/legal fixed setting depends on the capability. It also writes
                // ShouldPlasticCard, although this branch is reached only when plastic card is not
                // on together with a plastic card capability.
                var letterLegalMixFixedSetting = UIScanDisplaySetting.GetLetterLegalMixFixedSetting(uiScanDisplayCapability);

                setting.UIDocumentSize = letterLegalMixFixedSetting.UIDocumentSize;
                setting.ShouldAdjustRotatedPage = letterLegalMixFixedSetting.AutoImageRotation;
                setting.DetectPageEnd = letterLegalMixFixedSetting.DetectPageEnd;
                setting.ShouldCarrieSheet = letterLegalMixFixedSetting.CarrieSheet;
                setting.ShouldPlasticCard = letterLegalMixFixedSetting.PlasticCard;
                setting.ShouldElravoTwoInOneScan = letterLegalMixFixedSetting.ElravoTwoinone;
                setting.ShouldScan1To2 = letterLegalMixFixedSetting.Scan1To2;
                setting.EdgeCutFlag = letterLegalMixFixedSetting.EdgeCut;
                // The edge-cut rectangle is replaced only when the fixed setting enables edge cut.
                // Otherwise the current rectangle is left in place while EdgeCutFlag takes the
                // fixed value.
                if (letterLegalMixFixedSetting.EdgeCut)
                {
                    setting.EdgeCutRect = letterLegalMixFixedSetting.EdgeRectSize;
                }
            }
            return setting;
        }

        /// <summary>
        ///  各カテゴリの設定項目のビューモデルのスキャン設定群を返す
        /// </summary>
        /// <returns>スキャン設定群</returns>
        private UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // Starts every merge from the unchanged starting setting, not from the defaults, so
            // values no child writes keep their starting value.
            var setting = new UIScanDisplaySetting(this.currentUIScanDisplaySetting);
            foreach (var viewModel in this.viewModelList)
            {
                // A fold in list order: each child receives the setting built so far and returns
                // it with its own values written in. A later child overrides any field an earlier
                // one also writes. Example: with [Basic, Feed], Feed receives Basic's result and
                // adds its own values.
                setting = viewModel.GetUIScanDisplaySetting(setting);
            }
            return setting;
        }

        /// <summary>
        /// ビューモデルから送られてくるメッセージの処理
        /// </summary>
        /// <param name="message"></param>
        private void UpdateAdvancedScanSettingViewModelMessageHandler(UpdateAdvancedScanSettingViewModelMessage message)
        {
            // Handles every part's update message by re-merging and revalidating, with the
            // message's sender passed along.
            this.ValidateViewModelListAndCategoryCollection(message);
        }

        /// <summary>
        /// 各カテゴリの設定項目のビューモデルを更新し、各カテゴリの設定値を更新する
        /// </summary>
        /// <param name="message"></param>
        private void ValidateViewModelListAndCategoryCollection(UpdateAdvancedScanSettingViewModelMessage message = null)
        {
            // Re-merges from all children on every call, so the result reflects every pending
            // edit, not only the sender's.
            var setting = GetUIScanDisplaySetting();
            // When the sender is a PartsViewModelBase, it may adjust the merged setting for linked
            // values. A null result, a different sender type or no message at all (constructor,
            // preset, reset) keeps the plain merge.
            setting = (message?.Sender as PartsViewModelBase)?.GetUIScanDisplayLinkedSetting(setting) ?? setting;

            // Order matters here: the category list update reads the validity field that
            // ValidateSetting has just stored.
            this.ValidateSetting(setting);
            this.UpdateAdvancedScanSettingCategoryDisplayObjectCollection();

            foreach (var viewModelBase in viewModelList)
            {
                // Each child receives the new validity and the merged setting without fixed
                // values, because ValidateSetting applied them to its own instance.
                viewModelBase.Update(this.advancedScanSettingValidity, setting);
            }
        }

        /// <summary>
        /// 現在の詳細設定の妥当性をカテゴリーのリストへ伝える
        /// </summary>
        private void UpdateAdvancedScanSettingCategoryDisplayObjectCollection()
        {
            // Copies validity into the display entries for six categories: Basic,
            // DocumentCorrection, ImageCorrection, MonochromeImageAdjustment, Feed and Separation.
            // Entries for General, SaveShare, Index and MetaData are not changed here. A null
            // tuple leaves that category's entry as it was.
            Boolean isCategoryCollectionNeedToRefresh = false;
            if (this.advancedScanSettingValidity.BasicCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.Basic && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.Basic))
                    {
                        // Item1 is taken as the valid flag and Item2 as the message. Example: a
                        // Feed tuple of (false, message) marks the Feed entry invalid and shows
                        // that message.
                        item.IsValid = this.advancedScanSettingValidity.BasicCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.BasicCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            if (this.advancedScanSettingValidity.DocumentCorrectionCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.DocumentCorrection && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.DocumentCorrection))
                    {
                        item.IsValid = this.advancedScanSettingValidity.DocumentCorrectionCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.DocumentCorrectionCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            if (this.advancedScanSettingValidity.ImageCorrectionCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.ImageCorrection && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.ImageCorrection))
                    {
                        item.IsValid = this.advancedScanSettingValidity.ImageCorrectionCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.ImageCorrectionCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            if (this.advancedScanSettingValidity.MonochromeImageAdjustmentCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.MonochromeImageAdjustment && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.MonochromeImageAdjustment))
                    {
                        item.IsValid = this.advancedScanSettingValidity.MonochromeImageAdjustmentCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.MonochromeImageAdjustmentCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            if (this.advancedScanSettingValidity.FeedCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.Feed && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.Feed))
                    {
                        item.IsValid = this.advancedScanSettingValidity.FeedCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.FeedCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            if (this.advancedScanSettingValidity.SeparationCategory != null)
            {
                foreach (var item in AdvancedScanSettingCategoryDisplayObjectCollection)
                {
                    if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.Separation && this.viewModelDic.ContainsKey(AdvancedScanSettingCategory.Separation))
                    {
                        item.IsValid = this.advancedScanSettingValidity.SeparationCategory.Item1;
                        item.ErrorMessage = this.advancedScanSettingValidity.SeparationCategory.Item2;
                        isCategoryCollectionNeedToRefresh = true;
                    }
                }
            }

            // One collection-level change notification is raised after all updates, and only if at
            // least one entry was written.
            if (isCategoryCollectionNeedToRefresh)
                RaisePropertyChanged(() => this.AdvancedScanSettingCategoryDisplayObjectCollection);
        }

        /// <summary>
        /// The dialog is dismissed first and then the pressed button's action runs. Every flag
        /// OKCommand checks after a Show call is set only by such a button action, and a button
        /// without one does nothing.
        /// </summary>
        void IMessageDialogListener.MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }

        /// <summary>
        /// OKコマンド
        /// </summary>
        public ElravoMvxCommand OKCommand => this.okCommand ?? (this.okCommand = new ElravoMvxCommand((async () =>
        {
            // Each warning below offers two buttons, and only the second one (save without
            // setting) lets the command continue. The first button, or no selection, leaves the
            // flag unchanged and returns with the dialog still open.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

            // The merged setting from all children, without fixed values. Fixed values are applied
            // only inside ValidateSetting and FinishSetting.
            var setting = this.GetUIScanDisplaySetting();

            // metadata分割、バーコード分割で、metadataを使用する場合、metadataがセットされていない場合、警告を表示
            var separationSetting = setting.SeparationSetting;
            if (separationSetting != null)
            {
                SeparationMetadataParam barcodeSetting = separationSetting.BarcodeSetting;
                SeparationMetadataParam zonalOcrSetting = separationSetting.ZonalOcrSetting;
                // Barcode separation needs a selected barcode area, and zonal OCR separation needs
                // a selected OCR area. Example: Type SPLIT_BARCODE with a null or empty SelectedId
                // shows the separator-not-set warning.
                if ((separationSetting.Type == SeparationType.SPLIT_BARCODE && string.IsNullOrEmpty(barcodeSetting.SelectedId)) || (separationSetting.Type == SeparationType.OCRTypesettingNum && string.IsNullOrEmpty(zonalOcrSetting.SelectedId)))
                {
                    // Starts as cancelled; only the save-without-setting button clears it.
                    var isCanceled = true;
                    messageDialogService.Show(this,
                                      MessageDialogType.Warning,
                                      displayStringService.GetString("WFL_SEPARATOR_NOT_SET_ERROR_TITLE"),
                                      displayStringService.GetString("WFL_SEPARATOR_NOT_SET_ERROR_MESSAGE"),
                                      new List<MessageDialogButton>() {
                                          new MessageDialogButton(){
                                              Title = displayStringService.GetString("APP_RESET_FUNCTION"),
                                              PressedAction = () => {}
                                          },
                                          new MessageDialogButton(){
                                              Title = displayStringService.GetString("APP_SAVE_WITHOUT_SETTING_FUNCTION"),
                                              PressedAction = () => isCanceled = false
                                          }
                                      },
                                      false,
                                      "",
                                      null,
                                      true,
                                      displayStringService.GetString("APP_VIEW_INSTRUCTION_FUNCTION"),
                                      () => this.helpFileService.OpenHelpFile("section-heading-3")
                                      );
                    if (isCanceled)
                        return;
                }

                // Compare-value check. For barcode it applies only when an area is selected and
                // ShouldUseCompareValue is on; for zonal OCR it applies whenever an area is
                // selected. A compare value of only whitespace counts as empty because of Trim.
                if ((separationSetting.Type == SeparationType.SPLIT_BARCODE
                     && !string.IsNullOrEmpty(barcodeSetting.SelectedId) && barcodeSetting.ShouldUseCompareValue
                     && (string.IsNullOrEmpty(barcodeSetting.CompareValue.Trim())))
                || (separationSetting.Type == SeparationType.OCRTypesettingNum
                    && !string.IsNullOrEmpty(zonalOcrSetting.SelectedId)
                    && (string.IsNullOrEmpty(zonalOcrSetting.CompareValue.Trim()))))
                {
                    var isCanceled = true;
                    // A second line is added to the message when ShoudShowDetectedValueMessage
                    // finds a decrypted value for the selected area.
                    messageDialogService.Show(this,
                                      MessageDialogType.Warning,
                                      displayStringService.GetString("WFL_SPLIT_VALUE_NOT_SET_ERROR_TITLE"),
                                      displayStringService.GetString("WFL_SPLIT_VALUE_NOT_SET_ERROR_MESSAGE") + (ShoudShowDetectedValueMessage(separationSetting, setting.MetadataSetting) ? "\r\n" + displayStringService.GetString("WFL_SPLIT_VALUE_NOT_SET_ERROR_MESSAGE1") : ""),
                                      new List<MessageDialogButton>
                                      {
                                          new MessageDialogButton()
                                          {
                                              Title = displayStringService.GetString("APP_RESET_FUNCTION"),
                                              PressedAction = () => { }
                                          },
                                          new MessageDialogButton()
                                          {
                                              Title = displayStringService.GetString("APP_SAVE_WITHOUT_SETTING_FUNCTION"),
                                              PressedAction = () => isCanceled = false
                                          }
                                      },
                                      false,
                                      "",
                                      null,
                                      true,
                                      displayStringService.GetString("APP_VIEW_INSTRUCTION_FUNCTION"),
                                      () => this.helpFileService.OpenHelpFile("section-3-4")
                                      );
                    if (isCanceled)
                        return;
                }
            }

            // The checks in this block run only when a save/share child exists.
            if (this.viewModelList.FirstOrDefault(v => v is SaveShareSettingViewModel) is SaveShareSettingViewModel saveShareSettingViewModel)
            {
                // The setting is passed to the save/share child and the file action is applied
                // before the checks below. These steps have already run even if a later warning
                // cancels.
                saveShareSettingViewModel.SetCurrentUIScanSetting(setting, false);

                saveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();

                // metadata暗号化されていないので、metadata未設定のチェック処理が動かない
                if (setting.MetadataSetting.ShouldUseMetadata && ( // metadata使用設定がON
                    (!setting.MetadataSetting.IsAutoDiscovery && setting.MetadataSetting.BarcodeAreaSettingCount == 0 && setting.MetadataSetting.ZonalOcrAreaSettingCount == 0) // metadata暗号化処理等していない場合
                    || !IsUsedMetadata(setting, saveShareSettingViewModel))) // 使用しているかどうか
                {
                    {
                        var isCanceled = true;
                        messageDialogService.Show(this,
                                          MessageDialogType.Warning,
                                          displayStringService.GetString("WFL_METADATA_NOT_SET_ERROR_TITLE"),
                                          displayStringService.GetString("WFL_METADATA_NOT_SET_ERROR_MESSAGE") +
                                            "\r\n\r\n" +
                                          displayStringService.GetString("WFL_METADATA_NOT_SET_ERROR_MESSAGE1") +
                                            "\r\n" +
                                          displayStringService.GetString("WFL_METADATA_NOT_SET_ERROR_MESSAGE2"),
                                          new List<MessageDialogButton>() {
                                          new MessageDialogButton(){
                                              Title = displayStringService.GetString("APP_RESET_FUNCTION"),
                                              PressedAction = () => {}
                                          },
                                          new MessageDialogButton(){
                                              Title = displayStringService.GetString("APP_SAVE_WITHOUT_SETTING_FUNCTION"),
                                              PressedAction = () =>
                                              {
                                                  isCanceled = false;
                                              }
                                          }
                                          },
                                          false,
                                          "",
                                          null,
                                          true,
                                          displayStringService.GetString("APP_VIEW_INSTRUCTION_FUNCTION"),
                                          () => this.helpFileService.OpenHelpFile("section-1-1")
                                          );
                        if (isCanceled)
                            return;
                    }
                }

                // インデックスデータの保存が有効、かつインデックスデータが未設定のときには、データなしで保存してよいかを訪ねる
                bool canContinue = false;
                // Warns when the action is not OpenApplication, index saving is on and no index
                // data types are chosen. canContinue becomes true only through the
                // save-without-setting button.
                if (saveShareSettingViewModel?.SelectedWorkflowActionTemplate.ActionType != WorkflowActionType.OpenApplication &&
                    setting.ShouldSaveIndex &&
                    setting.IndexDataTypeList.Count == 0)
                {
                    var saveAction = new System.Action(() =>
                    {
                        canContinue = true;
                    });

                    var helpAction = new System.Action(() =>
                    {
                        // The help page is opened only when the macro help service produces
                        // non-empty text.
                        var macroHelpText = MvvmCross.Platform.Mvx.Resolve<IMacroHelpService>().GenerateMacroHelp();
                        if (!string.IsNullOrEmpty(macroHelpText))
                            helpFileService.OpenHelpFile("section-4-1");
                    });

                    messageDialogService.Show(this,
                        MessageDialogType.Warning,
                        displayStringService.GetString("WFL_INDEX_DATA_NOT_SET_ERROR_TITLE"),
                        displayStringService.GetString("WFL_INDEX_DATA_NOT_SET_ERROR_MESSAGE"),
                        new List<MessageDialogButton>() {
                            new MessageDialogButton(){
                                Title = displayStringService.GetString("APP_RESET_FUNCTION"),
                                PressedAction = () => {}
                            },
                            new MessageDialogButton(){
                                Title = displayStringService.GetString("APP_SAVE_WITHOUT_SETTING_FUNCTION"),
                                PressedAction = () =>
                                {
                                    saveAction();
                                }
                            }
                        },
                        false,
                        "",
                        null,
                        true,
                        displayStringService.GetString("APP_VIEW_INSTRUCTION_FUNCTION"),
                        helpAction);

                    if (!canContinue)
                        return;
                }
            }

            // Applies in all modes: page-count separation that splits by count conflicts with
            // two-in-one scanning. The information dialog continues only on Yes.
            if (separationSetting != null
             && separationSetting.Type == SeparationType.PageCountEveryPageNo1
             && separationSetting.PageNumberSplitSetting.Type == FileSaveSplit.Types.SplitType.SplitByCount
             && setting.ShouldElravoTwoInOneScan)
            {
                var shouldContinue = false;
                messageDialogService.Show(this,
                                  MessageDialogType.Information,
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_TITLE"),
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_MESSAGE") + 
                                    "\r\n" + 
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_2IN1") + 
                                    "\r\n" + 
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_SEPARATE_BY_PAGE_COUNT") +
                                    "\r\n\r\n" +
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_SEPARATION_MESSAGE") +
                                    "\r\n" +
                                  displayStringService.GetString("SCN_SETTING_CONFLICT_QUESTION_MESSAGE"),
                                  new List<MessageDialogButton>() {
                                      new MessageDialogButton(){
                                          Title = displayStringService.GetString("APP_YES_FUNCTION"),
                                          PressedAction = () => shouldContinue = true
                                      },
                                      new MessageDialogButton(){
                                          Title = displayStringService.GetString("APP_NO_FUNCTION"),
                                          PressedAction = () => { }
                                      }
                                  },false);

                if (!shouldContinue)
                    return;
            }

            // The final validation works on a separate instance with fixed values applied. Both
            // paths below report the validator's ValidSetting, not the merged setting.
            this.ValidateSetting(setting);
            if (this.advancedScanSettingValidity != null
                && !this.advancedScanSettingValidity.IsValid
                && !string.IsNullOrEmpty(this.advancedScanSettingValidity.TotalMessage))
            {
                // With an invalid setting and a message, the subscription is released and the
                // result reported only from the Yes button. No keeps the dialog open with the
                // subscription active.
                Action okAction = new Action(() =>
                {
                    this.UnsubscriveToken();
                    this.FinishSetting(this.advancedScanSettingValidity.ValidSetting);
                });
                messageDialogService.Show(this,
                    MessageDialogType.Question,
                    displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE"),
                    this.advancedScanSettingValidity.TotalMessage,
                    new List<MessageDialogButton>
                    {
                        new MessageDialogButton()
                        {
                            Title = displayStringService.GetString("APP_YES_FUNCTION"),
                            PressedAction = () =>
                            {
                                okAction();
                            }
                        },
                        new MessageDialogButton()
                        {
                            Title = displayStringService.GetString("APP_NO_FUNCTION"),
                            PressedAction = () => { }
                        }
                    }
                    , false);
            }
            else
            {
                // No validation message to show: the subscription is released and the result
                // reported directly.
                this.UnsubscriveToken();
                this.FinishSetting(this.advancedScanSettingValidity.ValidSetting);
            }
        }), () =>
        {
            // 保存共有設定からの操作で、保存できないとき
            if ((this.viewModelList.FirstOrDefault(v => v is GeneralSettingViewModel) as GeneralSettingViewModel)?.SaveWorkflowViewModel.CanSaveCommand == false)
                return false;
            // Can-execute rules. OK is disabled when the General child's workflow cannot be saved,
            // when the save/share file action's OK cannot run, or when index saving is on and the
            // file name has an error. A missing child does not block. Re-queries come from the
            // General callback, the Index FileNameErrorChanged event and
            // OnChangedSaveShareSetting.
            if ((this.viewModelList.FirstOrDefault(v => v is SaveShareSettingViewModel) as SaveShareSettingViewModel)?.WorkflowFileActionSettingDialogViewModel.OkCommand.CanExecute() == false)
                return false;

            // インデックス画面
            if (this.viewModelList.FirstOrDefault(v => v is IndexSettingViewModel) is IndexSettingViewModel indexSettingViewModel)
            {
                // インデックスを保存する場合
                if (indexSettingViewModel?.ShouldSaveIndex == true)
                {
                    // File name errors block OK only while the index is being saved.
                    if (indexSettingViewModel?.FileNameError != FileNameError.None)
                        return false;
                }
            }

            // No rule blocked, so OK is enabled.
            return true;
        }));

        // ワークフローのアクションのタイプが変更されたときの処理
        public void OnChangedSelectedWorkflowActionTemplate(WorkflowActionType actionType)
        {
            // 全体設定を参照する
            var generalSettingViewModel = this.viewModelList.FirstOrDefault(v => v is GeneralSettingViewModel) as GeneralSettingViewModel;
            // Passes the new action type to the General child's save workflow view model, if that
            // child exists.
            if (generalSettingViewModel != null)
                generalSettingViewModel.SaveWorkflowViewModel.WorkflowActionType = actionType;

            // インデックスの対処を行う
            var indexViewModel = this.viewModelList.FirstOrDefault(v => v is IndexSettingViewModel) as IndexSettingViewModel;
            // NoSaveToApp follows the same rule used when the Index child was constructed: true
            // for every action except OpenApplication.
            if (indexViewModel != null)
                indexViewModel.NoSaveToApp = actionType != WorkflowActionType.OpenApplication;
        }

        // ワークフローの保存共有設定の変化への対応
        public void OnChangedSaveShareSetting()
        {
            // Save/share changes can affect the OK command's can-execute rules, so the command is
            // told to re-query them.
            this.OKCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// ファイル名に指定されている値がmetadataを使用しているか
        /// </summary>
        /// <returns></returns>
        private bool IsUsedMetadata(UIScanDisplaySetting newUIScanDisplaySetting, SaveShareSettingViewModel ssvm)
        {
            //ファイル保存設定
            FileSaveSettingViewModel fileSaveVm = ssvm.WorkflowFileActionSettingDialogViewModel.ActionSettingContent.FileSaveSettingViewModel;
            // Returns true on the first use of metadata found, checking in order: save file base
            // name, index file name, metadata index data types, imprinter string, then barcode or
            // zonal OCR separation. Any barcode or zonal OCR separation counts as use.
            if (StringUseMetadata(fileSaveVm.BaseFileName))
            {
                return true;
            }
            //インデックスファイル設定
            if (StringUseMetadata(newUIScanDisplaySetting.IndexFileName))
            {
                return true;
            }
            // Only Metadata3, Metadata4 and FreeMetadata among the index data types count as
            // metadata use.
            if (newUIScanDisplaySetting.IndexDataTypeList.Exists(p => p == IndexFileSetting.Types.IndexDataType.Metadata3 ||
                                                                p == IndexFileSetting.Types.IndexDataType.Metadata4 ||
                                                                p == IndexFileSetting.Types.IndexDataType.FreeMetadata))
            {
                return true;
            }
            if (StringUseMetadata(newUIScanDisplaySetting.ImprinterString))
            {
                return true;
            }
            if (newUIScanDisplaySetting.SeparationSetting.Type == Common.Descriptor.Element.SeparationType.SPLIT_BARCODE ||
                newUIScanDisplaySetting.SeparationSetting.Type == Common.Descriptor.Element.SeparationType.OCRTypesettingNum)
            {
                return true;
            }
            return false;
        }

        private bool StringUseMetadata(string str)
        {
            // A null string makes the loop condition false, so the method returns false. A '$' as
            // the last character is ignored because no character follows it.
            for (int i = 0; i < str?.Length; i++)
            {
                if (str[i] == '$' && i + 1 < str.Length)
                {
                    // A doubled "$$" moves past the second '$' without reading a token. Example:
                    // in "$$#A" no token is read and the result is false.
                    if (str[++i] != '$')
                    {
                        // A token runs from just after '$' to the next space or to the end.
                        // Example: "Doc_$#Name x" reads the token "#Name", which starts with '#',
                        // so the result is true.
                        var end = str.IndexOf(' ', i);
                        var length = (end < 0 ? str.Length : end) - i;
                        var key = str.Substring(i, length);
                        // Skips past the token; the loop's increment then moves past the space.
                        // Example: "$Date $#X" reads "Date", then "#X", and returns true.
                        i += length;

                        if (key == "Barcode-Auto")
                        {
                            return true;
                        }
                        else if (key.StartsWith("#"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private bool ShoudShowDetectedValueMessage(SeparationSetting separationSetting, MetadataSetting metadataSetting)
        {
            // Without metadata in use, the extra message line is not shown.
            if (metadataSetting == null || !metadataSetting.ShouldUseMetadata)
                return false;

            switch (separationSetting.Type)
            {
                case SeparationType.SPLIT_BARCODE:
                    // With auto discovery, or with no areas of the needed kind, the result is
                    // false.
                    if (metadataSetting.IsAutoDiscovery) return false;
                    if (metadataSetting.BarcodeAreaSettingCount > 0)
                    {
                        // Finds the area whose Guid equals the separation's selected id. The extra
                        // line is shown only if that area exists and its decrypted value is not
                        // empty.
                        var use = metadataSetting.BarcodeAreaSettingList.Where(p => p.Guid == separationSetting.BarcodeSetting.SelectedId).FirstOrDefault();
                        if (use == null || string.IsNullOrEmpty(metadataValueEncryptService.Decrypt(use.Value)))
                            return false;

                        return true;
                    }
                    break;

                case SeparationType.OCRTypesettingNum:
                    if (metadataSetting.IsAutoDiscovery) return false;
                    if (metadataSetting.ZonalOcrAreaSettingCount > 0)
                    {
                        var use = metadataSetting.ZonalOcrAreaSettingList.Where(p => p.Guid == separationSetting.ZonalOcrSetting.SelectedId).FirstOrDefault();
                        if (use == null || string.IsNullOrEmpty(metadataValueEncryptService.Decrypt(use.Value)))
                            return false;

                        return true;
                    }
                    break;
            }
            // Separation types other than barcode and zonal OCR never add the line.
            return false;
        }
    }
}
