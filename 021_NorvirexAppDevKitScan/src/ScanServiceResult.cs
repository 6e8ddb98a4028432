using System.Diagnostics;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャンの結果を格納するクラス
	/// </summary>
	[DataContract]
	public class ScanServiceResult
	{
		/// <summary>
		/// 終了ステータス
		/// </summary>
		[DataMember]
		public ScanState State { get; set; }
		/// <summary>
		/// Stateの通知において、何に起因して、返すのかを格納する
		/// </summary>
		[DataMember]
		public string Detail { get; set; }
		/// <summary>
		/// 障害が発生した場所
		/// </summary>
		[DataMember]
		public StackTrace ErrorLocation { get; set; }
		/// <summary>
		/// 代行受信のために必要な情報が格納されている場合。
		/// 通常使用する必要はない。
		/// </summary>
		public PushScanInfo PushScanInformation { get; set; }

		/// <summary>
		/// 成功状態で初期化する。
		/// </summary>
		public ScanServiceResult() {
			// A new result means success with an empty Detail string. Callers add text to Detail
			// or change State when something fails.
			State = ScanState.Success;
			Detail = "";
			ErrorLocation = null;
			PushScanInformation = null;
		}


	}
}
