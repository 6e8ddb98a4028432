/*
 * Declares the registered view class for the document-correction settings panel; its constructors
 * only call an empty Initialize, so it behaves like its base view.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Mac.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Mac.Core;
using MvvmCross.Platform.Mac.Views;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
	/// <summary>
	/// Registered under this name so a XIB can reference it as the view's custom class.
	/// </summary>
	[Register("ScanDocumentCorrectionSettingView")]
	public class ScanDocumentCorrectionSettingView : ElravoViewBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ScanDocumentCorrectionSettingView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public ScanDocumentCorrectionSettingView(NSCoder coder) : base(coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}
		#endregion
	}
}
