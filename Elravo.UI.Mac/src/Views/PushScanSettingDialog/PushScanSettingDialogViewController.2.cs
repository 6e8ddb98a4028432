/*
 * Builds the body of the push scan settings dialog. A scan-parameters panel goes into one stack
 * view, and an action-settings panel chosen by the runtime type of ViewModel.ActionSettingContent
 * goes into another. The default and cancel buttons are bound to commands, while the OK button is
 * driven by hand. OK is enabled only while OkCommand.Executable is true and, when a
 * FileSaveSettingViewModel exists, its destination path is non-empty; property-change handlers
 * keep that state current from first appearance until the window closes. For save actions the
 * destination folder is preloaded from a per-device bookmark and written back when OK is pushed.
 */
using System;
using Foundation;
using AppKit;
using CoreGraphics;
using Elravo.Functions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.FileActionSetting;
using Elravo.UI.Mac.Views.Parts;
using System.ComponentModel;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Views;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
	[Register("PushScanSettingDialogViewController")]
	public partial class PushScanSettingDialogViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Controller for the action-specific panel, kept so its view can be added to
		/// SaveSettingsStackView.
		/// </summary>
		private MvxViewController actionSettingViewController;
		/// <summary>
		/// Assigned from ActionSettingContent whatever the action type; while it is null, the OK
		/// button ignores folder selection and no property-change handlers are attached.
		/// </summary>
		private FileSaveSettingViewModel fileSaveSettingViewModel;

		public PushScanSettingDialogViewController(IntPtr handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushScanSettingDialogViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}


		public PushScanSettingDialogViewController() : base("PushScanSettingDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

		// Shared initialization code
		void Initialize()
		{
		}

		public new PushScanSettingDialogView View
		{
			get { return (PushScanSettingDialogView) base.View; }
		}

		public new PushScanSettingDialogViewModel ViewModel
		{
			get { return (PushScanSettingDialogViewModel) base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override bool IsDialogViewController
		{
			get { return true; }
		}

		protected override void InitializeViews()
		{
			var scanParametersViewController =
				ViewUtil.CreateViewController(ViewModel.ScanParametersPanelViewModel) as
					ScanParametersPanelViewController;
			// The panel's background is cleared and autoresizing-mask constraints are turned off,
			// so the stack view can place it with Auto Layout without conflicting constraints.
			scanParametersViewController.View.BackgroundColor = null;
			scanParametersViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
			ScanSettingStackView.AddView(scanParametersViewController.View, NSStackViewGravity.Center);

			SetUpSaveSettingFrameView();

			DefaultButton.Title = Strings.APP_REVERT_TO_DEFAULT_FUNCTION;
			CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
			OKButton.Title = Strings.APP_OK_FUNCTION;

			SaveSettingsLabel.StringValue = Strings.WFL_SCAN_SAVE_TO_PC_SETTING + StringUtil.ColonAndSpace;
		}

		private void SetUpSaveSettingFrameView()
		{
			var viewModel = ViewModel.ActionSettingContent;
			fileSaveSettingViewModel = viewModel.FileSaveSettingViewModel;

			if (viewModel is SaveActionSettingViewModel)
			{
				actionSettingViewController =
					ViewUtil.CreateViewController(fileSaveSettingViewModel as
						FileSaveSettingViewModel);
				(actionSettingViewController as FileSaveSettingViewController).isPushScan = true;

				// Prefers this device's File bookmark and falls back to the Default bookmark when
				// that yields null; whatever results, even null, is wrapped as the destination
				// directory.
				var url =
					PushScanBookmarkService.LoadUrlWithValidation(PushScanBookmarkService.BookmarkKey.File,
						ViewModel.DeviceContext.DeviceInfoCapability);
				if (url == null)
				{
					url = PushScanBookmarkService.LoadUrlWithValidation(
						PushScanBookmarkService.BookmarkKey.Default,
						ViewModel.DeviceContext.DeviceInfoCapability);
				}

				fileSaveSettingViewModel.DestinationDirectory = new DirectoryImpl(url);
			}
			else if (viewModel is OCRActionSettingViewModel)
			{
				actionSettingViewController = ViewUtil.CreateViewController(viewModel as
					OCRActionSettingViewModel);
			}
			else if (viewModel is OpenByAppActionSettingViewModel)
			{
				actionSettingViewController = ViewUtil.CreateViewController(viewModel as
					OpenByAppActionSettingViewModel);
			}
			else if (viewModel is EmailActionSettingViewModel)
			{
				actionSettingViewController = ViewUtil.CreateViewController(viewModel as
					EmailActionSettingViewModel);
			}
			else
			{
				// Any other action type stops construction of the dialog with an exception naming
				// the type.
				throw new Exception("not supported ViewModel: " + viewModel.GetType());
			}

			actionSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
			SaveSettingsStackView.AddView(actionSettingViewController.View, NSStackViewGravity.Center);
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<PushScanSettingDialogViewController, PushScanSettingDialogViewModel>();
			// OK is not bound here; its enabled state comes from SetOKButtonEnabled and its click
			// goes to OKButtonPushed.
			set.Bind(DefaultButton).To(vm => vm.SetToDefaultCommand);
			set.Bind(CancelButton).To(vm => vm.CancelCommand);
			set.Apply();

			// Sets the OK button's initial state, because the handlers react only to later
			// changes.
			SetOKButtonEnabled();
		}

		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();

			if (fileSaveSettingViewModel == null)
			{
				return;
			}

			// Handlers are attached only when a file-save view model exists and are detached in
			// OnWindowClose, so the view models stop referencing this controller once the window
			// closes.
			fileSaveSettingViewModel.PropertyChanged += ViewModel_PropertyChanged;
			ViewModel.OkCommand.PropertyChanged += SaveCommand_PropertyChanged;
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();

			if (fileSaveSettingViewModel == null)
			{
				return;
			}

			fileSaveSettingViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			ViewModel.OkCommand.PropertyChanged -= SaveCommand_PropertyChanged;
		}


		void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(FileSaveSettingViewModel.DestinationDirectory))
			{
				SetOKButtonEnabled();
			}
		}

		void SaveCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// nameof here yields "Executable", matching the property name the command reports.
			if (e.PropertyName == nameof(ViewModel.OkCommand.Executable))
			{
				SetOKButtonEnabled();
			}
		}

		private void SetOKButtonEnabled()
		{
			// Example: Executable true with Path "/Scans" enables OK, and Executable true with an
			// empty or null Path disables it. Executable false always disables it.
			var enabled = ViewModel.OkCommand.Executable;
			if (fileSaveSettingViewModel != null)
			{
				var saveFolderSelected = !string.IsNullOrEmpty(fileSaveSettingViewModel.DestinationDirectory.Path);
				enabled &= saveFolderSelected;
			}
			OKButton.Enabled = enabled;
		}

		partial void OKButtonPushed(NSButton sender)
		{
			// Stores the chosen folder as this device's File bookmark, which
			// SetUpSaveSettingFrameView reads first the next time; the path is turned into a
			// directory file URL.
			if (fileSaveSettingViewModel != null && ViewModel.ActionSettingContent is SaveActionSettingViewModel)
			{
				var url = new NSUrl(fileSaveSettingViewModel.DestinationDirectory.Path, true);
				PushScanBookmarkService.SaveUrl(PushScanBookmarkService.BookmarkKey.File, ViewModel.DeviceContext.DeviceInfoCapability, url);
			}

			// Rechecks Executable so the command never runs while it reports itself as not
			// executable.
			if (ViewModel.OkCommand.Executable)
			{
				ViewModel.OkCommand.Execute();
			}
		}

	}
}
