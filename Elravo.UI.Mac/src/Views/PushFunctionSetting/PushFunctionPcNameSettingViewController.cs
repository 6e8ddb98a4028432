/*
 * Runs the wizard page where the user may choose to change the PC name shown for pushes. The fixed
 * texts come from localized resources. SetBindings then ties the page to one view-model flag,
 * ShouldSet. The checkbox state, the edit box's enabled state and the colour of the two labels all
 * follow ShouldSet, so checking the box makes the whole name area active together. The edit box
 * text is bound to PcName, and Next is enabled by EnableNextButtom.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("PushFunctionPcNameSettingViewController")]
    public partial class PushFunctionPcNameSettingViewController : ElravoViewControllerBase
    {
        public PushFunctionPcNameSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PushFunctionPcNameSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Creating the controller from code loads the "PushFunctionPcNameSettingView" nib from the
        /// main bundle.
        /// </summary>
        public PushFunctionPcNameSettingViewController() :
            base("PushFunctionPcNameSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            TitleTextField.StringValue = Resources.WFL_WIZ_CHANGE_PC_NAME_TITLE;
            MessageTextField.StringValue = Resources.WFL_WIZ_CHANGE_PC_NAME_MESSAGE;
            ChangeDisplayPcNameCheckBox.Title = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME;
            DisplayPcNameTitleTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE;
            DisplayPcNameMessageTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            NextButton.Title = Resources.APP_NEXT_FUNCTION;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<PushFunctionPcNameSettingViewController, PushFunctionPcNameSettingViewModel>();
            // Binds the checkbox's State, rather than its click, to ShouldSet, so the box shows
            // the view model's current choice.
            bindingSet.Bind(ChangeDisplayPcNameCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
            // The title label and the message label use the same converter on ShouldSet, so both
            // change colour at the same moment.
            bindingSet.Bind(DisplayPcNameTitleTextField).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter(), null);
            // While ShouldSet is false the name cannot be edited. Any text bound from PcName still
            // shows in the box.
            bindingSet.Bind(DisplayPcNameEditBox).For(v => v.Enabled).To(vm => vm.ShouldSet);
            bindingSet.Bind(DisplayPcNameEditBox).To(vm => vm.PcName);
            bindingSet.Bind(DisplayPcNameMessageTextField).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter(), null);
            bindingSet.Bind(NextButton).To(vm => vm.NextButtonCommand);
            // Whether Next can be pressed is left entirely to the view model's EnableNextButtom.
            bindingSet.Bind(NextButton).For(v => v.Enabled).To(vm => vm.EnableNextButtom);
            bindingSet.Bind(CancelButton).To(vm => vm.CancelButtonCommand);
            // Without Apply, none of the bindings in the set would be active.
            bindingSet.Apply();
        }

        public new PushFunctionPcNameSettingView View => (PushFunctionPcNameSettingView)base.View;

        public new PushFunctionPcNameSettingViewModel ViewModel 
        { 
            get => (PushFunctionPcNameSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        } 

		protected override bool IsDialogViewController => true;
	}
}
