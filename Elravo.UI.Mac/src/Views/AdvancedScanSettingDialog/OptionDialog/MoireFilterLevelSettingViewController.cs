/*
 * Drives the moire-removal level panel. InitializeViews sets the title, low and high captions and
 * a help message from string resources. SetBindings uses MvvmCross to tie the slider's minimum,
 * maximum and integer value to the view model. Because no PropertyChanged handler is attached,
 * OnWindowClose is not overridden.
 */
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// モアレリムーバル設定画面：Viewコントローラー。
    /// </summary>
    [Register("MoireFilterLevelSettingViewController")]
    public partial class MoireFilterLevelSettingViewController : ElravoViewControllerBase
    {
        #region Constructors

        public MoireFilterLevelSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public MoireFilterLevelSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the view from the nib named MoireFilterLevelSettingView in the main bundle.
        /// </summary>
        public MoireFilterLevelSettingViewController() : base("MoireFilterLevelSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行う。
        /// </summary>
        void Initialize()
        {
        }
        #endregion

        #region Properties

        /// <inheritdoc/>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The cast throws if the loaded view is of any other type.
        /// </summary>
        public new MoireFilterLevelSettingView View
        {
            get
            {
                return (MoireFilterLevelSettingView)base.View;
            }
        }

        /// <summary>
        /// The setter stores into base.ViewModel, which the binding set reads.
        /// </summary>
        public new MoireFilterLevelSettingViewModel ViewModel
        {
            get
            {
                return (MoireFilterLevelSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }
        #endregion

        #region Override Methods

        /// <inheritdoc/>
        protected override void InitializeViews()
        {
            // 「モアレ除去レベル」ラベル
            LevelTitleLabel.StringValue = Resources.SCN_MOIRE_REMOVAL_LEVEL + StringUtil.ColonAndSpace;
            // 「低」ラベル
            LowLabel.StringValue = Resources.APP_LOW_FUNCTION;
            // 「高」ラベル
            HighLabel.StringValue = Resources.APP_HIGH_FUNCTION;
            // 補足説明
            LevelMessage.StringValue = Resources.SCN_MOIRE_REMOVAL_LEVEL_MESSAGE;
        }

        /// <inheritdoc/>
        protected override void SetBindings()
        {
            // The binding set is typed on this controller and MoireFilterLevelSettingViewModel, so
            // the property expressions below are checked against those types.
            var bindingSet = this.CreateBindingSet<MoireFilterLevelSettingViewController, MoireFilterLevelSettingViewModel>();

            // スライダー設定
            bindingSet.Bind(LevelSlider).For(v => v.MinValue).To(vm => vm.MoireFilterLevelLowerLimit).WithConversion(new Converters.IntToDoubleConverter());
            // The integer limits pass through IntToDoubleConverter because NSSlider limits are
            // doubles.
            bindingSet.Bind(LevelSlider).For(v => v.MaxValue).To(vm => vm.MoireFilterLevelUpperLimit).WithConversion(new Converters.IntToDoubleConverter());

            // The level binds to IntValue directly, with no converter.
            bindingSet.Bind(LevelSlider).For(v => v.IntValue).To(vm => vm.MoireFilterLevel);

            // The bindings above take effect only after Apply.
            bindingSet.Apply();
        }
        #endregion
    }
}
