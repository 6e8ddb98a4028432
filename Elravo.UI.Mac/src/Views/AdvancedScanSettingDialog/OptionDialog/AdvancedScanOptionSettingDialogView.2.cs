/*
 * Native view class that the Objective-C runtime binds to the content view of the advanced scan
 * option dialog's nib. Both constructors route through an empty Initialize hook.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Converters;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register ("AdvancedScanOptionSettingDialogView")]
	public class AdvancedScanOptionSettingDialogView : ElravoViewBase
	{
		public AdvancedScanOptionSettingDialogView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		/// <summary>
		/// Used when the view is unarchived from the nib.
		/// </summary>
		[Export ("initWithCoder:")]
		public AdvancedScanOptionSettingDialogView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
