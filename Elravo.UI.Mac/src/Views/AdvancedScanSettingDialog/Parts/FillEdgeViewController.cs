/*
 * Binds the fill-edge part to FillEdgeViewModel. InitializeViews sets localized titles, the
 * description text and the info icon image. SetBindings ties the checkbox to ShouldSet, the
 * setting button to ShouldSet and OptionCommand, and the icon to IsValid and ErrorMessage. The
 * view model's PropertyChanged is subscribed in InitializeViews and released in OnWindowClose, so
 * ViewModel must be assigned at both points.
 */
using System.ComponentModel;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	/// <summary>
	/// 枠消し量設定のViewController
	/// </summary>
	[Register("FillEdgeViewController")]
	public partial class FillEdgeViewController : ElravoViewControllerBase
	{

		/// <summary>
		/// Used when the Objective-C runtime wraps an existing native object, and also when the
		/// controller is decoded from a nib archive.
		/// </summary>
		public FillEdgeViewController (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public FillEdgeViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// FillEdgeViewControllerのインスタンスを初期化する
		/// </summary>
		public FillEdgeViewController()
			: base("FillEdgeView", NSBundle.MainBundle)
		{
			Initialize();
		}

		void Initialize ()
		{
		}

		#region "script"
		/// <summary>
		/// 型指定済みビュー
		/// </summary>
		public new FillEdgeView View
		{
			get
			{
				return (FillEdgeView)base.View;
			}
		}

		/// <summary>
		/// 型指定済みビューモデル
		/// </summary>
		public new FillEdgeViewModel ViewModel
		{
			get
			{
				return (FillEdgeViewModel)base.ViewModel;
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
			// ViewModel must be non-null here, or this line throws before any label is set.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			FillEdge.Title = Resources.SCN_EDGE_FILL;
			FillEdgeDescriptionLabel.StringValue = Resources.SCN_EDGE_FILL_MESSAGE;
			FillEdgeSettingButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
			ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
		}

		/// <summary>
		/// バインディング設定
		/// </summary>
		protected override void SetBindings()
		{
			// XCode内でViewとバインディング登録する際のデフォルトの方法
			var bindingSet = this.CreateBindingSet<FillEdgeViewController, FillEdgeViewModel>();

			// Bind Set
			bindingSet.Bind(FillEdge).For(v => v.State).To(vm => vm.ShouldSet);
			// The settings button is usable only while the fill-edge checkbox state, ShouldSet, is
			// on.
			bindingSet.Bind(FillEdgeSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
			bindingSet.Bind(FillEdgeSettingButton).To(vm => vm.OptionCommand);
			// The icon is hidden whenever IsValid is true, so it shows only for an invalid
			// setting, with ErrorMessage as its tooltip.
			bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
			bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
			bindingSet.Apply();
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();
			// Removes the handler added in InitializeViews, so the view model stops holding a
			// delegate to this closed controller.
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{

		}
		#endregion "script"
	}
}
