/*
 * Drives the two-in-one scan panel, binding a checkbox, a warning icon and two message labels to a
 * TwoInOneScanViewModel. It keeps two binding-direction radio buttons in step with that view model
 * by hand. InitializeViews sets localized texts, subscribes to PropertyChanged and syncs the
 * radios once, and SetBindings covers the remaining controls. The radio actions write
 * Scan2in1Method to the view model, and the handler refreshes the radios when Scan2in1Method,
 * ShouldSet or IsEnabled is reported changed; OnWindowClose removes the subscription.
 */
using global::System;
using global::AppKit;
using global::Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using MvvmCross.ViewModels;
using System.ComponentModel;
using System.Linq;
using Elravo.Common.Descriptor.Element;
using OEM = Elravo.UI.Resources.PCL.OEM;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Register("TwoInOneScanViewController")]
    public class TwoInOneScanViewController : Base.ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public TwoInOneScanViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public TwoInOneScanViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public TwoInOneScanViewController() : base("TwoInOneScanView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }
        #endregion

        //strongly typed view accessor
        public new TwoInOneScanView View
        {
            get
            {
                // The cast throws InvalidCastException if the nib's root view is not a
                // TwoInOneScanView.
                return (TwoInOneScanView)base.View;
            }
        }

        //strongly typed view model accessor
        public new TwoInOneScanViewModel ViewModel
        {
            get
            {
                return (TwoInOneScanViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            TwoInOneScanCheckBox.Title = OEM.Strings.Resources.SCN_2IN1;
            LeftToRightRadio.Title = OEM.Strings.Resources.SCN_BINDING_METHOD_HORIZONTAL;
            UpToDownRadio.Title = OEM.Strings.Resources.SCN_BINDING_METHOD_VERTICAL;
            TwoInOneBindMethodMessage.StringValue = OEM.Strings.Resources.SCN_BINDING_METHOD;
            TwoInOneMessage.StringValue = OEM.Strings.Resources.SCN_2IN1_MESSAGE;
            // The asset name must match the ImageStrings.scan_status_info member name used for the
            // lookup.
            ExclusionIcon.Image = NSImage.ImageNamed(nameof(ImageStrings.scan_status_info));

            // Paired with the removal in OnWindowClose; the radios have no bindings and rely on
            // this handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Initial sync so the radios match the view model before any notification arrives.
            UpdateTwoInOneScanState();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<TwoInOneScanViewController, TwoInOneScanViewModel>();

            // The checkbox state follows ShouldSet while its Enabled follows IsEnabled below, so a
            // disabled checkbox still shows the stored ShouldSet value.
            set.Bind(TwoInOneScanCheckBox).For(v => v.State).To((vm) => vm.ShouldSet);

            // The icon is hidden while IsValid is true and otherwise shows ErrorMessage as its
            // tooltip.
            set.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            set.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

            set.Bind(TwoInOneScanCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
            set.Bind(ExclusionIcon).For(v => v.Enabled).To(vm => vm.IsEnabled);

            // Both labels take their text color from IsEnabled through
            // BooleanToDisableTextColorConverter; unlike the radios, they ignore ShouldSet.
            set.Bind(TwoInOneMessage).For("TextColor").To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());
            set.Bind(TwoInOneBindMethodMessage).For("TextColor").To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());

            set.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Stops view model notifications from reaching this controller after the window
            // closes.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        #region VM
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IsEnabled is included because, together with ShouldSet, it decides the radios'
            // Enabled state.
            if (e.PropertyName == nameof(ViewModel.Scan2in1Method) || e.PropertyName == nameof(ViewModel.ShouldSet) || e.PropertyName == nameof(ViewModel.IsEnabled))
            {
                UpdateTwoInOneScanState();
            }
        }

        private void UpdateTwoInOneScanState()
        {
            // The radios are enabled only when both flags are true. IsEnabled true with ShouldSet
            // false disables them, and so does IsEnabled false with ShouldSet true.
            LeftToRightRadio.Enabled = UpToDownRadio.Enabled = ViewModel.IsEnabled ? ViewModel.ShouldSet : false;
            switch (this.ViewModel.Scan2in1Method)
            {
                case ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_LEFT:
                    LeftToRightRadio.State = NSCellStateValue.On;
                    UpToDownRadio.State = NSCellStateValue.Off;

                    break;

                case ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_TOP:
                    UpToDownRadio.State = NSCellStateValue.On;
                    LeftToRightRadio.State = NSCellStateValue.Off;
                    break;
                // Any other method value turns both radios off, so neither appears selected.
                default:
                    UpToDownRadio.State = LeftToRightRadio.State = NSCellStateValue.Off;
                    break;
            }
        }
        #endregion

        #region Actions
        [Action("LeftToRightRadioAction:")]
        private void LeftToRightRadioAction(NSObject sender)
        {
            // Only writes the view model; the radio states are refreshed by
            // ViewModel_PropertyChanged once Scan2in1Method is reported changed.
            this.ViewModel.Scan2in1Method = ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_LEFT;
        }

        [Action("UpToDownRadioAction:")]
        private void UpToDownRadioAction(NSObject sender)
        {
            // Same round trip as LeftToRightRadioAction, selecting FRONT_ON_TOP.
            this.ViewModel.Scan2in1Method = ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_TOP;
        }
        #endregion

        #region Outlets
        /// <summary>
        /// Connected by name from the nib; each property name here must match the nib's outlet.
        /// </summary>
        [Outlet]
        private NSImageView ExclusionIcon { get; set; }

        [Outlet]
        private NSButton LeftToRightRadio { get; set; }

        [Outlet]
        private NSTextField TwoInOneBindMethodMessage { get; set; }

        [Outlet]
        private NSTextField TwoInOneMessage { get; set; }

        [Outlet]
        private NSButton TwoInOneScanCheckBox { get; set; }

        [Outlet]
        private NSButton UpToDownRadio { get; set; }

        /// <summary>
        /// Disposes each connected outlet and sets it to null, skipping any that are already null.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (ExclusionIcon != null)
            {
                ExclusionIcon.Dispose();
                ExclusionIcon = null;
            }

            if (LeftToRightRadio != null)
            {
                LeftToRightRadio.Dispose();
                LeftToRightRadio = null;
            }

            if (TwoInOneScanCheckBox != null)
            {
                TwoInOneScanCheckBox.Dispose();
                TwoInOneScanCheckBox = null;
            }

            if (UpToDownRadio != null)
            {
                UpToDownRadio.Dispose();
                UpToDownRadio = null;
            }

            if (TwoInOneMessage != null)
            {
                TwoInOneMessage.Dispose();
                TwoInOneMessage = null;
            }

            if (TwoInOneBindMethodMessage != null)
            {
                TwoInOneBindMethodMessage.Dispose();
                TwoInOneBindMethodMessage = null;
            }
        }
        #endregion
    }
}
