/*
 * Drives a macOS dialog that sets up push scanning for one device. The dialog shows either a
 * "before" panel (not yet set up) or an "after" panel (already set up), based on the device
 * context's PushScanSettingInfo. InitializeViews fills a key-value-observed array with scan-key
 * display items, applies localized texts, restores the stored PC display name and adapts the name
 * controls to USB connections. ValidateOKButton then gates OK on the chosen folder and the name.
 * OK runs InitialRegist from the before panel (register, bookmark the folder, write settings,
 * switch panels) or CustomRegist from the after panel (update the name and close), doing device
 * work on Task.Run and returning UI changes to the main thread.
 */
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.Libraries.Common.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.UI.Mac.Views.Converters;
using static Elravo.UI.Core.ValueObjects.PushScanActionSettingContainer;
using Elravo.Common.Descriptor.Application;
using static Elravo.UI.Mac.Services.PushScan.PushScanBookmarkService;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.UI.Core.ValueObjects;
using AppKit;
using Elravo.UI.Mac.Views.Custom;
using System.Text.RegularExpressions;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// Register exposes the class to the Objective-C runtime under this name, and MvvmCross
	/// presents it as content.
	/// </summary>
	[MvvmCross.Platforms.Mac.Presenters.Attributes.MvxContentPresentation]
	[Register("ScanKeySettingDialogViewController")]
	public class ScanKeySettingDialogViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Backing store for the exported array; InitializeViews replaces the whole instance rather
		/// than editing an existing one.
		/// </summary>
		NSMutableArray macScanKeySettingDisplayInfoArray;

		/// <summary>
		/// Exported under this key so Objective-C key-value observers and bindings can read the
		/// array by name; the key string must match the one passed to WillChangeValue and
		/// DidChangeValue.
		/// </summary>
		[Export("MacScanKeySettingDisplayInfoArray")]
		NSMutableArray MacScanKeySettingDisplayInfoArray
		{
			get
			{
				return this.macScanKeySettingDisplayInfoArray;
			}
		}

		/// <summary>
		/// Created on the first browse error and reused for later ones.
		/// </summary>
		ErrorDialogManager errorDialogManager;

		/// <summary>
		/// Folder the user picked for saved scans; the code treats an empty Path as "no folder
		/// chosen" in InitializeViews, ChangeDirectoryDisplay and ValidateOKButton.
		/// </summary>
		private IDirectory destinationDirectory;

		/// <summary>
		/// Token returned by AddObserver, kept so OnWindowClose can remove exactly this observer.
		/// </summary>
		private NSObject didTextFieldChangeToken;

		#region Constructors

		// Called when created from unmanaged code
		public ScanKeySettingDialogViewController(NativeHandle handle) : base(handle)
		{
			this.Initialize();
		}
		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ScanKeySettingDialogViewController(NSCoder coder) : base(coder)
		{
			this.Initialize();
		}
		// Call to load from the XIB/NIB file
		public ScanKeySettingDialogViewController() : base("ScanKeySettingDialogView", NSBundle.MainBundle)
		{
			this.Initialize();
		}

		// Shared initialization code
		void Initialize()
		{
		}

		#endregion

		//strongly typed view accessor
		public new ScanKeySettingDialogView View
		{
			get
			{
				// Direct cast, so a loaded view of any other type throws InvalidCastException
				// here.
				return (ScanKeySettingDialogView)base.View;
			}
		}

		public new Core.ViewModels.ScanKeySettingDialogViewModel ViewModel
		{
			get
			{
				return (Core.ViewModels.ScanKeySettingDialogViewModel)base.ViewModel;
			}

			set
			{
				base.ViewModel = value;
			}

		}

		protected override bool IsDialogViewController
		{
			get { return true; }
		}

		protected override void InitializeViews()
		{
			// The field is replaced with a new instance, so these bracketing calls are what tell
			// observers of the key to re-read it after the rebuild.
			this.WillChangeValue("MacScanKeySettingDisplayInfoArray");

			macScanKeySettingDisplayInfoArray = new NSMutableArray();

			foreach (var item in this.ViewModel.ScanKeySettingDisplayInfoCollection)
			{
				this.macScanKeySettingDisplayInfoArray.Add(new MacScanKeySettingDisplayInfo(item));
			}

			// The push workflow entry is appended after all scan-key entries, so it appears last
			// in the list.
			if (this.ViewModel.CanPushWorkflow)
			{
				this.macScanKeySettingDisplayInfoArray.Add(new MacScanKeySettingDisplayInfo(this.ViewModel.PushWorkflowDisplayInfo));
			}

			this.DidChangeValue("MacScanKeySettingDisplayInfoArray");

			// Each time the views are initialized, the folder is reset to one built from a null
			// URL.
			destinationDirectory = new DirectoryImpl((NSUrl)null);

			// Chooses the panel: an existing push-scan setup shows the after panel with OK
			// enabled; otherwise the before panel shows and OK is disabled while no folder is
			// chosen. ValidateOKButton at the end of this method recomputes OK in both cases.
			if (this.ViewModel.deviceContext.PushScanSettingInfo != null && this.ViewModel.deviceContext.PushScanSettingInfo.IsSetPushScan)
			{
				ScanKeySettingBeforeView.Hidden = true;
				ScanKeySettingAfterView.Hidden = false;
				OKButton.Enabled = true;
			}
			else
			{
				ScanKeySettingBeforeView.Hidden = false;
				ScanKeySettingAfterView.Hidden = true;

				if (destinationDirectory.Path.Equals(string.Empty))
				{
					OKButton.Enabled = false;
				}
			}

			EWSButton.Hidden = !ViewModel.ShouldShowEWSGuidance;
			EWSGuidTextField.Hidden = !ViewModel.ShouldShowEWSGuidance;

			// Must come after destinationDirectory is assigned above, because it reads that
			// directory's path.
			this.ChangeDirectoryDisplay();
			ScanKeyTypeScrollView.ScrollEnable = false;
			ScanKeyTypeScrollView.HasHorizontalScroller = false;
			ScanKeyTypeScrollView.HasVerticalScroller = false;

			BorderLine.WantsLayer = true;
			BorderLine.Layer.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.BorderLine).CGColor;

			GuidanceImageView.Image = NSImage.ImageNamed("guidance_pushscan");

			this.GuidanceTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE;
			this.SavePathTitleTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SAVE_PLACE + StringUtil.ColonAndSpace;
			this.BrowseButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_BROWSE_FOLDER_FUNCTION;
			this.OKButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;

			this.DetailGuidanceTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE;
			this.UseOtherPCNameCheckBox.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME;
			this.PCNameTitleTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE + StringUtil.ColonAndSpace;
			this.PCNameGuidanceTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE;
            this.PCNameUSBGuidanceTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE;

			this.DefaultDirectoryGuidanceTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE;

			EWSButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_MACHINE_SETTING_TOOLTIP2;
			EWSGuidTextField.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_LEDMODEL_MESSAGE;


			// Restores the display name saved for this device's unique id. The default name leaves
			// the checkbox off; any other name turns the checkbox on and shows that name. Without
			// saved info, the checkbox is off and the default name is shown.
			PushScanInfo pushScanInfo = PushScanPlistService.GetInstance().LoadPushScanInfo(ViewModel.deviceContext.DeviceInfoCapability.UniqueId);
			if (pushScanInfo != null)
			{
				NSString displayName = pushScanInfo.sDisp;
				if (displayName.Equals(new NSString(PushScanSetupService.DefaultDisplayPCName)))
				{
					this.UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
				}
				else
				{
					this.UseOtherPCNameCheckBox.State = NSCellStateValue.On;
				}
				this.PCNameTextField.StringValue = displayName;
			}
			else
			{
				this.UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
				this.PCNameTextField.StringValue = PushScanSetupService.DefaultDisplayPCName;
			}

			// For USB connections the checkbox is forced off and disabled, and the name fields are
			// hidden in favour of the USB guidance. For other connections only the USB guidance is
			// hidden.
			if (ViewModel.deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.USB)
			{
				UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
				UseOtherPCNameCheckBox.Enabled = false;
				PCNameTextField.Hidden = true;
				PCNameGuidanceTextField.Hidden = true;
				PCNameTitleTextField.Hidden = true;
			}
			else
			{
				this.PCNameUSBGuidanceTextField.Hidden = true;
			}
			// Runs after the checkbox state is final. When the checkbox is off, this overwrites
			// the name field with the default, so a USB device always ends up with the default
			// name even if a custom one was stored.
			ChangePCNameTextFields();

			ValidateOKButton();
		}

		protected override void SetBindings()
		{
			// Only the EWS link is bound to a view-model command; every other control is set in
			// code.
			var set = this.CreateBindingSet<ScanKeySettingDialogViewController, Core.ViewModels.ScanKeySettingDialogViewModel>();
			set.Bind(EWSButton).To(vm => vm.OpenEWSCommand);
			set.Apply();
		}

		/// <summary>
		/// With no folder chosen, the icon for the bundle resource path is shown as a placeholder;
		/// otherwise the chosen folder's own icon. The label text and colour come from the two
		/// converters in both cases.
		/// </summary>
		private void ChangeDirectoryDisplay()
		{
			if (destinationDirectory.Path.Equals(string.Empty))
			{
				DirectoryImageView.Image = NSWorkspace.SharedWorkspace.IconForFile(BundleResourceUtils.ResourcePath());
			}
			else
			{
				this.DirectoryImageView.Image = NSWorkspace.SharedWorkspace.IconForFile(destinationDirectory.Path);
			}
			this.SavePathTextField.StringValue = DirectoryPathToLocalizedDirectoryNameCoverter.GetLocalizedDirectoryName(destinationDirectory);
			this.SavePathTextField.TextColor = DirectoryPathToTextColorConverter.GetDirectoryPathColor(destinationDirectory);
		}

		/// <summary>
		/// Checkbox on enables the name field and its labels in normal text colour. Checkbox off
		/// disables and greys them and resets the name to the default, so a custom name typed
		/// earlier is discarded when the box is unchecked.
		/// </summary>
		private void ChangePCNameTextFields()
		{
			if (UseOtherPCNameCheckBox.State == NSCellStateValue.On)
			{
				PCNameTextField.Enabled = true;
				PCNameTextField.TextColor = NSColor.ControlText;
				PCNameTitleTextField.Enabled = true;
				PCNameTitleTextField.TextColor = NSColor.ControlText;
				PCNameGuidanceTextField.Enabled = true;
				PCNameGuidanceTextField.TextColor = NSColor.ControlText;
			}
			else
			{
				PCNameTextField.Enabled = false;
				PCNameTextField.StringValue = PushScanSetupService.DefaultDisplayPCName;
				PCNameTextField.TextColor = NSColor.DisabledControlText;
				PCNameTitleTextField.Enabled = false;
				PCNameTitleTextField.TextColor = NSColor.DisabledControlText;
				PCNameGuidanceTextField.Enabled = false;
				PCNameGuidanceTextField.TextColor = NSColor.DisabledControlText;
			}
		}

		/// <summary>
		/// The name is read here on the main thread before the background task starts. When the
		/// checkbox is off, ChangePCNameTextFields has already put the default name in the field,
		/// so no checkbox test is needed.
		/// </summary>
		private void InitialRegist()
		{
			string userPCName = PCNameTextField.StringValue;
			var circleIndicatorDialogService = MvvmCross.Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();
            // Device and file work runs off the main thread. The progress indicator is shown only
            // after this task is started, and every path inside the task ends with
            // DismissCircleIndicator.
            Task.Run(async () =>
			{
				Elravo.Libraries.Common.Device.PushScanSettingResult settingResult = await RegisterDevice(ViewModel.deviceContext, userPCName).ConfigureAwait(false);

                // A failed registration only dismisses the indicator; no error is shown and the
                // before panel stays visible, so the user can press OK again.
                if (settingResult != Elravo.Libraries.Common.Device.PushScanSettingResult.Success)
                {
                    this.DismissCircleIndicator(circleIndicatorDialogService, false);
                    return;
                }

                // The chosen folder as a directory file URL, used for every bookmark below.
                var directoryPath = new NSUrl(this.destinationDirectory.Path, true);

                var hasInitializedScanKeySettingsList = new List<Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType>();
                // Saves one bookmark per PushScanBookmarkKey value, all pointing at the same
                // folder. If any save fails, the device is unregistered (blocking this background
                // thread until done), the write-access error is shown and the dialog closes. The
                // reverse lookup through ScanKeyTypeDic uses First, which throws if no entry maps
                // to the key.
                foreach (var type in Enum.GetValues(typeof(Elravo.UI.Mac.Services.PushScan.PushScanBookmarkService.PushScanBookmarkKey)))
                {
                    var capability = ViewModel.deviceContext.DeviceInfoCapability;
                    var ret = Elravo.UI.Mac.Services.PushScan.PushScanBookmarkService.SaveUrl((PushScanBookmarkKey)type, capability, directoryPath);
                    if (ret != BookmarkError.None)
                    {
                        new ScanKeyDialogFunction(ViewModel.deviceContext, IntPtr.Zero).Unregister().Wait();

                        this.DismissCircleIndicator(circleIndicatorDialogService, true);
                        return;
                    }

                    var scanKeyType = Elravo.UI.Mac.Services.PushScan.PushScanBookmarkService.ScanKeyTypeDic.First(item => item.Value == (PushScanBookmarkKey)type).Key;
                    hasInitializedScanKeySettingsList.Add(scanKeyType);
                }
                var deviceContext = ViewModel.deviceContext;
                // On success, the device manager receives the updated context and the panels flip
                // to the after view on the main thread. On failure the registration is undone. In
                // both cases the indicator is dismissed without an error dialog.
                bool isSuccess = await deviceContext.SetScanKeySettingListAsync(null).ConfigureAwait(false);
                if (isSuccess)
                {
                    await Elravo.UI.Core.Services.ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
                    ViewModel.deviceContext = deviceContext;

                    this.InvokeOnMainThread(
                        () =>
                        {
                            this.ScanKeySettingAfterView.Hidden = false;
                            this.ScanKeySettingBeforeView.Hidden = true;
                        }
                    );
                }
                else
                {
                    new ScanKeyDialogFunction(ViewModel.deviceContext, IntPtr.Zero).Unregister().Wait();
                }

                this.DismissCircleIndicator(circleIndicatorDialogService, false);
            });

			circleIndicatorDialogService.Show(Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SETUP_DEVICE_MESSAGE);
        }

		/// <summary>
		/// Always dismisses on the main thread. Only when needShowError is set does it also show
		/// the unauthorized-write error and then close the dialog, if the close command is
		/// currently executable.
		/// </summary>
		private void DismissCircleIndicator(ICircleIndicatorDialogService circleIndicatorDialogService, bool needShowError)
		{
			this.InvokeOnMainThread(() =>
			{
				circleIndicatorDialogService.Dismiss();

				if (!needShowError)
				{
					return;
				}

				new ErrorDialogManager().ShowError(
					new ErrorInfo(Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE, Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_FILE_OPEN_ERROR_TITLE)
				);
				if (this.ViewModel.CloseCommand.Executable)
				{
					this.ViewModel.CloseCommand.Execute();
				}
			});
		}

		/// <summary>
		/// Uses the typed name only while the checkbox is on, otherwise the default name. The
		/// update runs in the background and is not awaited, so the dialog closes immediately while
		/// the device update may still be in progress.
		/// </summary>
		private void CustomRegist()
		{
			string pcName = UseOtherPCNameCheckBox.State == NSCellStateValue.On ? PCNameTextField.StringValue : PushScanSetupService.DefaultDisplayPCName;
			Task.Run(async () =>
			{
				await UpdateDevice(ViewModel.deviceContext, pcName);
				// Runs only after UpdateDevice has finished, so the push workflow registration
				// gets the name the device was just updated with.
				UpdatePushWorkflowPCName(pcName);
			}).ConfigureAwait(false);
			if (this.ViewModel.CloseCommand.Executable)
			{
				this.ViewModel.CloseCommand.Execute();
			}
		}

		/// <summary>
		/// Acts only when an IRegisterDeviceService is registered in the IoC container and the
		/// device lists the PushWrk function. It unregisters the device and then registers it
		/// again, so the new display name replaces the old one.
		/// </summary>
		private void UpdatePushWorkflowPCName(string displayPCName)
		{
			bool supportPushWorkflow = MvvmCross.Mvx.IoCProvider.CanResolve<IRegisterDeviceService>() &&
				ViewModel.deviceContext.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.PushWrk);

			if (supportPushWorkflow)
			{
				var registerDeviceService = MvvmCross.Mvx.IoCProvider.Resolve<IRegisterDeviceService>();
				registerDeviceService.UnregisterDevice(ViewModel.deviceContext.DeviceInfoCapability);
				registerDeviceService.RegisterDevice(ViewModel.deviceContext.DeviceInfoCapability, displayPCName);
			}
		}

		/// <summary>
		/// Returns the device's saved file action for this scan key when one exists. Otherwise it
		/// builds a default from ScanKeyToFileActionDictionary, whose indexer throws if the key has
		/// no entry.
		/// </summary>
		private PushScanActionSettingContainer CreatePushScanActionSettingContainer(Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType scanKeyType)
		{
			var fileActionSetting = this.ViewModel.deviceContext.PushScanSettingInfo.ScanKeySettingsList.FirstOrDefault(e => e.ScanKeyType == scanKeyType)?.FileActionSetting;
			PushScanActionSettingContainer pushScanActionSettingContainer;

			if (fileActionSetting == null)
			{
				pushScanActionSettingContainer = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(PushScanSettingDialogService.ScanKeyToFileActionDictionary[scanKeyType], scanKeyType);
			}
			else
			{
				pushScanActionSettingContainer = new PushScanActionSettingContainer(fileActionSetting, scanKeyType);
			}

			return pushScanActionSettingContainer;
		}
		/// <summary>
		/// Each call creates a fresh ScanKeyDialogFunction for the given context, with a zero
		/// handle.
		/// </summary>
		private async Task<PushScanSettingResult> RegisterDevice(DeviceContext deviceContext, string displayName)
		{
			var scanKeyDialogFunction = new ScanKeyDialogFunction(deviceContext, IntPtr.Zero);
			return await scanKeyDialogFunction.Register(displayName).ConfigureAwait(false);
		}

		private async Task UpdateDevice(DeviceContext deviceContext, string displayName)
		{
			var scanKeyDialogFunction = new ScanKeyDialogFunction(deviceContext, IntPtr.Zero);
			await scanKeyDialogFunction.UpdateDeviceContextAndPushScanSetting(displayName).ConfigureAwait(false);
		}

		/// <summary>
		/// Called from the Objective-C side with a list item. An item carrying originInfo selects
		/// its scan key; an item without it opens the push workflow. Both paths are gated by
		/// ItemSelectedCommand.CanExecute, so nothing happens while that command is unavailable.
		/// </summary>
		[Export("ScanKeySettingButtonClicked:")]
		public void ScanKeySettingButtonClicked(MacScanKeySettingDisplayInfo obj)
		{
			if (ViewModel.ItemSelectedCommand.CanExecute())
			{
				if (obj.originInfo != null)
				{
					ViewModel.ItemSelectedCommand.Execute(obj.originInfo.ScanKeyType);
				}
				else
				{
					ViewModel.PushWorkflowSelectedCommand.Execute();
				}
			}
		}

		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();

			// Listens only to text changes coming from PCNameTextField, so the filter in
			// DidTextFieldChangeAction applies to that field alone.
			didTextFieldChangeToken = NSNotificationCenter.DefaultCenter.AddObserver(NSControl.TextDidChangeNotification, DidTextFieldChangeAction, PCNameTextField);
		}
		protected override void OnWindowClose()
		{
			base.OnWindowClose();

			// Removes the observer added on first appearance, so no callbacks reach this
			// controller after its window closes.
			NSNotificationCenter.DefaultCenter.RemoveObserver(didTextFieldChangeToken);
		}

		/// <summary>
		/// Filters each edit: removes every character other than ASCII letters, digits and spaces,
		/// then cuts the result to limitByteCount characters. Since only ASCII remains, characters
		/// equal bytes. For example, "Lab-PC #2" becomes "LabPC 2" (7 characters).
		/// </summary>
		private void DidTextFieldChangeAction(NSNotification obj)
		{
			if (obj.Object is NSTextField)
			{
				var tf = obj.Object as NSTextField;
				string str = tf.StringValue;
				str = Regex.Replace(str, "[^a-zA-Z0-9 ]+", string.Empty);
				if (str.Length > PushScanSetupService.limitByteCount)
				{
					str = str.Remove(PushScanSetupService.limitByteCount);
				}
				tf.StringValue = str;

				ValidateOKButton();
			}
		}

		/// <summary>
		/// OK is enabled when the name is acceptable (checkbox off, or field not empty) and either
		/// push scan is already set up or a folder has been chosen. For example, with the checkbox
		/// off, no setup and no folder, OK stays disabled.
		/// </summary>
		private void ValidateOKButton()
		{
			bool isPCNameValid = ((UseOtherPCNameCheckBox.State == NSCellStateValue.Off) || !PCNameTextField.StringValue.Equals(string.Empty));

			bool isScanKeySettingSaved = ViewModel.deviceContext.PushScanSettingInfo?.IsSetPushScan ?? false;
			bool isDirectoryValid = isScanKeySettingSaved || !destinationDirectory.Path.Equals(string.Empty);

			OKButton.Enabled = isPCNameValid && isDirectoryValid;
		}

		#region -- Outlets --

		[Outlet]
		NSView BorderLine { get; set; }

		[Outlet]
		NSButton BrowseButton { get; set; }

		[Outlet]
		NSTextField DefaultDirectoryGuidanceTextField { get; set; }

		[Outlet]
		NSTextField DetailGuidanceTextField { get; set; }

		[Outlet]
		NSImageView DirectoryImageView { get; set; }

		[Outlet]
		LinkButton EWSButton { get; set; }

		[Outlet]
		NSTextField EWSGuidTextField { get; set; }

		[Outlet]
		NSImageView GuidanceImageView { get; set; }

		[Outlet]
		NSTextField GuidanceTextField { get; set; }

		[Outlet]
		NSButton OKButton { get; set; }

		[Outlet]
		NSTextField PCNameGuidanceTextField { get; set; }

		[Outlet]
		NSTextField PCNameTextField { get; set; }

		[Outlet]
		NSTextField PCNameTitleTextField { get; set; }

		[Outlet]
		NSTextField PCNameUSBGuidanceTextField { get; set; }

		[Outlet]
		NSTextField SavePathTextField { get; set; }

		[Outlet]
		NSTextField SavePathTitleTextField { get; set; }

		[Outlet]
		NSView ScanKeySettingAfterView { get; set; }

		[Outlet]
		NSView ScanKeySettingBeforeView { get; set; }

		[Outlet]
		NSView ScanKeySettingCommonView { get; set; }

		[Outlet]
		CustomScrollView ScanKeyTypeScrollView { get; set; }

		[Outlet]
		NSButton UseOtherPCNameCheckBox { get; set; }

		#endregion

		#region -- View Action --

		/// <summary>
		/// Opens a folder picker starting at the current path. A successful result with a value
		/// replaces the folder and refreshes the display and the OK button. A successful null
		/// result changes nothing. Any error shows a read error instead.
		/// </summary>
		[Action("BrowseButtonClicked:")]
		void BrowseButtonClicked(NSButton sender)
		{
			var open = new ExternalFileOpenService();
			var result = open.GetSelectDirectory(destinationDirectory.Path);

			if (result.Error == FileSystemError.None)
			{
				if (result.Value != null)
				{
					destinationDirectory = result.Value;
					this.ChangeDirectoryDisplay();
					this.ValidateOKButton();
				}
			}
			else
			{
				errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
				errorDialogManager.ShowReadError(result.Error);
			}
		}

		/// <summary>
		/// Chooses the flow from which panel is visible. If both panels are visible, or both are
		/// hidden, the click does nothing.
		/// </summary>
		[Action("OKButtonClicked:")]
		void OKButtonClicked(NSButton sender)
		{
			if (!ScanKeySettingBeforeView.Hidden && ScanKeySettingAfterView.Hidden)
			{
				this.InitialRegist();
			}
			else if (ScanKeySettingBeforeView.Hidden && !ScanKeySettingAfterView.Hidden)
			{
				this.CustomRegist();
			}
		}

		/// <summary>
		/// Refreshes the name fields first, because turning the box off resets the name, and
		/// ValidateOKButton reads that name.
		/// </summary>
		[Action("UseOtherPCNameCheckBoxClicked:")]
		void UseOtherPCNameCheckBoxClicked(NSObject sender)
		{
			ChangePCNameTextFields();
			ValidateOKButton();
		}
		#endregion

		/// <summary>
		/// Disposes each outlet that is still set and clears its property, so a second call finds
		/// nothing left to dispose.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (BorderLine != null)
			{
				BorderLine.Dispose();
				BorderLine = null;
			}

			if (BrowseButton != null)
			{
				BrowseButton.Dispose();
				BrowseButton = null;
			}

			if (DefaultDirectoryGuidanceTextField != null)
			{
				DefaultDirectoryGuidanceTextField.Dispose();
				DefaultDirectoryGuidanceTextField = null;
			}

			if (DetailGuidanceTextField != null)
			{
				DetailGuidanceTextField.Dispose();
				DetailGuidanceTextField = null;
			}

			if (DirectoryImageView != null)
			{
				DirectoryImageView.Dispose();
				DirectoryImageView = null;
			}

			if (GuidanceImageView != null)
			{
				GuidanceImageView.Dispose();
				GuidanceImageView = null;
			}

			if (GuidanceTextField != null)
			{
				GuidanceTextField.Dispose();
				GuidanceTextField = null;
			}

			if (OKButton != null)
			{
				OKButton.Dispose();
				OKButton = null;
			}

			if (PCNameGuidanceTextField != null)
			{
				PCNameGuidanceTextField.Dispose();
				PCNameGuidanceTextField = null;
			}

			if (PCNameTextField != null)
			{
				PCNameTextField.Dispose();
				PCNameTextField = null;
			}

			if (PCNameTitleTextField != null)
			{
				PCNameTitleTextField.Dispose();
				PCNameTitleTextField = null;
			}

			if (PCNameUSBGuidanceTextField != null)
			{
				PCNameUSBGuidanceTextField.Dispose();
				PCNameUSBGuidanceTextField = null;
			}

			if (SavePathTextField != null)
			{
				SavePathTextField.Dispose();
				SavePathTextField = null;
			}

			if (SavePathTitleTextField != null)
			{
				SavePathTitleTextField.Dispose();
				SavePathTitleTextField = null;
			}

			if (ScanKeySettingAfterView != null)
			{
				ScanKeySettingAfterView.Dispose();
				ScanKeySettingAfterView = null;
			}

			if (ScanKeySettingBeforeView != null)
			{
				ScanKeySettingBeforeView.Dispose();
				ScanKeySettingBeforeView = null;
			}

			if (ScanKeySettingCommonView != null)
			{
				ScanKeySettingCommonView.Dispose();
				ScanKeySettingCommonView = null;
			}

			if (ScanKeyTypeScrollView != null)
			{
				ScanKeyTypeScrollView.Dispose();
				ScanKeyTypeScrollView = null;
			}

			if (UseOtherPCNameCheckBox != null)
			{
				UseOtherPCNameCheckBox.Dispose();
				UseOtherPCNameCheckBox = null;
			}

			if (EWSButton != null)
			{
				EWSButton.Dispose();
				EWSButton = null;
			}

			if (EWSGuidTextField != null)
			{
				EWSGuidTextField.Dispose();
				EWSGuidTextField = null;
			}
		}
	}
}
