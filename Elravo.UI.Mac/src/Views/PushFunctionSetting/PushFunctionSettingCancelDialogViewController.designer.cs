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
	[Register("PushFunctionSettingCancelDialogViewController")]
	public class PushFunctionSettingCancelDialogViewController : ElravoViewControllerBase
	{
		#region Constructors

		public PushFunctionSettingCancelDialogViewController (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCancelDialogViewController (NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PushFunctionSettingCancelDialogViewController"/> class.
		/// </summary>
		public PushFunctionSettingCancelDialogViewController() : base("PushFunctionSettingCancelDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

		/// <summary>
		/// Initialize
		/// </summary>
		void Initialize()
		{
		}

		#endregion

		protected override void InitializeViews()
		{
			TitleTextField.StringValue = Strings.INF_WORKFLOW_SETUP_CANCEL_TITLE;
			MessageTextField.StringValue = Strings.INF_WORKFLOW_SETUP_CANCEL_MESSAGE;
			YesButton.Title = Strings.APP_YES_FUNCTION;
			NoButton.Title = Strings.APP_NO_FUNCTION;
		}

		protected override void SetBindings()
		{
			var bindingSet = this.CreateBindingSet<PushFunctionSettingCancelDialogViewController, PushFunctionSettingCancelDialogViewModel>();

			bindingSet.Bind(YesButton).To(vm => vm.OkCommand);
			bindingSet.Bind(NoButton).To(vm => vm.CancelCommand);

			bindingSet.Apply();
		}

		/// <summary>
		/// Get View (with override type)
		/// </summary>
		public new PushFunctionSettingCancelDialogView View
		{
			get
			{ 
				return (PushFunctionSettingCancelDialogView)base.View;
			}
		}

		/// <summary>
		/// Get ViewModel (with override type)
		/// </summary>
		public new PushFunctionSettingCancelDialogViewModel ViewModel
		{
			get
			{ 
				return (PushFunctionSettingCancelDialogViewModel)base.ViewModel;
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
		NSTextField MessageTextField { get; set; }

		[Outlet]
		NSButton NoButton { get; set; }

		[Outlet]
		NSTextField TitleTextField { get; set; }

		[Outlet]
		NSButton YesButton { get; set; }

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

			if (YesButton != null)
			{
				YesButton.Dispose();
				YesButton = null;
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
				NoButton = null;
			}
		}
	}
}
