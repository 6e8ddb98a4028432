/*
 * Holds a scanner connection type's display text and icon, both fixed once the constructor assigns
 * them.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	/// <summary>
	/// スキャナ接続方式のデータ表示に特化したオブジェクト
	/// </summary>
	public class ConnectionTypeDisplayObject
	{
		public string Text { get; private set; }
		public string Icon { get; private set; }
		
		public ConnectionTypeDisplayObject(string text, string icon)
		{
			Text = text;
			Icon = icon;
		}
	}
}
