/*
 * Holds the display name and icon path for the current directory; the constructor's second
 * argument becomes IconPath.
 */
namespace Elravo.UI.Core.ViewModels
{
	/// <summary>
	/// カレントディレクトリ表示の情報を持たせるオブジェクトです。
	/// </summary>
	public class CurrentDirectoryDisplayInfo
	{
		public string Name { get; set; }
		public string IconPath { get; set; }

		public CurrentDirectoryDisplayInfo(string name, string path)
		{
			this.Name = name;
			this.IconPath = path;
		}
	}
}
