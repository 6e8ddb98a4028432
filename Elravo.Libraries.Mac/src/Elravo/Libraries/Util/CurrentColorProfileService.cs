/*
 * Reads the ICC profile bytes from the first image in a file through ImageIO, and returns null if
 * any step throws.
 */
using Foundation;
using ImageIO;

namespace Elravo.Libraries.Util
{
	public class CurrentColorProfileService
	{
		public static byte[] GetFromTiff(string path)
		{
			try
			{
				using (var url = NSUrl.FromFilename(path))
				{
					using (var source = CGImageSource.FromUrl(url))
					{
						var image = source.CreateImage(0, new CGImageOptions());
						return image.ColorSpace.GetIccData().ToArray();
					}
				}
			}
			catch (System.Exception ex)
			{
				return null;
			}
		}
	}
}
