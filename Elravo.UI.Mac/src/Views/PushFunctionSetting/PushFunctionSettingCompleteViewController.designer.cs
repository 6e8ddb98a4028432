using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingCompleteViewController")]
	public class PushFunctionSettingCompleteViewController : ElravoViewControllerBase
	{
		public PushFunctionSettingCompleteViewController (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCompleteViewController (NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PushFunctionSettingCompleteViewController"/> class.
		/// </summary>
		public PushFunctionSettingCompleteViewController() : base("PushFunctionSettingCompleteView", NSBundle.MainBundle)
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
			if (ViewModel.ShouldShowEWSGuidance)
			{
				LEDModelView.Hidden = false;
				TitleTextField.Hidden = true;
				MessageTextField.Hidden = true;
				ImageView.Hidden = true;
			}
			else
			{
				LEDModelView.Hidden = true;
			}
			
			TitleTextField.StringValue = Strings.WFL_WIZ_COMPLETE_TITLE;
			MessageTextField.StringValue = Strings.WFL_WIZ_COMPLETE_MESSAGE;
			CompletedButton.Title = Strings.APP_COMPLETE_FUNCTION;

			LEDTitleTextField1.StringValue = Strings.WFL_WIZ_LEDMODEL_NETWORK_TITLE;
			LEDMessageTextField1.StringValue = Strings.WFL_WIZ_LEDMODEL_NETWORK_MESSAGE;
			LEDTitleTextField2.StringValue = Strings.WFL_WIZ_LEDMODEL_CHANGESETTING_TITLE;
			LEDMessageTextField2.StringValue = Strings.WFL_WIZ_LEDMODEL_CHANGESETTING_MESSAGE;
			EWSButton.Title = Strings.DEV_MACHINE_SETTING_TOOLTIP2;
		}

		protected override void SetBindings()
		{
			var bindingSet = this.CreateBindingSet<PushFunctionSettingCompleteViewController, PushFunctionSettingCompleteViewModel>();

			bindingSet.Bind(CompletedButton).To(vm => vm.CompletedButtonCommand);
			bindingSet.Bind(EWSButton).To(vm => vm.OpenEWSCommand);

			bindingSet.Apply();
		}

		/// <summary>
		/// Get View (with override type)
		/// </summary>
		public new PushFunctionSettingCompleteView View
		{
			get
			{ 
				return (PushFunctionSettingCompleteView)base.View;
			}
		}

		/// <summary>
		/// Get ViewModel (with override type)
		/// </summary>
		public new PushFunctionSettingCompleteViewModel ViewModel
		{
			get
			{ 
				return (PushFunctionSettingCompleteViewModel)base.ViewModel;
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
		NSButton CompletedButton { get; set; }

		[Outlet]
		LinkButton EWSButton { get; set; }

		[Outlet]
		NSImageView ImageView { get; set; }

		[Outlet]
		NSTextField LEDMessageTextField1 { get; set; }

		[Outlet]
		NSTextField LEDMessageTextField2 { get; set; }

		[Outlet]
		NSView LEDModelView { get; set; }

		[Outlet]
		NSTextField LEDTitleTextField1 { get; set; }

		[Outlet]
		NSTextField LEDTitleTextField2 { get; set; }

		[Outlet]
		NSTextField MessageTextField { get; set; }

		[Outlet]
		NSTextField TitleTextField { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (CompletedButton != null)
			{
				CompletedButton.Dispose();
				CompletedButton = null;
			}

			if (MessageTextField != null)
			{
				MessageTextField.Dispose();
				MessageTextField = null;
			}

			if (TitleTextField != null)
			{
				TitleTextField.Dispose();
				TitleTextField = null;
			}

			if (LEDModelView != null)
			{
				LEDModelView.Dispose();
				LEDModelView = null;
			}

			if (LEDTitleTextField1 != null)
			{
				LEDTitleTextField1.Dispose();
				LEDTitleTextField1 = null;
			}

			if (LEDTitleTextField2 != null)
			{
				LEDTitleTextField2.Dispose();
				LEDTitleTextField2 = null;
			}

			if (LEDMessageTextField1 != null)
			{
				LEDMessageTextField1.Dispose();
				LEDMessageTextField1 = null;
			}

			if (LEDMessageTextField2 != null)
			{
				LEDMessageTextField2.Dispose();
				LEDMessageTextField2 = null;
			}

			if (EWSButton != null)
			{
				EWSButton.Dispose();
				EWSButton = null;
			}

			if (ImageView != null)
			{
				ImageView.Dispose();
				ImageView = null;
			}
		}
	}
}
