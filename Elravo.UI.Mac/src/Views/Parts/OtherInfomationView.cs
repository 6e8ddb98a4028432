/*
 * A view class registered with the Objective-C runtime as OtherInfomationView so nib files can
 * create it; its Initialize method does nothing.
 */
namespace Elravo.UI.Mac.Views.Parts {
	using AppKit;

	using Foundation;

	using MvvmCross.Binding.BindingContext;

	using Elravo.UI.Core.ViewModels;
	using Elravo.UI.Core.Services;
	using Elravo.UI.Mac.Utils;
	using Elravo.UI.Mac.Views.Base;

	/// <summary>
	/// その他の情報画面 ビュークラスです。
	/// </summary>
	[Register("OtherInfomationView")]
	public class OtherInfomationView : ElravoViewBase {

		#region コンストラクタ
		#region #ctor(NativeHandle)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="handle">ハンドル</param>
		public OtherInfomationView(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			// Used when a managed wrapper is created for an existing native view.
			Initialize();
		}
		#endregion

		#region #ctor(NSCoder)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="coder">コーダー</param>
		[Export("initWithCoder:")]
		public OtherInfomationView(NSCoder coder) : base(coder)
		{
			// Used when the view is unarchived from a nib.
			Initialize();
		}
		#endregion
		#endregion

		#region メソッド

		#region 初期化処理

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		private void Initialize() {
		}

		#endregion


		#endregion
	}
}
