/*
 * Window controller that loads its window from the "PushWorkflowSettingDialog" nib and exposes
 * that window as the typed PushWorkflowSettingDialog.
 */
using Foundation;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;


namespace Elravo.UI.Mac.Views
{
	#pragma warning disable confidential
	[Register ("PushWorkflowSettingDialogController")]
	[MvxContentPresentation]
	public class PushWorkflowSettingDialogController : ElravoWindowControllerBase
	{
		#region Constructors
		#pragma warning disable confidential // [For Apple]Keyword "override" report false
		public PushWorkflowSettingDialogController (NativeHandle handle) : base (handle)
		{
		}
		[Export ("initWithCoder:")]
		public PushWorkflowSettingDialogController (NSCoder coder) : base (coder)
		{
		}
		#pragma warning restore
		#pragma warning restore confidential
		public PushWorkflowSettingDialogController () : base ("PushWorkflowSettingDialog")
		{
		}
        /// <summary>
        /// Gives the base a content view controller and a window title along with the same nib
        /// name.
        /// </summary>
        public PushWorkflowSettingDialogController(ElravoViewControllerBase controllerBase, string title) : base("PushWorkflowSettingDialog", controllerBase, title)
        {
        }
		#endregion
		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}

		/// <summary>
		/// The cast throws InvalidCastException if the nib's window is not a
		/// PushWorkflowSettingDialog.
		/// </summary>
		new public PushWorkflowSettingDialog Window
		{
			get { return (PushWorkflowSettingDialog)base.Window; }
		}
	}
    #pragma warning restore confidential
}
