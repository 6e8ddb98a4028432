/*
 * Content view of the scan-to-application dialog. It adds nothing beyond ElravoViewBase, and both
 * the native-handle and the nib constructor end in Initialize.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using MvvmCross.Platforms.Mac.Presenters.Attributes;
using MvvmCross.Commands;
using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("ScanToAppDialogView")]
	public partial class ScanToAppDialogView : ElravoViewBase
	{
		#region Constructors

		public ScanToAppDialogView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public ScanToAppDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Shared by both constructors, so any setup added here runs however the view is created.
		/// </summary>
		void Initialize()
		{
		}

		#endregion
	}
}
