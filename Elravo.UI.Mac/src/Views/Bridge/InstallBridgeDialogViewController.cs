/*
 * Drives the content of the Bridge install dialog, under the Objective-C name
 * InstallBridgeDialogViewController. It can be built from a native handle, from a coder, or from
 * the InstallBridgeDialogView nib in the main bundle, and each path calls the empty Initialize
 * hook. InitializeViews fills the fixed texts and icon once from resources. SetBindings ties the
 * changing parts to InstallBridgeDialogViewModel: the second guidance text, the list of
 * unavailable functions and both button commands.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.Common.Descriptor;
using Elravo.UI.Core.Services;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Resources.PCL.OEM;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Base;
using ResourceText = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Core.ViewModels.Bridge;

namespace Elravo.UI.Mac.Views.Bridge
{
    /// <summary>
    /// Bridge インストールダイアログ画面のView本体
    /// </summary>
    [Register("InstallBridgeDialogViewController")]
    public class InstallBridgeDialogViewController : ElravoViewControllerBase
    {
        #region //--コンストラクタ

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="InstallBridgeDialogViewController"/> class.
        /// </summary>
        /// <param name="handle">Handle</param>
        public InstallBridgeDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="InstallBridgeDialogViewController"/> class.
        /// </summary>
        /// <param name="coder">Coder</param>
        [Export("initWithCoder:")]
        public InstallBridgeDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
		/// 例外を発生させないように initWithNibName:bundle: を上書きしています。
        /// </summary>
        public InstallBridgeDialogViewController() : base("InstallBridgeDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        #endregion

        #region //--描画・画面処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        void Initialize()
        {

        }
        #endregion

        #region //--プロパティ
        /// <summary>
        /// The Install Bridge Dialog View Controller Instance
        /// </summary>
        /// <value>The view.</value>
		public new InstallBridgeDialogView View
        {
            get
            {
				// Direct cast, so the loaded root view must be an InstallBridgeDialogView or this
				// getter throws InvalidCastException.
				return (InstallBridgeDialogView)base.View;
            }
        }

        public new InstallBridgeDialogViewModel ViewModel
        {
            get
            {
                // Same cast rule as View: if a view model of any other type is assigned to
                // base.ViewModel, this getter throws, while null passes through as null.
                return (InstallBridgeDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Dialog形式のViewController
        /// </summary>
        /// <value><c>true</c> if is dialog view controller; otherwise, <c>false</c>.</value>
        protected override bool IsDialogViewController
        {
            get
            {
                // Always true; this controller reports itself to the base class as dialog content.
                return true;
            }
        }

		#endregion

		#region InitializeViews
		/// <summary>
		/// 画面の文言とアイコンを設定します。
		/// </summary>
		protected override void InitializeViews()
		{
			// The title, first guidance line, button captions and icon do not depend on the view
			// model, so they are set here. Only Guidance2 and Functions follow the view model
			// through bindings.
			Title.StringValue = ResourceText.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE;
			Guidance1.StringValue = ResourceText.HOU_NEED_ADDITIONAL_APP_MESSAGE1;

			NextButton.Title = ResourceText.APP_NEXT_FUNCTION;
			LinkButton.Title = ResourceText.APP_OPEN_SUPPORTSITE_FUNCTION;

			// ImageNamed looks up the image by name in the app bundle and returns null when
			// nothing matches, which leaves the image view empty.
			IconImageView.Image = NSImage.ImageNamed("dialog_alart");
		}
		#endregion

		#region SetBindings
		/// <summary>
		/// Sets the bindings.
		/// </summary>
		protected override void SetBindings()
		{
			// The set is typed on this controller and the view model, so the property lambdas
			// below are checked at compile time; none of the bindings takes effect until Apply.
			var set = this.CreateBindingSet<InstallBridgeDialogViewController, InstallBridgeDialogViewModel>();

			set.Bind(Guidance2).For(v => v.StringValue).To(vm => vm.GuidanceMessage);
			// The function collection is turned into display text by the converter nested in
			// SelectDeviceInformationDialogViewController, with no converter parameter.
			set.Bind(Functions).For(v => v.StringValue).To(vm => vm.UnavailableFunctionCollection)
				.WithConversion(new SelectDeviceInformationDialogViewController.FunctionCollectionConverter(), null);
			
			// Binding the Activated event means that a click on the button executes the bound
			// command on the view model.
			set.Bind(NextButton).For("Activated").To(vm => vm.NextCommand);
			set.Bind(LinkButton).For("Activated").To(vm => vm.LinkCommand);
			set.Apply();
		}
		#endregion

		#region アウトレット
		/// <summary>
		/// Each outlet is filled from the nib connection of the same name and stays null until the
		/// nib is loaded.
		/// </summary>
		[Outlet]
		private NSTextField Functions { get; set; }

		[Outlet]
		private NSTextField Guidance1 { get; set; }

		[Outlet]
		private NSTextField Guidance2 { get; set; }

		[Outlet]
		private NSImageView IconImageView { get; set; }

		[Outlet]
		private NSButton LinkButton { get; set; }

		[Outlet]
		private NSButton NextButton { get; set; }

		[Outlet]
		private NSTextField Title { get; set; }

		/// <summary>
		/// Disposes each connected outlet and clears its reference. The null checks let this run
		/// safely when an outlet was never connected or has already been released.
		/// </summary>
		private void ReleaseDesignerOutlets()
		{
			if (IconImageView != null)
			{
				IconImageView.Dispose();
				IconImageView = null;
			}

			if (Title != null)
			{
				Title.Dispose();
				Title = null;
			}

			if (Guidance1 != null)
			{
				Guidance1.Dispose();
				Guidance1 = null;
			}

			if (Functions != null)
			{
				Functions.Dispose();
				Functions = null;
			}

			if (Guidance2 != null)
			{
				Guidance2.Dispose();
				Guidance2 = null;
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
				NextButton = null;
			}

			if (LinkButton != null)
			{
				LinkButton.Dispose();
				LinkButton = null;
			}
		}
		#endregion
	}
}
