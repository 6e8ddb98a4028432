/*
 * Carries one settable text string for display, with no other state or behaviour.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.DisplayObjects
{
	public class PrivacyPolicyDisplayObject
	{
		/// <summary>
		/// 表示情報を取得、設定します
		/// </summary>
		public string TextItem { get; set; }
	}
}
