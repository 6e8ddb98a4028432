/*
 * Registers a native view class whose handle and coder constructors both run the same Initialize
 * hook, which is currently empty.
 */
using System;

using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	#region PrintPreviewView

	[Register("PrintPreviewView")]
	public class PrintPreviewView : ElravoViewBase
	{
		#region Initialize

		public PrintPreviewView (nint handle) : base (handle)
		{
			//--------------------------
			// 初期化
			//--------------------------
			Initialize ();
		}

		/// <summary>
		/// Used when the view is unarchived from a nib or storyboard.
		/// </summary>
		[Export ("initWithCoder:")]
		public PrintPreviewView (NSCoder coder) : base (coder)
		{
			//--------------------------
			// 初期化
			//--------------------------
			Initialize ();
		}

		/// <summary>
		/// コンストラクタ中に呼び出す初期化メソッド
		/// </summary>
		private void Initialize ()
		{
		}

		#endregion

	}

	#endregion
}
