/*
 * Exposes a constant folder name through a static read-only property.
 */
namespace Elravo.UI.Core.Services.Cloud
{
	/// <summary>
	/// クラウドサービスのアップロード先機能を提供するサービスクラスです。
	/// </summary>
	public class CloudOutputDirService
	{
		public static string OutputDir 
		{
			get
			{
				return "Fabrikam";
			}
		}
    }
}
