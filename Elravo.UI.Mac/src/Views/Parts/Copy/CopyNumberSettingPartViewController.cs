/*
 * Presents the copy count as a text field and a stepper that stay in step through one value,
 * ViewModel.Copy. Two key-value properties, one per control, both read and write Copy. Writing
 * through one property sends change notifications for the other, and a PropertyChanged handler
 * sends them for both when Copy changes elsewhere. An exclusion icon is bound through MvvmCross to
 * IsValid and ErrorMessage. The handler is hooked in InitializeViews and removed in OnWindowClose.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts.Copy
{
    [Register("CopyNumberSettingPartViewController")]
    public class CopyNumberSettingPartViewController : ElravoViewControllerBase
    {
        public CopyNumberSettingPartViewController(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public CopyNumberSettingPartViewController(Foundation.NSCoder coder) : base(coder) { Initialize(); }

        public CopyNumberSettingPartViewController() : base("CopyNumberSettingPartView", NSBundle.MainBundle) { Initialize(); }

        private void Initialize()
        {
        }

        public CopyNumberSettingPartViewModel ViewModel
        {
            get => (CopyNumberSettingPartViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        public new CopyNumberSettingPartView View => (CopyNumberSettingPartView)base.View;

        /// <summary>
        /// The getter lowers the stepper minimum to 0 only while Copy is 0, so a zero count can be
        /// shown. Any write through the stepper resets the minimum to 1. Example: Copy is 0 and the
        /// user clicks up, so the setter stores 1 and from then on the stepper stops at 1.
        /// </summary>
        [Export("CopyCountForStepper")]
        public int CopyCountForStepper
        {
            get
            {
                CopyStepper.MinValue = ViewModel.Copy == 0 ? 0 : 1;
                return ViewModel.Copy;
            }
            set
            {
                CopyStepper.MinValue = 1;
                // Only the text field's key is announced here, so that control rereads Copy after
                // the write.
                WillChangeValue("CopyCountForTextField");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForTextField");
            }
        }

        [Export("CopyCountForTextField")]
        public int CopyCountForTextField
        {
            get => ViewModel.Copy;
            set
            {
                // Announces the stepper key so the stepper rereads Copy. Unlike the stepper
                // setter, it leaves the stepper minimum unchanged.
                WillChangeValue("CopyCountForStepper");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForStepper");
            }
        }


        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
            // Every change the field raises writes its IntValue straight into Copy. If the view
            // model raises PropertyChanged for Copy, that change reaches both keys through
            // ViewModel_PropertyChanged.
            CopyNumTextField.ChangedEventHandler += (s, e) =>
            {
                ViewModel.Copy = CopyNumTextField.IntValue;
            };

            CopyNumExclusionIcon.Image = NSImage.ImageNamed("top_status_warning");
            CopyNumTextFieldTitle.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_COPY + StringUtil.ColonAndSpace;

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void SetBindings()
        {
            var task = this.CreateBindingSet<CopyNumberSettingPartViewController, CopyNumberSettingPartViewModel>();

            // The icon is hidden while IsValid is true, and its tooltip follows ErrorMessage.
            task.Bind(CopyNumExclusionIcon).For(v => v.Hidden)
                .To(vm => vm.IsValid);
            task.Bind(CopyNumExclusionIcon).For(v => v.ToolTip)
                .To(vm => vm.ErrorMessage);
            task.Apply();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Copy matters here. The value is already stored, so the empty Will/Did pairs
            // just tell observers of both keys to reread it.
            if (e.PropertyName == "Copy")
            {
                WillChangeValue("CopyCountForStepper");
                DidChangeValue("CopyCountForStepper");

                WillChangeValue("CopyCountForTextField");
                DidChangeValue("CopyCountForTextField");
            }
        }
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        [Outlet]
        NSImageView CopyNumExclusionIcon { get; set; }

        [Outlet]
        IntegerOnlyTextField CopyNumTextField { get; set; }

        [Outlet]
        NSTextField CopyNumTextFieldTitle { get; set; }

        [Outlet]
        NSStepper CopyStepper { get; set; }

        /// <summary>
        /// Disposes each of the four outlets and clears it. A second call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CopyNumTextField != null)
            {
                CopyNumTextField.Dispose();
                CopyNumTextField = null;
            }

            if (CopyNumTextFieldTitle != null)
            {
                CopyNumTextFieldTitle.Dispose();
                CopyNumTextFieldTitle = null;
            }

            if (CopyStepper != null)
            {
                CopyStepper.Dispose();
                CopyStepper = null;
            }

            if (CopyNumExclusionIcon != null)
            {
                CopyNumExclusionIcon.Dispose();
                CopyNumExclusionIcon = null;
            }
        }
    }
}
