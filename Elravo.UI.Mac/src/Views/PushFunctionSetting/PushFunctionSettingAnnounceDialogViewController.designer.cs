using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingAnnounceDialogViewController")]
	public class PushFunctionSettingAnnounceDialogViewController : ElravoViewControllerBase
	{
		public PushFunctionSettingAnnounceDialogViewController (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingAnnounceDialogViewController (NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PushFunctionSettingAnnounceDialogViewController"/> class.
		/// </summary>
		public PushFunctionSettingAnnounceDialogViewController() : base("PushFunctionSettingAnnounceDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

		/// <summary>
		/// Initialize
		/// </summary>
		void Initialize()
		{
		}

		protected override void InitializeViews()
		{
			// タイトルバーの設定
			Title = Strings.APP_APPLICATION_NAME;

			TitleTextField.StringValue = Strings.INF_NEED_PUSH_SETTING_TITLE;
			MessageTextField.StringValue = Strings.INF_NEED_PUSH_SETTING_MESSAGE;
			SetupButton.Title = Strings.APP_SETTING_FUNCTION;
			CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
		}

		protected override void SetBindings()
		{
			var bindingSet = this.CreateBindingSet<PushFunctionSettingAnnounceDialogViewController, PushFunctionSettingAnnounceDialogViewModel>();

			bindingSet.Bind(SetupButton).To(vm => vm.OkCommand);
			bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);

			bindingSet.Apply();
		}

		/// <summary>
		/// Get View (with override type)
		/// </summary>
		public new PushFunctionSettingAnnounceDialogView View
		{
			get
			{ 
				return (PushFunctionSettingAnnounceDialogView)base.View;
			}
		}

		/// <summary>
		/// Get ViewModel (with override type)
		/// </summary>
		public new PushFunctionSettingAnnounceDialogViewModel ViewModel
		{
			get
			{ 
				return (PushFunctionSettingAnnounceDialogViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		/// <summary>
		/// ダイアログかどうか
		/// ダイアログの場合は true を返す
		/// </summary>
		protected override bool IsDialogViewController
		{
			get
			{
				return true;
			}
		}

		[Outlet]
		NSButton CancelButton { get; set; }

		[Outlet]
		NSTextField MessageTextField { get; set; }

		[Outlet]
		NSButton SetupButton { get; set; }

		[Outlet]
		NSTextField TitleTextField { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (TitleTextField != null)
			{
				TitleTextField.Dispose();
				TitleTextField = null;
			}

			if (MessageTextField != null)
			{
				MessageTextField.Dispose();
				MessageTextField = null;
			}

			if (SetupButton != null)
			{
				SetupButton.Dispose();
				SetupButton = null;
			}

			if (CancelButton != null)
			{
				CancelButton.Dispose();
				CancelButton = null;
			}
		}
	}
}
