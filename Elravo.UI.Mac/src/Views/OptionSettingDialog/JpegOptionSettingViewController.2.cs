/*
 * Builds the controller for the JPEG option panel. It fills three slider labels with localized
 * text and binds one NSSlider to a JpegOptionSettingViewModel through MvvmCross. The slider takes
 * its range from LowerLimit and UpperLimit, its tick count from Change together with those limits,
 * and its integer position from Value. The labels and slider are outlets from the
 * JpegOptionSettingView nib, so both setup methods need them connected before they run.
 */
using AppKit;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Strings;
using System;
using System.CodeDom.Compiler;
using Foundation;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("JpegOptionSettingViewController")]
    public class JpegOptionSettingViewController : ElravoViewControllerBase
    {
        #region Constructors
        /// <summary>
        /// The runtime uses this constructor to wrap an existing native controller. Like the other
        /// two constructors, it routes to Initialize.
        /// </summary>
        public JpegOptionSettingViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public JpegOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Passes the nib name JpegOptionSettingView and the main bundle to the base class, which
        /// loads the view from them.
        /// </summary>
        public JpegOptionSettingViewController() : base("JpegOptionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        #region Property
        /// <summary>
        /// Hides the base View with a typed cast, and the cast throws if the loaded view is of
        /// another class.
        /// </summary>
        new public JpegOptionSettingView View
        {
            get { return (JpegOptionSettingView)base.View; }
        }

        new public JpegOptionSettingViewModel ViewModel
        {
            get { return (JpegOptionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return false; }
        }
        #endregion

        #region Protected Method
        protected override void InitializeViews()
        {
            // The heading gets a colon and a space appended, while the two end labels take plain
            // resource strings.
            FileSizeLabel.StringValue = Elravo.UI.Resources.PCL.Strings.Resources.SCN_FILE_SIZE + StringUtil.ColonAndSpace;
            FileSizeLowLabel.StringValue = Elravo.UI.Resources.PCL.Strings.Resources.SCN_FILE_SIZE_SMALL;
            FileSizeHighLabel.StringValue = Elravo.UI.Resources.PCL.Strings.Resources.SCN_QUALITY_HIGH;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<JpegOptionSettingViewController, JpegOptionSettingViewModel>();
            // The view model's limits pass through IntToDoubleConverter to fit the slider's double
            // MinValue and MaxValue.
            bindingSet.Bind(FileSizeSlider).For(v => v.MaxValue).To(vm => vm.UpperLimit).WithConversion(new IntToDoubleConverter(), null);
            bindingSet.Bind(FileSizeSlider).For(v => v.MinValue).To(vm => vm.LowerLimit).WithConversion(new IntToDoubleConverter(), null);
            // The converter receives lambdas rather than values, so it reads the view model's
            // current LowerLimit and UpperLimit each time Change is converted.
            bindingSet.Bind(FileSizeSlider).For(v => v.TickMarksCount).To(vm => vm.Change).WithConversion(new ChangeToTickMarksCountConverter(() => ViewModel.LowerLimit, () => ViewModel.UpperLimit));
            // The slider's position maps to Value as an integer, with no converter.
            bindingSet.Bind(FileSizeSlider).For(v => v.IntValue).To(vm => vm.Value);
            bindingSet.Apply();
        }
        #endregion

        #region Outlets
        [Outlet]
        NSTextField FileSizeHighLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLowLabel { get; set; }

        [Outlet]
        NSSlider FileSizeSlider { get; set; }
        #endregion

        //ReleaseDesignerOutlets
        void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed only if it is set, and is then cleared, so a repeated call
            // skips it.
            if (FileSizeLabel != null)
            {
                FileSizeLabel.Dispose();
                FileSizeLabel = null;
            }

            if (FileSizeSlider != null)
            {
                FileSizeSlider.Dispose();
                FileSizeSlider = null;
            }

            if (FileSizeLowLabel != null)
            {
                FileSizeLowLabel.Dispose();
                FileSizeLowLabel = null;
            }

            if (FileSizeHighLabel != null)
            {
                FileSizeHighLabel.Dispose();
                FileSizeHighLabel = null;
            }
        }
    }
}
