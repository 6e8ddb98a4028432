/*
 * Combines the two sides of a 2-in-1 scan into one image and writes it to a file. MergeImages
 * loads the front and back through the current environment's image factory and sizes a white
 * canvas from the chosen layout. It then draws the front and then the back, using an affine
 * translation to place or center each side, and encodes the canvas at the requested color depth.
 */
using Norvirex.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.Imaging;
using ScanCore;
using System.Drawing.Imaging;
using Norvirex.Environment;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// Scan関連の機能を提供する便利クラス
	/// </summary>
	public static class ScanImageUtil
	{
		/// <summary>
		/// 2in1で読み取った画像を一枚にマージして、ファイルにして保存する
		/// </summary>
		/// <param name="orgImageFiles">マージ元のイメージファイル(0:オリジナル表面,1:オリジナル裏面)</param>
		/// <param name="scan2In1Method">合成方法</param>
		/// <param name="filePath">マージ結果の保存先</param>
		/// <param name="horizontalResolution">出力後の画像の解像度（水平）</param>
		/// <param name="verticalResolution">出力後の画像の解像度（垂直）</param>
		/// <param name="maxColorDepth">最大色深度（Bit単位）</param>
		/// <param name="colorColorProfile">カラー用カラープロファイル。省略可。</param>
		/// <param name="monoColorProfile">モノクロ用カラープロファイル。省略可。</param>
		/// <returns>成功時:出力された結果ファイルパス,失敗時:null</returns>
		public static string MergeImages(List<IBrFileInfo> orgImageFiles
											, Scan2in1Method scan2In1Method
											, string filePath
											, int horizontalResolution
											, int verticalResolution
											, int maxColorDepth
											, byte[] colorColorProfile = null
											, byte[] monoColorProfile = null
										)
		{
			var imageFactory = Environment.Current.ImageFactory;
			// An empty list returns null before any image is loaded; the first entry is always the
			// front.
			if (orgImageFiles.Count < 1)
			{
				return null;
			}
			//画像の生成前にガベージコレクションを呼ぶ
			GC.Collect();
			// With a single file the back is a white image the same size as the front, so the
			// merged page still has two halves. Both source images are disposed when this block
			// exits.
			using (var orgFrontImage = imageFactory.CreateImageObject(orgImageFiles[0]))
			using (var orgBackImage = orgImageFiles.Count >= 2 ? imageFactory.CreateImageObject(orgImageFiles[1]) : imageFactory.CreateWhiteImageObject(orgFrontImage.Width, orgFrontImage.Height))
			{
				//合成後のWidth,Height計算
				int mergeImageWidth = 0;
				int mergeImageHeight = 0;
				// FrontOnTop stacks the sides vertically: the width is the wider side and the
				// height is the sum, e.g. front 1000x1400 and back 1200x1400 give 1200x2800. Every
				// other method places the sides next to each other.
				if (scan2In1Method == Scan2in1Method.FrontOnTop)
				{
					mergeImageWidth = Math.Max(orgFrontImage.Width, orgBackImage.Width);
					mergeImageHeight = orgFrontImage.Height + orgBackImage.Height;
				}
				else
				{
					// Side by side, front 1000x1400 and back 1000x1200 give 2000x1400, and the
					// shorter side leaves white space below it.
					mergeImageWidth = orgFrontImage.Width + orgBackImage.Width;
					mergeImageHeight = Math.Max(orgFrontImage.Height, orgBackImage.Height);
				}
				using (var mergeImage = imageFactory.CreateWhiteImageObject(mergeImageWidth, mergeImageHeight))
				{
					//マージ用の描画設定
					BrAffineMatrix affineMatrix = BrAffineMatrix.MakeIdentityMatrix();
					BrRectangle sourceImageRegion = new BrRectangle(0, 0, orgFrontImage.Width, orgFrontImage.Height);
					// Only the stacked layout centers a narrower front. In the example above the
					// offset is (1200 - 1000) / 2 = 100, and it is applied to both the region and
					// the matrix translation.
					if (scan2In1Method == Scan2in1Method.FrontOnTop && orgFrontImage.Width < orgBackImage.Width)
					{
						// 幅が狭い方は中央合わせする
						sourceImageRegion.X = (orgBackImage.Width - orgFrontImage.Width) / 2;
						affineMatrix.Tx = sourceImageRegion.X;
					}

					//表面を描画
					mergeImage.DrawTransformedImage(orgFrontImage, affineMatrix, sourceImageRegion);
					if (scan2In1Method == Scan2in1Method.FrontOnTop)
					{
						//上下の場合はFront->Backへ
						sourceImageRegion.X = 0;
						// The back's values overwrite the front's; its top edge is the front's
						// height, so the back lands directly below the front.
						sourceImageRegion.Width = orgBackImage.Width;
						sourceImageRegion.Y = orgFrontImage.Height;
						sourceImageRegion.Height = orgBackImage.Height;
						affineMatrix.Tx = sourceImageRegion.X;
						affineMatrix.Ty = sourceImageRegion.Y;

						// A narrower back is centered the same way, e.g. front 1200 and back 1000
						// give X = 100.
						if (orgFrontImage.Width > orgBackImage.Width)
						{
							// 幅が狭い方は中央合わせする
							sourceImageRegion.X = (orgFrontImage.Width - orgBackImage.Width) / 2;
							affineMatrix.Tx = sourceImageRegion.X;
						}
					}
					else
					{
						//左右の場合はFront->Back
						sourceImageRegion.X = orgFrontImage.Width;
						// The back starts where the front ends horizontally, at X = front width, Y
						// = 0.
						sourceImageRegion.Width = orgBackImage.Width;
						sourceImageRegion.Y = 0;
						sourceImageRegion.Height = orgBackImage.Height;
						affineMatrix.Tx = sourceImageRegion.X;
					}
					//裏面を描画
					mergeImage.DrawTransformedImage(orgBackImage, affineMatrix, sourceImageRegion);

					// Only exceptions raised while encoding and saving are caught, and they
					// produce a null return.
					try
					{
						//マージ結果ファイルに保存する
						var scanData = new ScanCoreDataSaveAs();
						switch (maxColorDepth)
						{
							// A depth of 1 reads the canvas as 1-bit monochrome and writes TIFF;
							// every other depth goes through the Jpeg call, and maxColorDepth is
							// passed on unchanged.
							case 1://1bitの場合はモノクロのTiffで保存する
								scanData.Tiff(mergeImage.GetPixels(BrPixels.BrColorFormat.PixelsMono1Bpp).PixelsData
											, mergeImage.Width
											, mergeImage.Height
											, maxColorDepth
											, filePath
											, horizontalResolution
											, verticalResolution
											, colorColorProfile
											, monoColorProfile, false);
								break;
							case 8:
								scanData.Jpeg(mergeImage.GetPixels(BrPixels.BrColorFormat.PixelsVectorRgb24).PixelsData
											, mergeImage.Width
											, mergeImage.Height
											, maxColorDepth
											, filePath
											, horizontalResolution
											, verticalResolution
											, colorColorProfile
											, monoColorProfile, false);
								break;
							default:
								scanData.Jpeg(mergeImage.GetPixels(BrPixels.BrColorFormat.PixelsMono8Bpp).PixelsData
											, mergeImage.Width
											, mergeImage.Height
											, maxColorDepth
											, filePath
											, horizontalResolution
											, verticalResolution
											, colorColorProfile
											, monoColorProfile, false);
								break;
						}
						return filePath;//出力ファイルパスを返す
					}
					catch
					{
						// 失敗したらnull
						return null;
					}
				}
			}
		}
		/// <summary>
		/// 指定されたMIMEタイプのエンコーダ情報を返す
		/// </summary>
		/// <param name="mimeType">MIMEタイプを指定する。"image/jpeg"や"image/tiff"等。</param>
		/// <returns>エンコーダ情報。見つからない場合はnull。</returns>
		private static ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			// Get image codecs for all image formats
			ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
			// Find the correct image codec
			return codecs.ToList().FirstOrDefault(i => i.MimeType == mimeType);
		}
	}
}
