/*
 * Defines a macOS dialog window and its controller and registers both under Objective-C names,
 * adding no behaviour beyond their base classes. The controller's main constructor passes the name
 * "PrintDetailSettingDialog", a content view controller and a title to its base. Window returns
 * the base window cast to the dialog type.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;

using Elravo.UI.Shared;
using Elravo.UI.Mac.Controllers;
using Elravo.UI.Common.ViewModels;
using Elravo.UI.ViewModels;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;
using Binding = MvvmCross.Binding.BindingContext.Binding;

namespace Elravo.UI.Mac.Views
{
    [Register("PrintDetailSettingDialog")]
    public class PrintDetailSettingDialog : ElravoWindowBase
    {
		public PrintDetailSettingDialog(nint handle) : base(handle)
		{ }

		/// <summary>
		/// Exported so that the Objective-C runtime can create this window when it is loaded from
		/// an archive such as a nib.
		/// </summary>
		[Export("initWithCoder:")]
		public PrintDetailSettingDialog(NSCoder coder) : base(coder)
		{ }

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

	}

	[Register("PrintDetailSettingDialogController")]
    public class PrintDetailSettingDialogController : ElravoWindowControllerBase
    {
		public PrintDetailSettingDialogController(nint handle) : base(handle)
		{ }

		[Export("initWithCoder:")]
		public PrintDetailSettingDialogController(NSCoder coder) : base(coder)
		{ }


		public PrintDetailSettingDialogController(ElravoViewControllerBase contentViewController,
						string title) : base("PrintDetailSettingDialog", contentViewController, title)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		/// <summary>
		/// Shared strong typed Window property.
		/// </summary>
		public new PrintDetailSettingDialog Window
		{
			// The cast passes null through, but it throws InvalidCastException if the base window
			// is of another type.
			get { return (PrintDetailSettingDialog)base.Window; }
		}
	}
}
