/*
 * An AppKit view registered as PrintSettingsView for nib loading. Both constructors call an empty
 * Initialize, so it adds no behavior beyond ElravoViewBase.
 */
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;
using System;

using Foundation;
using AppKit;

using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("PrintSettingsView")]
	public class PrintSettingsView : ElravoViewBase
	{
		#region Constructors

		public PrintSettingsView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public PrintSettingsView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		#endregion
	}
}
