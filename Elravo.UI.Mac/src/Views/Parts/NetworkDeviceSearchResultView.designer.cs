namespace Elravo.UI.Mac.Views.Parts {
	using Foundation;

	using Elravo.UI.Mac.Views.Base;

	/// <summary>
	/// デバイス検索結果画面[LAN] ビュークラス
	/// </summary>
	[Foundation.Register("NetworkDeviceSearchResultView")]
	public class NetworkDeviceSearchResultView : ElravoViewBase {
		#region プロパティ
		#endregion
		#region コンストラクタ
		#region #ctor(NativeHandle)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="handle">ハンドル</param>
		public NetworkDeviceSearchResultView(ObjCRuntime.NativeHandle handle) : base(handle) {
			Initialize();
		}
		#endregion
		#region #ctor(NSCoder)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="coder">コーダー</param>
		[Export("initWithCoder:")]
		public NetworkDeviceSearchResultView(NSCoder coder) : base(coder) {
			Initialize();
		}
		#endregion
		#endregion
		#region メソッド
		#region 初期化

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		private void Initialize() {
		}

		#endregion
		#endregion
	}
}
