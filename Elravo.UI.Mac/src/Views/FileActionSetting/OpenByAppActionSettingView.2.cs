/*
 * Registered native view for the open-by-app action setting; both native constructors call
 * Initialize, which has an empty body.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register ("OpenByAppActionSettingView")]
	public class OpenByAppActionSettingView : ElravoViewBase
	{
		public OpenByAppActionSettingView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
			
		/// <summary>
		/// Export lets the view be built from an archived nib or storyboard.
		/// </summary>
		[Export ("initWithCoder:")]
		public OpenByAppActionSettingView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
