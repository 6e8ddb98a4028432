/*
 * Content view of the scan save dialog. It adds no behavior beyond ElravoViewBase, and both
 * construction paths end in Initialize.
 */
using AppKit;
using CoreGraphics;
using CoreAnimation;
using ObjCRuntime;
using MvvmCross.Commands;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("ScanSaveDialogView")]
	public partial class ScanSaveDialogView : ElravoViewBase
	{
		#region Constructors


		public ScanSaveDialogView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public ScanSaveDialogView(NSCoder coder) : base(coder)
		{
			Initialize();

		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Runs for both the native-handle and the nib path, so setup placed here applies however
		/// the view is created.
		/// </summary>
		void Initialize()
		{

		}

		#endregion
	}
}
