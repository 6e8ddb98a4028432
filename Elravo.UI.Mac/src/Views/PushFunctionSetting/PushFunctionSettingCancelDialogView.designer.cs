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
	[Register("PushFunctionSettingCancelDialogView")]
	public class PushFunctionSettingCancelDialogView : NSView
	{
		public PushFunctionSettingCancelDialogView (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCancelDialogView (NSCoder coder) : base(coder)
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
