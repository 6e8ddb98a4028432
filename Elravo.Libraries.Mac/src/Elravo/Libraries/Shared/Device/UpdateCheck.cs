namespace Elravo.Libraries.Shared.Device
{
	using System.Collections.Generic;
	using System.Net;
	using System.Threading;
	using System.Threading.Tasks;
	using Elravo.Common.Device;
	using Elravo.Libraries.Common.Device;

	/// <summary>
	/// 更新情報チェック依存
	/// </summary>
	/// <history>
	/// <list type="table">
	///     <listheader>
	///         <term>日付</term>
	///         <description>概要</description>
	///     </listheader>
	///     <item>
	///         <term>Ver3.2.1 (2021/07/29)</term>
	///         <description>新規</description>
	///     </item>
	/// </list>
	/// </history>
	public class UpdateCheck : IUpdateCheck
	{
		/// <summary>
		/// ファームウェアバージョン更新情報(仮置き)
		/// </summary>
		/// <returns></returns>
		private List<FirmwareVersionUpdateInfo> FirmwareVersionupInfoConvertDummy()
		{
			// A new empty list is returned on each call, so callers may modify it without
			// affecting later results.
			return new List<FirmwareVersionUpdateInfo>();
		}

		/// <summary>
		/// ファームウェア更新チェック
		/// </summary>
		/// <param name="list">ファームウェア情報リスト</param>
		/// <param name="inspectMode">検査機モード</param>
		/// <param name="providedProxy">提供された、WEB要求時に使用するプロキシ情報。ユーザー割り当てプロキシや、システムプロキシを使わない場合はnulが渡される</param>
		/// <param name="token">通信ライブラリで直接呼ばれないCancellationTokenが渡される。</param>
		/// <returns>ファームウェアバージョン更新情報</returns>
		/// <history>
		/// <list type="table">
		///     <listheader>
		///         <term>日付</term>
		///         <description>概要</description>
		///     </listheader>
		///     <item>
		///         <term>Ver3.2.1 (2021/07/29)</term>
		///         <description>新規</description>
		///     </item>
		/// </list>
		/// </history>
		public async Task<List<FirmwareVersionUpdateInfo>> CheckFirmwareUpdate(List<FirmwareInfo> list, bool inspectMode, IWebProxy providedProxy, CancellationToken token)
		{
			// All arguments, including the token, are ignored. The method completes synchronously
			// and always reports no firmware updates.
			return FirmwareVersionupInfoConvertDummy();
		}
	}
}
