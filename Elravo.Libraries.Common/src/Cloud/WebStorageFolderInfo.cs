namespace Elravo.Libraries.Common.Cloud
{
	/// <summary>
	/// ストレージ内に作成したフォルダ情報
	/// </summary>
	public class WebStorageFolderInfo
	{
		/// <summary>
		/// フォルダの操作インスタンス
		/// </summary>
		private IWebStorageFolderWrapper WebStorageFolderWrapper { get; set; }

		/// <summary>
		/// フォルダのID
		/// </summary>
		public string ID => this.WebStorageFolderWrapper.ID;

		/// <summary>
		/// フォルダの名前
		/// </summary>
		public string Name => this.WebStorageFolderWrapper.Name;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="webStorageFolderWrapper">ストレージ内に作成したフォルダ操作</param>
		internal WebStorageFolderInfo(IWebStorageFolderWrapper webStorageFolderWrapper)
		{
			// フォルダの操作を保存
			this.WebStorageFolderWrapper = webStorageFolderWrapper;
		}
	}
}
