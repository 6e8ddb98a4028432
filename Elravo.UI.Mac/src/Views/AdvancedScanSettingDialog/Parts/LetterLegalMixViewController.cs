/*
 * Drives the Letter/Legal mixed-size part of the advanced scan settings through
 * LetterLegalMixViewModel. InitializeViews sets the localized texts and both info icons.
 * SetBindings links the checkbox, the fixed-setting text and the icons to the view model.
 * IsEnabled greys the part through the Enabled bindings and through
 * BooleanToDisableTextColorConverter on the labels. The fixed-setting box is toggled in code,
 * because its visibility depends on both IsEnabled and ShouldSet. PropertyChanged is subscribed in
 * InitializeViews and released in OnWindowClose.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using System.ComponentModel;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	#region "Storyboard.Xib"
	// このファイルはStoryboardエディタで保存された時に自動上書きされます。
	// 保存時に上書きされたくない場合は次の行を削除してください。
	[Register ("LetterLegalMixViewController")]
	#endregion "Storyboard.Xib"
	public partial class LetterLegalMixViewController : ElravoViewControllerBase
	{
		#region "Constructor"

		public LetterLegalMixViewController (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public LetterLegalMixViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}


		public LetterLegalMixViewController() : base ("LetterLegalMixView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		#endregion "Constructor"

		#region "script"
		/// <summary>
		/// 型指定済みビュー
		/// </summary>
		public new LetterLegalMixView View
		{
			get
			{
				return (LetterLegalMixView)base.View;
			}
		}

		/// <summary>
		/// 型指定済みビューモデル
		/// </summary>
		public new LetterLegalMixViewModel ViewModel
		{
			get
			{
				return (LetterLegalMixViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController
		{
			get => false;
		}

		/// <summary>
		/// Views初期化処理
		/// </summary>
		protected override void InitializeViews()
		{
			// Needs ViewModel assigned; the handler keeps the fixed-setting box in step with later
			// changes to ShouldSet and IsEnabled.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
			LetterLegalFixedIcon.Image = NSImage.ImageNamed("scan_status_info");
			LetterLegalMixDescription.StringValue = Resources.SCN_LETTER_LEGAL_MIX_MESSAGE;
			LetterLegalMixCheckButton.Title = Resources.SCN_LETTER_LEGAL_MIX_FUNCTION;
			LetterLegalMixFixedTitle.StringValue = Resources.SCN_LETTER_LEGAL_MIX_GUIDANCE;
			// PropertyChanged reports only later changes, so the box's starting visibility is
			// computed here, once, from the current values.
			UpdateLetterLegalMixFixedBoxView();
		}

		/// <summary>
		/// バインディング設定
		/// </summary>
		protected override void SetBindings()
		{
			// XCode内でViewとバインディング登録する際のデフォルトの方法
			var bindingSet = this.CreateBindingSet<LetterLegalMixViewController, LetterLegalMixViewModel>();

			// Bind Set
			bindingSet.Bind(LetterLegalMixCheckButton).For(v => v.State).To(vm => vm.ShouldSet);
			// Fills the text inside the box that UpdateLetterLegalMixFixedBoxView shows and hides.
			bindingSet.Bind(LetterLegalMixFixedParameter).For(v => v.StringValue).To(vm => vm.LetterLegalMixFixedSetting);
			// ViewModel.IsEnableがfalseでCheckButton.TextColorを黒,ImageView.Enabledをfalseでグレー描画
			bindingSet.Bind(LetterLegalMixCheckButton).For(v => v.Enabled).To(vm => vm.IsEnabled);
			bindingSet.Bind(ExclusionIcon).For(v => v.Enabled).To(vm => vm.IsEnabled);
			bindingSet.Bind(LetterLegalFixedIcon).For(v => v.Enabled).To(vm => vm.IsEnabled);
			// These labels have no Enabled binding, so their color tracks IsEnabled through the
			// converter.
			bindingSet.Bind(LetterLegalMixFixedParameter).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter(), null);
			bindingSet.Bind(LetterLegalMixDescription).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter(), null);
			bindingSet.Bind(LetterLegalMixFixedTitle).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter(), null);

			// Hidden takes IsValid directly, so the exclusion icon appears only for an invalid
			// setting, with ErrorMessage as its tooltip.
			bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
			bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
			bindingSet.Apply();
		}
		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only these two property names affect the box; every other change notification is
			// ignored.
			if (e.PropertyName == nameof(ViewModel.ShouldSet) || e.PropertyName == nameof(ViewModel.IsEnabled))
			{
				UpdateLetterLegalMixFixedBoxView();
			}
		}

		/// <summary>
		/// 「混載」機能固定設定値の表示切替
		/// </summary>
		private void UpdateLetterLegalMixFixedBoxView()
		{
			// && binds tighter than ?:, so the box shows only when both values are true; for
			// example, IsEnabled true with ShouldSet false gives Hidden true.
			LetterLegalMixFixedBox.Hidden = ViewModel.IsEnabled && ViewModel.ShouldSet ? false : true;
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();
			// Runs after base.OnWindowClose and needs ViewModel still set; from then on, view
			// model changes no longer reach UpdateLetterLegalMixFixedBoxView.
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}
		#endregion "script"
	}
}
