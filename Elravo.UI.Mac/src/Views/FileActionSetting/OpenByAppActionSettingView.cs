/*
 * Registers OpenByAppActionSettingView for native or coder creation. Both constructors call an
 * empty Initialize, so it adds no behaviour beyond ElravoViewBase.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register ("OpenByAppActionSettingView")]
	public class OpenByAppActionSettingView : ElravoViewBase
	{
		public OpenByAppActionSettingView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export ("initWithCoder:")]
		public OpenByAppActionSettingView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{

		}
	}
}
