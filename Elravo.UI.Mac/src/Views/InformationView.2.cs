/*
 * A natively registered view whose two constructors, one from a native handle and one for
 * unarchiving from a coder, both run an empty Initialize hook.
 */
using System;

using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register ("InformationView")]
	public class InformationView : Base.ElravoViewBase
	{
		#region 生成コンストラクター

		public InformationView(System.IntPtr handle)
			: base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public InformationView(NSCoder coder)
			: base(coder)
		{
			Initialize();
		}

		#endregion

		private void Initialize()
		{
		}
	}

}
