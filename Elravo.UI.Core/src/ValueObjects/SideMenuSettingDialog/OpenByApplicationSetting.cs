using System.Collections.Generic;
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// OpenByApplication 設定値
	/// </summary>
	public class OpenByApplicationSetting : SettingItemBase
	{
		/// <summary>
		/// アプリケーション情報リスト
		/// </summary>
		public IEnumerable<AppInfo> AppInfoList { get; }
		
		/// <summary>
		/// 選択アプリケーション情報
		/// </summary>
		public AppInfo SelectedAppInfo { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="appInfoList">アプリケーション情報リスト</param>
		/// <param name="isConfigurable">個別設定可否</param>
		public OpenByApplicationSetting(IEnumerable<AppInfo> appInfoList,bool isConfigurable = false) : base(isConfigurable)
		{
			// The list is stored by reference as given. SelectedAppInfo is not set here, and
			// nothing ties it to an entry of the list.
			AppInfoList = appInfoList;
		}
	}
}
