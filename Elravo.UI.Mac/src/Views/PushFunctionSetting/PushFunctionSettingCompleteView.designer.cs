using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingCompleteView")]
	public class PushFunctionSettingCompleteView : NSView
	{
		public PushFunctionSettingCompleteView (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCompleteView (NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initialize
		/// </summary>
		void Initialize()
		{
		}
	}
}
