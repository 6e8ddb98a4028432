/*
 * Registers CopyScaleSettingPartView as a native view on ElravoViewBase, constructible from a
 * native handle or a coder, with no behavior of its own.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("CopyScaleSettingPartView")]
	public class CopyScaleSettingPartView : ElravoViewBase
	{
		#region Constructors

		public CopyScaleSettingPartView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public CopyScaleSettingPartView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
		#endregion
	}
}
