/*
 * Draws one overlay image onto each of a list of source images and saves each result as a new
 * file. The public overloads walk the source list in order, awaiting the private per-file
 * Composite for each, and collect the destination paths. The position-based per-file overload
 * reads both image sizes, turns the alignment and margins into an absolute offset in AppKit's
 * bottom-left coordinate space, and hands off to the offset-based overload. That overload gets the
 * destination path, paints the overlay into the source image, and then on the main thread encodes
 * it as PNG or JPEG and saves it.
 */
namespace Elravo.Libraries.Mac.Editor
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Threading.Tasks;
	using AppKit;
	using Elravo.Common.Descriptor.Element;
	using Common.Editor;
	using Elravo.Common.Error;
	using Foundation;
	using Elravo.Common.Descriptor.Editor;
	
	/// <inheritdoc />
	/// <history>
	///  <list type="table">
	///   <item>
	///    <term>Ver3.3.0 (2021/08/25)</term>
	///    <description>新規作成</description>
	///   </item>
	///  </list>
	/// </history>
	public class ImageProcessing : IImageProcessing
	{
		/// <summary>
		/// A new list is built on each get, holding JPG and PNG, the two types the per-file
		/// encoding switch can write.
		/// </summary>
		public List<ImageFileType> SupportedFileType
		{
			get {
				var list = new List<ImageFileType>();
				list.Add(ImageFileType.JPG);
				list.Add(ImageFileType.PNG);
				return list;
			}
		}

		/// <inheritdoc />
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver2.3.0 (2021/08/25)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver3.0.3 (2021/08/25)</term>
		///    <description>重なりが足りない問題を修正</description>
		///   </item>
		///   <item>
		///    <term>Ver3.3.0 (2021/08/25)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>
		public async Task<CompositeResult> Composite(
			List<string> srcFileList, string compositeFile, string destDir,
			FileNameRule destFileRule, int x, int y
		)
		{
			var destFileList = new List<string>();
			foreach (var srcFile in srcFileList)
			{
				// Files are handled one at a time in input order, so each entry of destFileList
				// matches the source at the same index. An exception from any file ends the loop
				// before a result is built. An empty srcFileList gives an empty list with Success.
				var destFile = await Composite(srcFile, compositeFile, destDir, destFileRule, x, y).ConfigureAwait(false);
				destFileList.Add(destFile);
			}

			// Once the loop completes, the error code is always Success; per-file failures surface
			// only as exceptions.
			return await Task.FromResult(new CompositeResult(
				destFileList, new ElravoErrorInfo(ElravoCoreErrorCode.Success)
			)).ConfigureAwait(false);
		}

		/// <inheritdoc />
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver2.3.0 (2021/08/25)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver3.3.0 (2021/08/25)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>>
		public async Task<CompositeResult> Composite(
			List<string> srcFileList, string compositeFile, string destDir,
			FileNameRule destFileRule, CompositingPosition position
		)
		{
			var destFileList = new List<string>();
			foreach (var srcFile in srcFileList)
			{
				// Same sequential loop as the offset overload, with each file's offset worked out
				// from its own size.
				var destFile = await Composite(srcFile, compositeFile, destDir, destFileRule, position).ConfigureAwait(false);
				destFileList.Add(destFile);
			}

			return await Task.FromResult(new CompositeResult(
				destFileList, new ElravoErrorInfo(ElravoCoreErrorCode.Success)
			)).ConfigureAwait(false);
		}

		/// <inheritdoc />
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver2.3.0 (2021/08/25)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver3.0.3 (2021/08/25)</term>
		///    <description>解像度を変更しないように修正</description>
		///   </item>
		///   <item>
		///    <term>Ver3.3.0 (2021/08/25)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>
		private async Task<string> Composite(
			string srcFile, string compositeFile, string destDir,
			FileNameRule destFileRule, int x, int y
		)
		{
			// The destination path is resolved before either image is loaded.
			var destFile = await ImageEditor.GetDestFilePath(destDir, destFileRule).ConfigureAwait(false);
			using (var srcImage = new NSImage(srcFile))
			{
				using (var compositeImage = new NSImage(compositeFile))
				{
					try
					{
						// LockFocus makes srcImage the drawing target, so the Draw below paints
						// into it. The finally block unlocks focus even if Draw throws.
						srcImage.LockFocus();
						// The rectangle is the overlay's own size, so the overlay is drawn
						// unscaled, with its bottom-left corner at (x, y).
						var targetRectangle = new CoreGraphics.CGRect()
						{
							X = x,
							Y = y,
							Width = compositeImage.Size.Width,
							Height = compositeImage.Size.Height
						};
						compositeImage.Draw(targetRectangle);
					}
					finally
					{
						srcImage.UnlockFocus();
					}

					// Encoding and saving run on the main thread through InvokeOnMainThread.
					new NSObject().InvokeOnMainThread(() =>
					{
						// AsTiff flattens the composited image into TIFF data, and a bitmap rep is
						// built from that data to encode into the output format.
						using (var target = new NSBitmapImageRep(srcImage.AsTiff()))
						{
							NSData outputData;
							// The output format follows the source file's type. Any type other
							// than PNG or JPG raises InvalidArgument.
							switch (ImageEditor.GetImageFileType(srcFile))
							{
								case ImageFileType.PNG:
									outputData = target.RepresentationUsingTypeProperties(NSBitmapImageFileType.Png);
									break;

								case ImageFileType.JPG:
									outputData = target.RepresentationUsingTypeProperties(NSBitmapImageFileType.Jpeg);
									break;

								default:
									throw new ElravoCoreException(ElravoCoreErrorCode.InvalidArgument);
							}

							// The encoded data is written atomically to the path resolved earlier.
							outputData.Save(destFile, true);
						}
					});
				}
			}

			return await Task.FromResult(destFile).ConfigureAwait(false);
		}

		/// <summary>
		/// 画像を合成する
		/// </summary>
		/// <param name="srcFile">下地画像ファイルパス</param>
		/// <param name="compositeFile">合成元ファイルパス</param>
		/// <param name="destDir">保存先ディレクトリ</param>
		/// <param name="destFileRule">生成ファイル名規則</param>
		/// <param name="position">合成先位置情報</param>
		/// <returns></returns>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver3.3.0 (2021/08/25)</term>
		///    <description>新規作成</description>
		///   </item>
		///  </list>
		/// </history>
		private async Task<string> Composite(
			string srcFile, string compositeFile, string destDir,
			FileNameRule destFileRule, CompositingPosition position
		)
		{
			// Sizes are read from NSImage.Size and truncated to int. Both images are disposed
			// before the offsets are computed, and the drawing overload loads them again.
			int srcFileWidth = 0;
			int srcFileHeight = 0;
			int compositeFileWidth = 0;
			int compositeFileHeight = 0;

			using (var srcImage = new NSImage(srcFile))
			{
				using (var compositeImage = new NSImage(compositeFile))
				{
					srcFileWidth = (int)srcImage.Size.Width;
					srcFileHeight = (int)srcImage.Size.Height;
					compositeFileWidth = (int)compositeImage.Size.Width;
					compositeFileHeight = (int)compositeImage.Size.Height;
				}
			}

			var x = 0;
			switch (position.HorizontalDirection)
			{
				case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_LEFT:
					x = x + position.LeftMargin;
					break;

				case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_CENTER:
					// Example: a source 1000 wide and an overlay 200 wide give x = 400. Right
					// alignment with RightMargin 10 gives 1000 - 200 - 10 = 790.
					x = (srcFileWidth - compositeFileWidth) / 2;
					break;

				case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_RIGHT:
					x = (srcFileWidth - compositeFileWidth) - position.RightMargin;
					break;

				default:
					// Any unlisted horizontal value falls back to centring.
					x = (srcFileWidth - compositeFileWidth) / 2;
					break;
			}
			
			// y is drawn in AppKit space, whose origin is at the bottom-left, so the top edge is
			// at the largest y.
			var y = 0;
			switch (position.VerticalDirection)
			{
				case CompositingPosition.Types.VerticalDirection.VERTICAL_TOP:
					// Example: a source 800 high, an overlay 100 high and TopMargin 20 give y =
					// 680, so the overlay's top edge sits 20 below the image top.
					y = (srcFileHeight - compositeFileHeight) - position.TopMargin;
					break;

				case CompositingPosition.Types.VerticalDirection.VERTICAL_CENTER:
					y = (srcFileHeight - compositeFileHeight) /2;
					break;
				
				case CompositingPosition.Types.VerticalDirection.VERTICAL_BOTTOM:
					// The bottom margin is measured up from y = 0, the image's bottom edge.
					y = y + position.BottomMargin;
					break;
				
				default:
					y = (srcFileHeight - compositeFileHeight) /2;
					break;
			}

			// Offsets are not clamped, so an overlay larger than the source yields negative x or
			// y.
			return await Composite(srcFile, compositeFile, destDir, destFileRule, x, y).ConfigureAwait(false);
		}
	}
}
