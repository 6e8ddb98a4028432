/*
 * Panel for TIFF save options: image compression and page splitting. The compression and split
 * switches, and whether the split controls are enabled, go through MvvmCross bindings. The page
 * count lives in the view model's PagesCount and is exposed over key-value coding under two keys,
 * one for the stepper and one for the text field. A write through either key notifies observers of
 * the other key, and a PagesCount change reported by the view model notifies both, so either
 * control can show a value set through the other.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Views;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.Strings;
using System;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("TiffOptionSettingView")]
    public class TiffOptionSettingView : NSView
    {
        public TiffOptionSettingView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TiffOptionSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {

        }
    }

    [Register("TiffOptionSettingViewController")]
    public class TiffOptionSettingViewController : ElravoViewControllerBase
    {
        //type casted View property
        public new TiffOptionSettingView View
        {
            get { return (TiffOptionSettingView)base.View; }
        }

        public new TiffOptionSettingViewModel ViewModel
        {
            get { return (TiffOptionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        [Outlet]
        private NSButton CompressImageCheckBox { get; set; }

        [Outlet]
        private NSButton PageSplitCheckBox { get; set; }

        [Outlet]
        private DisableableTextField PageSplitPageUnitLabel { get; set; }

        [Outlet]
        private NSStepper PageSplitStepper { get; set; }

        [Outlet]
        private IntegerOnlyTextField PageSplitTextField { get; set; }

        public TiffOptionSettingViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TiffOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public TiffOptionSettingViewController() : base("TiffOptionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            CompressImageCheckBox.Title = Resources.SCN_COMPRESS_IMAGE;
            PageSplitCheckBox.Title = Resources.SCN_PAGE_SPLIT;
            PageSplitPageUnitLabel.StringValue = Resources.SCN_PAGE_SPLIT_PAGE_UNIT;

            // Each change in the field is copied into the view model as its integer value.
            PageSplitTextField.ChangedEventHandler += ((sender, e) => {
                ViewModel.PagesCount = PageSplitTextField.IntValue;
            });

            // Lets ViewModel_PropertyChanged turn view model changes of PagesCount into key-value
            // notifications for both exported keys.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Key-value coding property for the stepper, exported under this key; both keys read and
        /// write the same ViewModel.PagesCount.
        /// </summary>
        [Export("PagesCountForStepper")]
        public int PagesCountForStepper
        {
            get {
                // The getter also adjusts the stepper's minimum: with PagesCount 0 the minimum is
                // 0, so the stepper can show 0; with PagesCount 5 it is 1.
                PageSplitStepper.MinValue = ViewModel.PagesCount == 0 ? 0 : 1;
                return ViewModel.PagesCount;
            }
            set {
                // Once the user steps, 1 becomes the lowest value, so stepping down from 2 stops
                // at 1 instead of returning to 0.
                PageSplitStepper.MinValue = 1;
                // Wrapping the write in notifications for the other key makes observers of
                // PagesCountForTextField read the new count.
                WillChangeValue("PagesCountForTextField");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForTextField");
            }
        }

        [Export("PagesCountForTextField")]
        public int PagesCountForTextField
        {
            get {
                return ViewModel.PagesCount;
            }
            set {
                // Mirror of the stepper setter: it notifies observers of the stepper key and
                // leaves MinValue unchanged.
                WillChangeValue("PagesCountForStepper");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForStepper");
            }
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<TiffOptionSettingViewController, TiffOptionSettingViewModel>();

            // CompressImageCheckBox
            set.Bind(CompressImageCheckBox).For(v => v.State).To(vm => vm.IsCompression);

            // PageSplitCheckBox
            set.Bind(PageSplitCheckBox).For(v => v.State).To(vm => vm.IsPageSplit);

            // The field, stepper and unit label are enabled by the view model's IsPageSplit, named
            // here by string path.
            set.Bind(PageSplitTextField).For(v => v.Enabled).To("IsPageSplit");

            set.Bind(PageSplitStepper).For(v => v.Enabled).To("IsPageSplit");

            set.Bind(PageSplitPageUnitLabel).For(v => v.Enabled).To("IsPageSplit");

            set.Apply();
        }

        /// <summary>
        /// Only PagesCount is forwarded; each empty Will/Did pair makes observers of that key read
        /// the current count again.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PagesCount")
            {
                WillChangeValue("PagesCountForStepper");
                DidChangeValue("PagesCountForStepper");
                WillChangeValue("PagesCountForTextField");
                DidChangeValue("PagesCountForTextField");
            }
        }

        /// <summary>
        /// Disposes each outlet that is set and clears the reference.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (PageSplitTextField != null)
            {
                PageSplitTextField.Dispose();
                PageSplitTextField = null;
            }
            if (CompressImageCheckBox != null)
            {
                CompressImageCheckBox.Dispose();
                CompressImageCheckBox = null;
            }
            if (PageSplitCheckBox != null)
            {
                PageSplitCheckBox.Dispose();
                PageSplitCheckBox = null;
            }
            if (PageSplitPageUnitLabel != null)
            {
                PageSplitPageUnitLabel.Dispose();
                PageSplitPageUnitLabel = null;
            }
            if (PageSplitStepper != null)
            {
                PageSplitStepper.Dispose();
                PageSplitStepper = null;
            }
        }
    }
}
