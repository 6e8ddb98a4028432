/*
 * Runs the wizard page where the user picks the folder that receives pushed data. It fills the
 * fixed labels and button titles from localized resources in InitializeViews. SetBindings then
 * connects the outlets to the view model: converters turn the destination path into a folder
 * image, a localized folder name and a text colour. The three buttons invoke commands, and Next is
 * enabled only while the view model reports a destination as set.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("PushFunctionFolderNameSettingViewController")]
    public partial class PushFunctionFolderNameSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Used by the runtime when it wraps an existing native instance of this controller.
        /// </summary>
        public PushFunctionFolderNameSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when the controller is decoded from a nib or storyboard.
        /// </summary>
        [Export("initWithCoder:")]
        public PushFunctionFolderNameSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Creating the controller from code loads the nib named
        /// "PushFunctionFolderNameSettingView" from the main bundle, so that nib must exist there.
        /// </summary>
        public PushFunctionFolderNameSettingViewController() :
            base("PushFunctionFolderNameSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        private IDirectory destinationDirectory = null;

        protected override void InitializeViews()
        {
            destinationDirectory = new DirectoryImpl((NSUrl)null);
            TitleTextField.StringValue = Resources.WFL_WIZ_SELECT_SAVE_FOLDER_TITLE;
            MessageTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE;
            // A separator constant from StringUtil follows the label, because the path itself is
            // shown in the separate SavePathTextField.
            SavePathTitleTextField.StringValue = Resources.SCN_SAVE_PLACE + StringUtil.ColonAndSpace;
            SelectFolderButton.Title = Resources.SCN_BROWSE_FOLDER_FUNCTION;
            NextButton.Title = Resources.APP_NEXT_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<PushFunctionFolderNameSettingViewController, PushFunctionFolderNameSettingViewModel>();
            // DirectoryImagePath reaches the image view only through the converter, which turns it
            // into an image.
            bindingSet.Bind(DirectoryImageView).To(vm => vm.DirectoryImagePath).WithConversion(new DirectoryImagePathToImageConverter(), null);
            // The default property of the text field shows DestinationDirectory as a localized
            // folder name. The next binding reads the same property for the colour, so text and
            // colour change together.
            bindingSet.Bind(SavePathTextField).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToLocalizedDirectoryNameCoverter(), null);
            bindingSet.Bind(SavePathTextField).For(v => v.TextColor).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToTextColorConverter(), null);
            bindingSet.Bind(SelectFolderButton).To(vm => vm.SelectFolderButtonCommand);
            bindingSet.Bind(NextButton).To(vm => vm.NextButtonCommand);
            // Next stays disabled until IsSetDestinationDirectoryPath is true, which keeps the
            // wizard from advancing without a folder.
            bindingSet.Bind(NextButton).For(v => v.Enabled).To(vm => vm.IsSetDestinationDirectoryPath);
            bindingSet.Bind(CancelButton).To(vm => vm.CancelButtonCommand);
            // None of the bindings in the set take effect until Apply is called.
            bindingSet.Apply();
        }

        /// <summary>
        /// Hides the base View and casts it to the page's view type. If the loaded view is of
        /// another class, the cast throws.
        /// </summary>
        public new PushFunctionFolderNameSettingView View => (PushFunctionFolderNameSettingView)base.View;

        /// <summary>
        /// Typed access to the base view model. The getter casts and the setter writes straight
        /// through to the base.
        /// </summary>
        public new PushFunctionFolderNameSettingViewModel ViewModel 
        { 
            get => (PushFunctionFolderNameSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        } 

		/// <summary>
		/// Tells the base class that this controller is shown as a dialog page.
		/// </summary>
		protected override bool IsDialogViewController => true;
	}
}
