/*
 * View controller for the bleed-through removal settings part. It labels its three buttons from
 * string resources and binds them to RemoveBleedThroughViewModel. ShouldSet drives both the
 * bleed-through checkbox and whether the option button and the background removal checkbox are
 * enabled. The option button runs OptionCommand, and the background checkbox follows
 * ShouldBackgroundRemoval. The controller subscribes to the view model's PropertyChanged in
 * InitializeViews and unsubscribes when the window closes.
 */
using System;
using System.ComponentModel;
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;
using Elravo.UI.Core.Commands;
using Elravo.UI.Core.Converters;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Converters;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 裏写りの除去 ViewController
    /// </summary>
    [Register("RemoveBleedThroughViewController")]
    public class RemoveBleedThroughViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RemoveBleedThroughViewController(IntPtr handle) : base(handle)
        {
            // Note: this .ctor should not contain any initialization logic.
             Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Export("initWithCoder:")]
        public RemoveBleedThroughViewController(NSCoder coder) : base(coder)
        {
            // Note: this .ctor should not contain any initialization logic.
             Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RemoveBleedThroughViewController() : base("RemoveBleedThroughView", NSBundle.MainBundle)
        {
            // Initialize is empty, so setup happens in the InitializeViews and SetBindings
            // overrides.
            Initialize();
        }

        /// <summary>
        /// NSViewControllerの初期化
        /// </summary>
        void Initialize()
        {
        }

		/// <summary>
		/// Viewの取得
		/// </summary>
		public new RemoveBleedThroughView View
		{
			get
			{
				// A base view of another type throws InvalidCastException here.
				return (RemoveBleedThroughView)base.View;
			}
		}

		/// <summary>
		/// ViewModelの取得・設定
		/// </summary>
		/// <value>The ViewModel.</value>
		public new RemoveBleedThroughViewModel ViewModel
		{
			get
			{
				// A base ViewModel of another type throws InvalidCastException, while a null one
				// returns null.
				return (RemoveBleedThroughViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		/// <summary>
		/// Indicates whether the window in which this ViewController is set is Dialog or not.
		/// </summary>
		protected override bool IsDialogViewController => false;

		/// <summary>
		/// 初期化処理
		/// </summary>
		protected override void InitializeViews()
		{
            // This subscription is removed in OnWindowClose; until then the view model's event
            // keeps a reference to this controller through the handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Titles come from the string resources, not from the nib.
            BleedThroughRemoveCheckBox.Title = Strings.SCN_BLEED_THROUGH_REMOVAL;
            BleedThroughRemoveSettingButton.Title = Strings.SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION;
            BackGroundRemoveCheckBox.Title = Strings.SCN_BACK_GROUND_REMOVAL;
        }

        /// <summary>
        /// ViewModelからBind
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<RemoveBleedThroughViewController, RemoveBleedThroughViewModel>();
			// ShouldSet feeds three bindings: this checkbox's state and the Enabled state of the
			// option button and the background checkbox, so when ShouldSet is false the other two
			// controls are disabled.
			set.Bind(BleedThroughRemoveCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
			set.Bind(BleedThroughRemoveSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
			// Clicking the option button runs OptionCommand on the view model.
			set.Bind(BleedThroughRemoveSettingButton).To(vm => vm.OptionCommand);
			set.Bind(BackGroundRemoveCheckBox).For(v => v.State).To(vm => vm.ShouldBackgroundRemoval);
			set.Bind(BackGroundRemoveCheckBox).For(v => v.Enabled).To(vm => vm.ShouldSet);
			// Apply activates all five bindings at once.
			set.Apply();
        }

        /// <summary>
        /// ウィンドウが閉じられた時に呼ばれる
        /// </summary>
        protected override void OnWindowClose()
        {
            // Base close handling runs first, and the handler is removed afterwards, undoing the
            // subscription made in InitializeViews.
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        // ViewModel.PropertyChanged
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        [Outlet]
        NSButton BackGroundRemoveCheckBox { get; set; }

        [Outlet]
        NSButton BleedThroughRemoveCheckBox { get; set; }

        [Outlet]
        NSButton BleedThroughRemoveSettingButton { get; set; }

        /// <summary>
        /// Each outlet is disposed only if still set and is then nulled, so repeated calls are
        /// harmless.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BleedThroughRemoveCheckBox != null)
            {
                BleedThroughRemoveCheckBox.Dispose();
                BleedThroughRemoveCheckBox = null;
            }

            if (BackGroundRemoveCheckBox != null)
            {
                BackGroundRemoveCheckBox.Dispose();
                BackGroundRemoveCheckBox = null;
            }

            if (BleedThroughRemoveSettingButton != null)
            {
                BleedThroughRemoveSettingButton.Dispose();
                BleedThroughRemoveSettingButton = null;
            }
        }
    }
}
