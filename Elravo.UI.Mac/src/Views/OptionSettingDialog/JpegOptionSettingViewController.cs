/*
 * Sets up the JPEG option pane. It fills three labels from resource strings and binds an
 * NSSlider's range, tick marks and position to a JpegOptionSettingViewModel. The pane is not a
 * dialog itself: OptionSettingDialogViewController creates it, gives it the view model that dialog
 * was handed, and adds its view to the dialog's stack view.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("JpegOptionSettingViewController")]
    public partial class JpegOptionSettingViewController : ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public JpegOptionSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public JpegOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public JpegOptionSettingViewController() : base("JpegOptionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        public new JpegOptionSettingView View => (JpegOptionSettingView)base.View;

        public new JpegOptionSettingViewModel ViewModel
        {
            get { return (JpegOptionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// False because this pane is shown inside the option setting dialog rather than as a
        /// dialog of its own.
        /// </summary>
        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            // The caption gets StringUtil.ColonAndSpace appended, while the two end labels take
            // the SCN_FILE_SIZE_SMALL and SCN_QUALITY_HIGH strings as they stand.
            FileSizeLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_FILE_SIZE + StringUtil.ColonAndSpace;
            FileSizeLowLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_FILE_SIZE_SMALL;
            FileSizeHighLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_QUALITY_HIGH;
        }

        protected override void SetBindings()
        {
            var bind = this.CreateBindingSet<JpegOptionSettingViewController, JpegOptionSettingViewModel>();

            // NSSlider's MaxValue and MinValue are doubles, so both limits pass through
            // IntToDoubleConverter.
            bind.Bind(this.FileSizeSlider).For(v => v.MaxValue).To(vm => vm.UpperLimit).WithConversion(new IntToDoubleConverter());
            bind.Bind(this.FileSizeSlider).For(v => v.MinValue).To(vm => vm.LowerLimit).WithConversion(new IntToDoubleConverter());
            // The converter reads LowerLimit and UpperLimit through lambdas, so it uses the view
            // model's limits at the time Change is converted, not the limits at the time the
            // binding was created.
            bind.Bind(this.FileSizeSlider).For(v => v.TickMarksCount).To(vm => vm.Change).WithConversion(new ChangeToTickMarksCountConverter(() => this.ViewModel.LowerLimit, () =>  this.ViewModel.UpperLimit));
            bind.Bind(this.FileSizeSlider).For(v => v.IntValue).To(vm => vm.Value);
            
            bind.Apply();
        }
    }
}
