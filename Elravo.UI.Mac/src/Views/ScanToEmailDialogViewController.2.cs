/*
 * Drives the scan-to-email dialog. It puts localized captions and colors on the controls, fills
 * the file type and mail application pop-ups from view model collections, and binds text fields,
 * labels and buttons to the view model with an MvvmCross binding set. A pick in either pop-up
 * reaches the view model through the ChangeFileType and ChangeEmailApp actions. A view model index
 * change comes back to the pop-up through PropertyChanged handlers, which are added when the view
 * first appears and removed when the window closes. Both directions compare indices before
 * writing, so a change is not written back to where it came from. ReleaseDesignerOutlets disposes
 * and clears all fifteen outlets.
 */
using System;
using System.ComponentModel;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Controls;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// Scan to email dialog view controller.
	/// </summary>
	[Register("ScanToEmailDialogViewController")]
	public class ScanToEmailDialogViewController : ElravoViewControllerBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Elravo.UI.Mac.Views.ScanToEmailDialogViewController"/> class.
		/// </summary>
		/// <param name="handle">Handle.</param>
		public ScanToEmailDialogViewController(nint handle) : base(handle)
		{
		   // Initialize has an empty body, so any setup placed there runs on all three
		   // construction paths.
		   Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Elravo.UI.Mac.Views.ScanToEmailDialogViewController"/> class.
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export ("initWithCoder:")]
		public ScanToEmailDialogViewController (NSCoder coder) : base (coder)
		{
			// Used when the controller is unarchived through initWithCoder.
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Elravo.UI.Mac.Views.ScanToEmailDialogViewController"/> class.
		/// </summary>
		public ScanToEmailDialogViewController() : base ("ScanToEmailDialogView", NSBundle.MainBundle)
		{
			// Loads the view from the nib named ScanToEmailDialogView in the main bundle.
			Initialize();
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize()
		{
		}

		#endregion

		#region Override

	    /// <summary>
	    /// Gets the view.
	    /// </summary>
	    /// <value>The view.</value>
	    public new ScanToEmailDialogView View
	    {
	        // A hard cast, so a base view of any other type throws InvalidCastException instead of
	        // returning null.
	        get { return (ScanToEmailDialogView) base.View; }
	    }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public new ScanToEmailDialogViewModel ViewModel
        {
            // A hard cast as well. A null base view model comes back as null, and any other view
            // model type throws.
            get { return (ScanToEmailDialogViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Indicates whether this window is displayed as dialog.
        /// </summary>
        /// <value><c>true</c> if this instance is dialog view controller; otherwise, <c>false</c>.</value>
        protected override bool IsDialogViewController
        {
            // Always true for this controller, so whatever the base class does for dialog windows
            // applies here.
            get { return true; }
        }

        /// <summary>
        /// Occurs when on the view appear at first time.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {

            // Handlers are attached here, not in a constructor, because they need ViewModel and
            // its FileSaveSettingViewModel, which must be non-null by now.
            base.OnViewAppearAtFirstTime();

            // Add change event handler
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
            // Must be matched by the removal in OnWindowClose. Otherwise the view model keeps a
            // delegate to this controller, and the handlers go on touching the pop-ups after the
            // window is gone.
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Raises the window close event.
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Remove property changed event handler
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
            // Removes exactly the two handlers added in OnViewAppearAtFirstTime. Removing a
            // handler that was never added has no effect.
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Initializes the views.
        /// </summary>
        protected override void InitializeViews()
	    {
            // Each caption label gets the shared colon-and-space suffix after its localized text.
            FileNameLabel.StringValue =
	            Strings.SCN_FILE_NAME + StringUtil.ColonAndSpace;

	        FileNameExampleLabel.StringValue =
	            Strings.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;

	        FileTypeLabel.StringValue =
	            Strings.SCN_FILE_TYPE + StringUtil.ColonAndSpace;

	        OptionButton.Title = Strings.APP_SETTING_OPEN_DIALOG_FUNCTION;

	        SelectAppLabel.StringValue =
	            Strings.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;
                        
	        DefaultButton.Title = Strings.APP_REVERT_TO_DEFAULT_FUNCTION;
	        CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
	        AttachButton.Title = Strings.DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION;
         
            // The file name error label uses the error color. Its text and visibility come from
            // the bindings in SetBindings.
            FileNameErrorMessageLabel.TextColor =
                ColorUtil.ConvertNSColorFromString(Colors.Error);

            BaseFileNameExampleLabel.TextColor =
                ColorUtil.ConvertNSColorFromString(Colors.Sub);

            // The file type message label also uses the error color, while the base file name
            // example uses the sub color.
            FileTypeMessageLabel.TextColor =
                ColorUtil.ConvertNSColorFromString(Colors.Error);
	        
	        // Display all items of the FileType
	        FileTypePopUp.RemoveAllItems();
	        // Items are added in collection order, so pop-up index n is collection item n. The
	        // index sync in the actions and handlers relies on this.
	        foreach(var item in ViewModel.FileSaveSettingViewModel.FileTypeCollection)
	        {
	            FileTypePopUp.AddItem(item.DisplayName);
	        }
            // Selection is set only after the item list is rebuilt. RemoveAllItems before the loop
            // stops a repeated call from duplicating entries.
            FileTypePopUp.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

	        // Display all of items of the MailerCollection
	        SelectAppPopUp.RemoveAllItems();
	        foreach(var item in ViewModel.MailerCollection)
	        {
	            SelectAppPopUp.AddItem(item.DisplayName);
	        }
            // Same pattern for the mail application pop-up, keyed by SelectedMailerIndex.
            SelectAppPopUp.SelectItem(ViewModel.SelectedMailerIndex);
	    }

        /// <summary>
        /// Sets the bindings.
        /// </summary>
        protected override void SetBindings()
		{
            // Every binding below is collected into this set and takes effect only at Apply.
            var bindingSet = this.CreateBindingSet<ScanToEmailDialogViewController, ScanToEmailDialogViewModel>();

		    // The converter gets the text field itself and
		    // ScanActionService.ScanFileNameLimitCount, so the file name is limited to that
		    // character count between field and view model.
		    bindingSet.Bind(FileNameTextField)
                .For(v => v.StringValue)
                .To(vm => vm.FileSaveSettingViewModel.BaseFileName)
                .WithConversion(new StringToLimitedCharsConverter(
                               FileNameTextField,
                               ScanActionService.ScanFileNameLimitCount)
                );
                                    
            bindingSet.Bind(FileNameErrorMessageLabel)
                .For(v => v.StringValue)
                .To(vm => vm.FileSaveSettingViewModel.FileNameErrorMessage);
                                
            bindingSet.Bind(FileNameGuidanceLabel)
                .For(v => v.StringValue)
                .To(vm => vm.FileSaveSettingViewModel.FileNameGuidance);

            bindingSet.Bind(BaseFileNameExampleLabel)
                .For(v => v.StringValue)
                .To(vm => vm.FileSaveSettingViewModel.BaseFileNameExample);

            bindingSet.Bind(FileTypeMessageLabel)
                .For(v => v.StringValue)
                .To(vm => vm.FileSaveSettingViewModel.SetOptions);

            // Binds the button's Activated event to the command, so a click runs
            // OpenOptionDillogCommand.
            bindingSet.Bind(OptionButton)
                .For("Activated")
			    .To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);

            // The inverted value makes the option button hidden whenever
            // FileTypeOptionAvaiablility is false.
            bindingSet.Bind(OptionButton)
                .For(v => v.Hidden)
                .To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
                .WithConversion(new InvertBoolConverter());

		    bindingSet.Bind(DefaultButton)
                .For("Activated")
                .To(vm => vm.SetToDefaultCommand);

            bindingSet.Bind(CancelButton)
                .For("Activated")
                .To(vm => vm.CancelCommand);

            bindingSet.Bind(AttachButton)
                .For("Activated")
                .To(vm => vm.EmailCommand);

            // The attach button is enabled only while EmailCommand reports itself executable.
            bindingSet.Bind(AttachButton)
                .For(v => v.Enabled)
                .To(vm => vm.EmailCommand.Executable);

		    // The error label is shown only when HasFileNameError is true, while the example, base
		    // example and guidance labels below are hidden in that case. So the user sees either
		    // the error or the examples, never both.
		    bindingSet.Bind(FileNameErrorMessageLabel)
		        .For(v => v.Hidden)
		        .To(vm => vm.FileSaveSettingViewModel.HasFileNameError)
		        .WithConversion(new InvertBoolConverter());

            bindingSet.Bind(BaseFileNameExampleLabel)
                .For(v => v.Hidden)
                .To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

            bindingSet.Bind(FileNameExampleLabel)
                .For(v => v.Hidden)
                .To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

            bindingSet.Bind(FileNameGuidanceLabel)
		        .For(v => v.Hidden)
		        .To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

            // Without Apply, none of the bindings in the set are connected.
            bindingSet.Apply();
		}

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matched by a literal string, so renaming the view model property silently stops this
            // sync.
            if (e.PropertyName == "SelectedMailerIndex")
            {
                int index = ViewModel.SelectedMailerIndex;
                // Compares first so only a real difference calls SelectItem. After the user picks
                // item 2, for example, the pop-up already shows 2 and nothing is done.
                if (SelectAppPopUp.IndexOfSelectedItem != index)
                    SelectAppPopUp.SelectItem(index);
            }
        }

        /// <summary>
        /// Mirrors ViewModel_PropertyChanged for the file type pop-up, listening on the nested
        /// FileSaveSettingViewModel.
        /// </summary>
        private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedFileTypeIndex")
            {
                int index = ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
                if (FileTypePopUp.IndexOfSelectedItem != index)
                    FileTypePopUp.SelectItem(index);
            }
        }

        #endregion

        #region Outlets

        /// <summary>
        /// Outlets are filled from the nib by these registered names. They are null until the view
        /// is loaded.
        /// </summary>
        [Outlet]
        private NSButton AttachButton { get; set; }

        [Outlet]
        private NSTextField BaseFileNameExampleLabel { get; set; }

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSButton DefaultButton { get; set; }

        [Outlet]
        private NSTextField FileNameErrorMessageLabel { get; set; }

        [Outlet]
        private NSTextField FileNameExampleLabel { get; set; }

        [Outlet]
        private NSTextField FileNameGuidanceLabel { get; set; }

        [Outlet]
        private NSTextField FileNameLabel { get; set; }

        [Outlet]
        private NSTextField FileNameTextField { get; set; }

        [Outlet]
        private NSTextField FileTypeLabel { get; set; }

        [Outlet]
        private NSTextField FileTypeMessageLabel { get; set; }

        [Outlet]
        private NSPopUpButton FileTypePopUp { get; set; }

        [Outlet]
        private NSButton OptionButton { get; set; }

        [Outlet]
        private NSTextField SelectAppLabel { get; set; }

        [Outlet]
        private NSPopUpButton SelectAppPopUp { get; set; }

        #endregion

        #region Event Handler
        /// <summary>
        /// Raises the choose email app event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        [Action("ChangeEmailApp:")]
        private void ChangeEmailApp(NSObject sender)
	    {
	        // The sender is cast to NSPopUpButton, so this action must be wired to a pop-up. The
	        // native index is narrowed to int, and it is -1 when nothing is selected.
	        var index = (int)((NSPopUpButton)sender).IndexOfSelectedItem;       
	        // Writing only on a change avoids a needless PropertyChanged. When it is raised,
	        // ViewModel_PropertyChanged finds the pop-up already at that index and skips
	        // SelectItem, so there is no loop.
	        if (this.ViewModel.SelectedMailerIndex != index)
	            this.ViewModel.SelectedMailerIndex = index;
	    }

        /// <summary>
        /// Raises the change file type event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        [Action("ChangeFileType:")]
        private void ChangeFileType(NSObject sender)
        {
            // Same conversion as in ChangeEmailApp, here for the file type pop-up.
            var index = (int)((NSPopUpButton)sender).IndexOfSelectedItem;
            // The write raises PropertyChanged on FileSaveSettingViewModel, and its handler sees
            // matching indices and does nothing further.
            if (this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != index)
                this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = index;
        }

        #endregion

        /// <summary>
        /// Releases the designer outlets.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed to release its native object, then set to null so later code
            // does not use a disposed wrapper. The null checks let this run safely when the view
            // was never loaded.
            if (AttachButton != null)
            {
                AttachButton.Dispose();
                AttachButton = null;
            }

            if (BaseFileNameExampleLabel != null)
            {
                BaseFileNameExampleLabel.Dispose();
                BaseFileNameExampleLabel = null;
            }

            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (DefaultButton != null)
            {
                DefaultButton.Dispose();
                DefaultButton = null;
            }

            if (FileNameErrorMessageLabel != null)
            {
                FileNameErrorMessageLabel.Dispose();
                FileNameErrorMessageLabel = null;
            }

            if (FileNameExampleLabel != null)
            {
                FileNameExampleLabel.Dispose();
                FileNameExampleLabel = null;
            }

            if (FileNameGuidanceLabel != null)
            {
                FileNameGuidanceLabel.Dispose();
                FileNameGuidanceLabel = null;
            }

            if (FileNameLabel != null)
            {
                FileNameLabel.Dispose();
                FileNameLabel = null;
            }

            if (FileNameTextField != null)
            {
                FileNameTextField.Dispose();
                FileNameTextField = null;
            }

            if (FileTypeLabel != null)
            {
                FileTypeLabel.Dispose();
                FileTypeLabel = null;
            }

            if (FileTypePopUp != null)
            {
                FileTypePopUp.Dispose();
                FileTypePopUp = null;
            }

            if (OptionButton != null)
            {
                OptionButton.Dispose();
                OptionButton = null;
            }

            if (SelectAppLabel != null)
            {
                SelectAppLabel.Dispose();
                SelectAppLabel = null;
            }

            if (SelectAppPopUp != null)
            {
                SelectAppPopUp.Dispose();
                SelectAppPopUp = null;
            }

            // FileTypeMessageLabel is released last, after SelectAppPopUp, so all fifteen outlets
            // are covered.
            if (FileTypeMessageLabel != null)
            {
                FileTypeMessageLabel.Dispose();
                FileTypeMessageLabel = null;
            }
        }
    }
}
