/*
 * Drives a secure-scan dialog that asks for a user name and password. The controller fills the
 * static labels from localized resources, binds the other controls to a SecureScanViewModel, and
 * hides stray windows when the dialog closes. InitializeViews and SetBindings are overrides that
 * the base class calls. SetBindings reads ViewModel directly, so the view model must be set before
 * it runs. Scanning and cancelling go through the view model's commands, and the scan button is
 * enabled only while the scan command can execute.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// Registers the class under this name with the Objective-C runtime so a nib can instantiate
	/// it.
	/// </summary>
	[Register("SecureScanViewController")]
	public class SecureScanViewController : ElravoViewControllerBase
	{
		#region Constructors
		public SecureScanViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public SecureScanViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Loads the view from the SecureScanView nib in the main bundle.
		/// </summary>
		public SecureScanViewController() : base("SecureScanView", NSBundle.MainBundle)
		{
			Initialize();
		}

		void Initialize()
		{
		}
		#endregion

		//strongly typed view accessor
		public new SecureScanView View
		{
			get
			{
				// The cast throws at runtime if the nib's root view is not a SecureScanView.
				return (SecureScanView)base.View;
			}
		}
		// strongly typed ViewModel
		public new SecureScanViewModel ViewModel
		{
			get
			{
				return (SecureScanViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		/// <summary>
		/// Tells the base class that this controller's content is shown as a dialog.
		/// </summary>
		protected override bool IsDialogViewController { get => true; }

		protected override void InitializeViews()
		{
			MessageLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SECURESCAN_DIALOG_MESSAGE;
			// Both field labels get the same colon-and-space suffix from StringUtil.
			UserNameLabel.StringValue = Resources.PCL.OEM.Strings.Resources.APP_USERNAME + StringUtil.ColonAndSpace;
			PasswordLabel.StringValue = Resources.PCL.OEM.Strings.Resources.APP_PASSWORD + StringUtil.ColonAndSpace;
			CheckBoxButton.Title = Resources.PCL.OEM.Strings.Resources.SCN_SECURESCAN_CONFIRM_MESSAGE;
			SecureScanButton.Title = Resources.PCL.OEM.Strings.Resources.SCN_SCAN_FUNCTION;
			SecureCancelButton.Title = Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
		}

		/// <summary>
		/// Before the base close runs, every window except MainWindow and ElravoWindowBase windows
		/// is hidden, so no secondary window stays on screen after the dialog closes.
		/// </summary>
		protected override void OnWindowClose()
		{
			NSApplication.SharedApplication.EnumerateWindows(NSWindowListOptions.OrderedFrontToBack, (NSWindow w, ref bool stop) =>
			  {
				  // The callback never sets stop, so every window is checked. Windows that are
				  // neither a MainWindow nor derived from ElravoWindowBase are ordered out, which
				  // hides them without closing them.
				  if (!(w is MainWindow || w is Base.ElravoWindowBase))
				  {
					  w.OrderOut(w);
				  }
			  });
			base.OnWindowClose();
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<SecureScanViewController, SecureScanViewModel>();

			set.Bind(SubMsgLabel).For(v => v.StringValue).To(vm => vm.ErrorMessage);
			// The converter parameter is the value of IsFixedUserNameModel at the moment
			// SetBindings runs. It is evaluated once, so a later change reaches the Enabled
			// binding below but not this parameter.
			set.Bind(InputNameField).For(v => v.StringValue).To(vm => vm.UserName).WithConversion(new SecureScanUserNameConverter(), ViewModel.IsFixedUserNameModel);
			// The field is editable only while the user name is not fixed: the inverting converter
			// turns true into disabled.
			set.Bind(InputNameField).For(v => v.Enabled).To(vm => vm.IsFixedUserNameModel).WithConversion(new InvertBoolConverter(), null);
			set.Bind(InputPasswordField).For(v => v.StringValue).To(vm => vm.Password);

			set.Bind(CheckBoxButton).For(x => x.State).To(vm => vm.NeedRememberUserInfo);
			set.Bind(SecureScanButton).To(vm => vm.ScanCommand);
			// The button's enabled state follows ScanCommand.Executable, so the button greys out
			// whenever the command reports it cannot run.
			set.Bind(SecureScanButton).For(v => v.Enabled).To(vm => vm.ScanCommand.Executable);
			set.Bind(SecureCancelButton).To(vm => vm.CancelCommand);
			// The view model supplies an icon name, and the converter turns it into an NSImage.
			set.Bind(DialogImage).For(v => v.Image).To(vm => vm.DialogImage).WithConversion(new IconNameToNSImageConverter(), null);

			set.Bind(MessageTitle).For(v => v.StringValue).To(vm => vm.MessageTitle);

			// Nothing is bound until Apply runs, so every binding must be added to the set above
			// this call.
			set.Apply();
		}

		#region Outlets
		[Outlet]
		NSButton CheckBoxButton { get; set; }

		[Outlet]
		NSImageView DialogImage { get; set; }

		[Outlet]
		NSTextField InputNameField { get; set; }

		[Outlet]
		NSSecureTextField InputPasswordField { get; set; }

		[Outlet]
		NSTextField MessageLabel { get; set; }

		[Outlet]
		NSTextField MessageTitle { get; set; }

		[Outlet]
		NSTextField PasswordLabel { get; set; }

		[Outlet]
		NSButton SecureCancelButton { get; set; }

		[Outlet]
		NSButton SecureScanButton { get; set; }

		[Outlet]
		NSTextField SubMsgLabel { get; set; }

		[Outlet]
		NSTextField UserNameLabel { get; set; }

		/// <summary>
		/// Disposes each outlet that is still set and clears it, so a second call finds only nulls
		/// and does nothing.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (InputNameField != null)
			{
				InputNameField.Dispose();
				InputNameField = null;
			}

			if (InputPasswordField != null)
			{
				InputPasswordField.Dispose();
				InputPasswordField = null;
			}

			if (MessageLabel != null)
			{
				MessageLabel.Dispose();
				MessageLabel = null;
			}

			if (PasswordLabel != null)
			{
				PasswordLabel.Dispose();
				PasswordLabel = null;
			}

			if (CheckBoxButton != null)
			{
				CheckBoxButton.Dispose();
				CheckBoxButton = null;
			}

			if (SecureCancelButton != null)
			{
				SecureCancelButton.Dispose();
				SecureCancelButton = null;
			}

			if (SecureScanButton != null)
			{
				SecureScanButton.Dispose();
				SecureScanButton = null;
			}

			if (SubMsgLabel != null)
			{
				SubMsgLabel.Dispose();
				SubMsgLabel = null;
			}

			if (UserNameLabel != null)
			{
				UserNameLabel.Dispose();
				UserNameLabel = null;
			}

			if (DialogImage != null)
			{
				DialogImage.Dispose();
				DialogImage = null;
			}

			if (MessageTitle != null)
			{
				MessageTitle.Dispose();
				MessageTitle = null;
			}
		}
		#endregion
	}
}
