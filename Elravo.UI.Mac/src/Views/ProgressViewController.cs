/*
 * Runs a progress dialog: the nib named "ProgressView" supplies the outlets, InitializeViews
 * starts the indicator spinning, and SetBindings connects the message labels, the indicator and
 * the cancel button to a ProgressViewModel. Whether the indicator's numeric value is bound at all
 * is decided once, from the view model's IsIndeterminate value at the moment bindings are set.
 */
using System;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using AppKit;

namespace Elravo.UI.Mac.Views
{
    public partial class ProgressViewController : ElravoViewControllerBase
    {

        #region Constructor

		public ProgressViewController (IntPtr handle) : base (handle)
		{
            Initialize();
		}

        [Foundation.Export("initWithCoder:")]
		public ProgressViewController (Foundation.NSCoder coder) : base (coder)
		{
            Initialize();
		}

		public ProgressViewController () : base ("ProgressView", Foundation.NSBundle.MainBundle)
		{
            Initialize();
		}

        void Initialize()
        {
        }
        #endregion

        #region Property

        /// <summary>
        /// The cast throws InvalidCastException if the loaded root view is not a ProgressView.
        /// </summary>
        new public ProgressView View {
            get { return (ProgressView)base.View; }
        }

        new public ProgressViewModel ViewModel
        {
            get { return (ProgressViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        #endregion

        #region Initialize UI
        protected override void InitializeViews()
        {
            // show indeterminate
            ProgressIndicator.UsesThreadedAnimation = true;
            // The animation starts whatever the mode; the Indeterminate binding decides whether it
            // shows a spinner or a bar.
            ProgressIndicator.StartAnimation(null);
        }
        #endregion

        #region Bindings

        protected override void SetBindings()
        {
            var set1 = this.CreateBindingSet<ProgressViewController, ProgressViewModel>();

            set1.Bind(MessageLabel).For(v => v.StringValue).To(vm => vm.Message);
            set1.Bind(ProgressIndicator).For(v => v.Indeterminate).To(vm => vm.IsIndeterminate);
            // This reads ViewModel directly, so a view model must already be assigned. A view
            // model that starts indeterminate and later switches never gets its Progress values
            // shown, because the DoubleValue binding is never created.
            if (!this.ViewModel.IsIndeterminate)
            {
                // NSProgressIndicator takes a double, so the integer Progress is converted, for
                // example 40 becomes 40.0.
                set1.Bind(ProgressIndicator).For(v => v.DoubleValue).To(vm => vm.Progress)
                                                                       .WithConversion(new IntToDoubleConverter(), null);
            }
            set1.Bind(SubMessageLabel).For(v => v.StringValue).To(vm => vm.SubMessage);

            set1.Bind(CancelButton).For(v => v.Title).To(vm => vm.CancelButtonTitle);
            // Binding the "Activated" event runs CancelCommand on each click of the button.
            set1.Bind(CancelButton).For("Activated").To(vm => vm.CancelCommand);

            set1.Apply();
        }
        #endregion

    }
}
