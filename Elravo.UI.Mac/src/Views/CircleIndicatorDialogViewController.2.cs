/*
 * Shows a dialog with a spinning progress indicator and a message that is bound to the view
 * model's Message. InitializeViews gives the root view a rounded, layer-backed background, starts
 * the indicator and tints it white with a Core Image filter. SetBindings connects the Messeage
 * label to the view model.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Controls;
using MvvmCross.Binding.BindingContext;
using CoreGraphics;
using CoreAnimation;
using CoreImage;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Views
{
	public partial class CircleIndicatorDialogViewController : ElravoViewControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public CircleIndicatorDialogViewController(IntPtr handle) : base(handle)
		{
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public CircleIndicatorDialogViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		// Call to load from the XIB/NIB file
		public CircleIndicatorDialogViewController() : base("CircleIndicatorDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

		// Shared initialization code
		void Initialize()
		{
		}
		#endregion


		/// <summary>
		/// Casts the base view, so it throws InvalidCastException if the loaded view is not a
		/// CircleIndicatorDialogView.
		/// </summary>
		public new CircleIndicatorDialogView View
		{
			get
			{
				return (CircleIndicatorDialogView)base.View;
			}
		}


		/// <summary>
		/// Returning true marks this controller as dialog content for the base class.
		/// </summary>
		protected override bool IsDialogViewController { get { return true; } }


		protected override void InitializeViews()
		{
            // The view must be layer-backed before Layer is used on the next lines, because
            // without this Layer can be null.
            View.WantsLayer = true;
            View.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.NotificationBackground).CGColor;
            View.Layer.CornerRadius = (float)4;
            // Clips the content to the rounded corners, so children do not draw past the 4-point
            // radius.
            View.Layer.MasksToBounds = true;

            CircleIndicator.StartAnimation(null);

            // CIColorPolynomial computes each channel as c0 + c1·x + c2·x² + c3·x³. With the
            // vectors (1,0,0,0) set below, red, green and blue all become 1 whatever their input,
            // so the indicator draws in white while its alpha is left unchanged.
            CIFilter filter = CIFilter.FromName("CIColorPolynomial");
            filter.SetDefaults();

            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputRedCoefficients"));
            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputGreenCoefficients"));
            filter.SetValueForKey(new CIVector(1, 0, 0, 0), new NSString("inputBlueCoefficients"));

            // Replaces any content filters already on the indicator with just this one.
            CircleIndicator.ContentFilters = new CIFilter[] { filter };
		}


		protected override void SetBindings()
		{
            // Create the binding set.
            var bindingSet = this.CreateBindingSet<CircleIndicatorDialogViewController, CircleIndicatorDialogViewModel>();

            // Keeps the Messeage label text in step with the view model's Message.
            bindingSet.Bind(this.Messeage).To(vm => vm.Message);

            // Generate the binding.
            bindingSet.Apply();
		}
	}
}
