/*
 * A native view registered under the name SelectDeviceView, so a nib can create it through
 * initWithCoder or it can wrap an existing native handle.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views
{
	[Register("SelectDeviceView")]
	public class SelectDeviceView : ElravoViewBase
	{
		#region Constructors
		public SelectDeviceView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public SelectDeviceView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Both constructors call this empty hook, so setup added here runs on either creation
		/// path.
		/// </summary>
		void Initialize()
		{
		}
		#endregion
	}
}
