/*
 * Displays a rounded panel that shows a spinning indicator until the view model reports
 * completion, then shows a completion image instead. InitializeViews styles the layer, starts the
 * animation, tints the indicator with a Core Image filter and loads the image. SetBindings ties
 * the message text and the visibility of the two views to CircleIndicatorDialogViewModel.
 */
using AppKit;
using CoreImage;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(CircleIndicatorDialogViewController))]
    public class CircleIndicatorDialogViewController : ElravoViewControllerBase
    {
        public CircleIndicatorDialogViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        #region Constructors
        [Export("initWithCoder:")]
        public CircleIndicatorDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public CircleIndicatorDialogViewController() : base("CircleIndicatorDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// ビューを取得します。
        /// </summary>
        public new CircleIndicatorDialogView View => (CircleIndicatorDialogView)base.View;

        #endregion

        #region Overrides

        protected override bool IsDialogViewController => true;

        protected override void InitializeViews()
        {
            // WantsLayer is set before Layer is touched, because View.Layer is otherwise not there
            // to style. A corner radius of 4 points plus MasksToBounds clips the content to the
            // rounded shape.
            View.WantsLayer = true;
            View.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.NotificationBackground).CGColor;
            View.Layer.CornerRadius = 4;
            View.Layer.MasksToBounds = true;

            //アニメーション開始
            CircleIndicator.StartAnimation(null);

            // CIColorPolynomial computes each channel as c0 + c1·x + c2·x² + c3·x³. With
            // coefficients (1, 0, 0, 0), red, green and blue all become 1, so the indicator is
            // drawn white, while alpha keeps the value that SetDefaults gave it.
            CIFilter filter = CIFilter.FromName("CIColorPolynomial");

            //フィルタをデフォルトにリセット
            filter.SetDefaults();

            //フィルタに設定値を渡す
            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputRedCoefficients"));
            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputGreenCoefficients"));
            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputBlueCoefficients"));

            CircleIndicator.ContentFilters = new CIFilter[1] { filter };

            CompleteImageView.Image = NSImage.ImageNamed("save_notification_complete");
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CircleIndicatorDialogViewController, CircleIndicatorDialogViewModel>();

            set.Bind(Messeage).To(vm => vm.Message);
            // When IsCompleted is true, the indicator is hidden and the inverted binding shows
            // CompleteImageView, so exactly one of the two is visible: false shows the spinner and
            // true shows the image.
            set.Bind(CircleIndicator).To(vm => vm.IsCompleted).For(v => v.Hidden);
            set.Bind(CompleteImageView).To(vm => vm.IsCompleted).For(v => v.Hidden).WithConversion(new InvertBoolConverter());

            set.Apply();
        }

        #endregion

        #region Outlets

        [Outlet]
        private NSProgressIndicator CircleIndicator { get; set; }

        [Outlet]
        private NSImageView CompleteImageView { get; set; }

        [Outlet]
        private NSTextField Messeage { get; set; }

        /// <summary>
        /// Disposes and clears each outlet still set, so a repeated call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (CircleIndicator != null)
            {
                CircleIndicator.Dispose();
                CircleIndicator = null;
            }

            if (Messeage != null)
            {
                Messeage.Dispose();
                Messeage = null;
            }

            if (CompleteImageView != null)
            {
                CompleteImageView.Dispose();
                CompleteImageView = null;
            }
        }

        #endregion
    }
}
