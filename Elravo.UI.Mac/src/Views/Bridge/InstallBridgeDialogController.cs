using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.Common.Descriptor;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
    /// <summary>
    /// The registered name ties this class to the window controller in the "InstallBridgeDialog"
    /// nib, which the parameterless and content constructors both load.
    /// </summary>
    [Register ("InstallBridgeDialogController")]
    public class InstallBridgeDialogController : ElravoWindowControllerBase
    {
		#region コンストラクタ
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogController"/> class.
		/// <param name="handle">Handle.</param>
		/// </summary>
        public InstallBridgeDialogController(NativeHandle handle) : base(handle)
        {
        }

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogController"/> class.
		/// <param name="coder">Coder.</param>
		/// </summary>
        [Export("initWithCoder:")]
		public InstallBridgeDialogController (NSCoder coder) : base (coder)
        {
        }

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogController"/> class.
		/// </summary>
		public InstallBridgeDialogController() : base("InstallBridgeDialog")
        {
        }

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogController"/> class.
		/// </summary>
		/// <param name="contentViewController">Content view controller.</param>
		/// <param name="title">Title.</param>
		public InstallBridgeDialogController(ElravoViewControllerBase contentViewController, string title)
			: base("InstallBridgeDialog", contentViewController, title)
        {
        }
		#endregion

        #region //--NSWindowControllerのオーバーライド メソッド
		/// <summary>
		/// Awakes from nib.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
		#endregion

		#region //--プロパティ
		/// <summary>
		/// ウインドウ
		/// </summary>
		/// <value>The window.</value>
        public new InstallBridgeDialog Window
        {
            // The cast throws unless the nib's window is an InstallBridgeDialog, so the nib's
            // window class must be set to it.
            get { return (InstallBridgeDialog)base.Window; }
        }
		#endregion
    }
}
