/*
 * Controls a generic message dialog with two buttons. The message, the sub-message, both button
 * captions and both button commands come from CommonMessageModalDialogViewModel through bindings.
 * InitializeViews uses the caption texts to decide whether the button pair is usable at all. The
 * parameterless constructor loads the CommonMessageModalDialog nib from the main bundle.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.ViewModels;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.CommonMessageModalDialog
{
    [Register("CommonMessageModalDialogController")]
    public class CommonMessageModalDialogController : ElravoViewControllerBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CommonMessageModalDialogController(NativeHandle handle)
            : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">NSCoder</param>
        [Export("initWithCoder:")]
        public CommonMessageModalDialogController(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
		/// 例外を発生させないように initWithNibName:bundle: を上書きしています。
        /// </summary>
        public CommonMessageModalDialogController()
            : base("CommonMessageModalDialog", NSBundle.MainBundle)
        {
            Initialize();
        }

	    #region 描画・画面処理
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
        }
	    #endregion

	    #region プロパティ
        public new CommonMessageModalDialog View
        {
            get
            {
				return (CommonMessageModalDialog)base.View;
            }
        }


        public new CommonMessageModalDialogViewModel ViewModel
        {
            get
            {
				return (CommonMessageModalDialogViewModel)base.ViewModel;
            }
            set
            {
				base.ViewModel = value;
            }
        }

		/// <summary>
        /// Is Dialog View Controller 
        /// </summary>
		protected override bool IsDialogViewController
        {
            get
            {
				return true;
            }
        }
		/// <summary>
		/// Initializes the views.
		/// </summary>
		protected override void InitializeViews()
		{
			// ViewModel must already be set here, or reading its captions throws. Both buttons
			// share one state: they are enabled only when both captions are non-empty, so a left
			// caption of "OK" with an empty right caption disables both. A null caption counts as
			// non-empty, because only string.Empty is compared.
			LeftButton.Enabled = RightButton.Enabled = ViewModel.LeftButtonTitle != string.Empty && ViewModel.RightButtonTitle != string.Empty;
            // Hidden is the negation of the same test, so the pair is visible exactly when it is
            // enabled.
            LeftButton.Hidden = RightButton.Hidden = !(ViewModel.LeftButtonTitle != string.Empty) || !(ViewModel.RightButtonTitle != string.Empty);
        }
		#endregion

		#region SetBindings
		/// <summary>
		/// Binds this instance.
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<CommonMessageModalDialogController, CommonMessageModalDialogViewModel>();
			//Set NSControl's data context binding which is defined at Storyboard.
			set.Bind(DialogMessage).For(v => v.StringValue).To(vm => vm.Message);
			set.Bind(DialogSubMessage).For(v => v.StringValue).To(vm => vm.SubMessage);
			// The captions are bound, so the titles follow later view model changes, but the
			// enable and visibility decision above is made only when InitializeViews runs.
			set.Bind(LeftButton).For(v => v.Title).To(vm => vm.LeftButtonTitle);
			set.Bind(RightButton).For(v => v.Title).To(vm => vm.RightButtonTitle);
			// The Activated event on each button runs the matching command on a click.
			set.Bind(LeftButton).For("Activated").To(vm => vm.LeftButtonCommand);
			set.Bind(RightButton).For("Activated").To(vm => vm.RightButtonCommand);
			set.Apply();
		}
		#endregion

		#region アウトレット
		[Outlet]
		private NSTextField DialogMessage { get; set; }

		[Outlet]
		private NSTextField DialogSubMessage { get; set; }

		[Outlet]
		private NSButton LeftButton { get; set; }

		[Outlet]
		private NSButton RightButton { get; set; }

		/// <summary>
		/// Disposes and clears each connected outlet; the null checks skip outlets that were never
		/// connected or have already been released.
		/// </summary>
		private void ReleaseDesignerOutlets()
		{
			if (DialogSubMessage != null)
			{
				DialogSubMessage.Dispose();
				DialogSubMessage = null;
			}

			if (DialogMessage != null)
			{
				DialogMessage.Dispose();
				DialogMessage = null;
			}

			if (LeftButton != null)
			{
				LeftButton.Dispose();
				LeftButton = null;
			}

			if (RightButton != null)
			{
				RightButton.Dispose();
				RightButton = null;
			}
		}
		#endregion
    }
}
