using System;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// 機器選択の画面
	/// </summary>
	[Register ("SelectDeviceView")]
	public class SelectDeviceView : ElravoViewBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public SelectDeviceView (nint handle) : base (handle)
		{
			// Both native constructors route through Initialize so setup is the same whether the
			// view is created from code or from a XIB.
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public SelectDeviceView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{

		}
		#endregion
	}
}
