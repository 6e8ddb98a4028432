/*
 * Turns raw scanner raster data into JPEG, PNG or BMP files with WPF imaging. The three internal
 * format methods only pick a FileType and hand off to SaveAs. SaveAs builds a frozen bitmap whose
 * pixel format matches the bit depth, then attaches an ICC colour profile. That profile is either
 * the bytes supplied by the caller written to a temp file, an embedded gray profile copied out
 * through GetStream, or the system sRGB profile. The frame is then encoded to the output path. If
 * anything in the profile or save step throws, the image is encoded again without a colour
 * context.
 */
using Norvirex.AppDevKit.Common;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Reflection;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャンコアライブラリから得たデータを保存する機能を提供します。
	/// </summary>
	class ScanCoreDataSaveAs
	{
		#region Internal methods

		/// <summary>
		/// ラスタデータを指定したファイルパスにJPEG形式で保存します。
		/// </summary>
		/// <param name="data">ラスタデータ</param>
		/// <param name="widthPixel">1ラインのピクセル数</param>
		/// <param name="heightPixel">スキャン高さ(ピクセル数)</param>
		/// <param name="bitPerPixel">1ピクセルのビット数</param>
		/// <param name="outputPath">書き込み先のパス</param>
		/// <param name="horizontalResolution">水平解像度</param>
		/// <param name="verticalResolution">垂直解像度</param>
		/// <param name="colorProfile">カラープロファイル</param>
		internal void Jpeg(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorProfile = null)
		{
			SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorProfile, FileType.JPEG);
		}

		/// <summary>
		/// ラスタデータを指定したファイルパスにPNG形式で保存します。
		/// </summary>
		/// <param name="data">ラスタデータ</param>
		/// <param name="widthPixel">1ラインのピクセル数</param>
		/// <param name="heightPixel">スキャン高さ(ピクセル数)</param>
		/// <param name="bitPerPixel">1ピクセルのビット数</param>
		/// <param name="outputPath">書き込み先のパス</param>
		/// <param name="horizontalResolution">水平解像度</param>
		/// <param name="verticalResolution">垂直解像度</param>
		/// <param name="colorProfile">カラープロファイル</param>
		internal void Png(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorProfile = null)
		{
			SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorProfile, FileType.PNG);
		}

		/// <summary>
		/// ラスタデータを指定したファイルパスにBMP形式で保存します。
		/// </summary>
		/// <param name="data">ラスタデータ</param>
		/// <param name="widthPixel">1ラインのピクセル数</param>
		/// <param name="heightPixel">スキャン高さ(ピクセル数)</param>
		/// <param name="bitPerPixel">1ピクセルのビット数</param>
		/// <param name="outputPath">書き込み先のパス</param>
		/// <param name="horizontalResolution">水平解像度</param>
		/// <param name="verticalResolution">垂直解像度</param>
		/// <param name="colorProfile">カラープロファイル</param>
		internal void Bmp(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorProfile = null)
		{
			SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorProfile, FileType.BMP);
		}  

		#endregion

		/// <summary>
		/// The FileType parameter is spelled fieType; any value other than PNG or BMP falls through
		/// to JPEG. Only 8, 1 and 24 bits per pixel are accepted, and any other depth raises
		/// ArgumentException before any file is written.
		/// </summary>
		private void SaveAs(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorProfile = null, FileType fieType = FileType.JPEG)
		{
			BitmapEncoder encorder;
			string metaDate;

			// FileTypeに従ってエンコーダを作成
			switch (fieType)
			{
				// An unlisted FileType is handled by default and lands here, producing a JPEG with
				// "jpg" metadata.
				case FileType.JPEG:
				default:
					encorder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
					metaDate = "jpg";
					break;
				case FileType.PNG:
					encorder = new System.Windows.Media.Imaging.PngBitmapEncoder();
					metaDate = "png";
					break;
				case FileType.BMP:
					encorder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
					// BMP gets an empty metadata format, which later makes BitmapFrame.Create
					// receive null metadata instead of a BitmapMetadata.
					metaDate = string.Empty;
					break;
			}

			// ファイルパスとスキャン結果のデータからWriteableBitmapを作成
			WriteableBitmap writabeBitmap = null;
			try
			{
				// Each depth maps to one pixel format: 8 is Gray8, 1 is BlackWhite and 24 is
				// Rgb24, each with its own stride rule in the helper methods below.
				switch (bitPerPixel)
				{
					case 8:
						writabeBitmap = new WriteableBitmap(CreateTrueGrayBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
						break;
					case 1:
						writabeBitmap = new WriteableBitmap(CreateBWBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
						break;
					case 24:
						writabeBitmap = new WriteableBitmap(Create24bitBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
						break;
					default:
						throw new ArgumentException(string.Format("Unsupportted Color depth {0}", bitPerPixel));
				}
				// Freezing makes the bitmap immutable before it is wrapped in a BitmapFrame and
				// encoded.
				writabeBitmap.Freeze();
			}
			catch (Exception ex) when (ex.HResult == -2003304445)
			{
				// Only an exception carrying this exact HResult is rewrapped as
				// OutOfMemoryException, keeping the original as the inner exception; other
				// exceptions propagate unchanged.
				throw new OutOfMemoryException("Can't create WriteableBitmap on Memory", ex);
			}

			string fileName = string.Empty;
			try
			{
				// BitmapFrameを作成
				BitmapFrame frame;
				// A caller-supplied profile is written to a random temp .icc file, because
				// ColorContext is built from a file URI rather than from bytes.
				if (colorProfile != null)
				{
					// スキャンドライバから取得したカラープロファイルを使用
					fileName = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), "icc"));
					// The size from ScanUtil.GetProfileSize becomes the initial capacity.
					// SetLength(Capacity) then makes the file length equal the capacity, padding
					// with zero bytes when colorProfile is shorter. For example, a 3000-byte array
					// with a reported size of 3144 gives a 3144-byte file.
					int size = ScanUtil.GetProfileSize(colorProfile);
					using (MemoryStream memstream = new MemoryStream(size))
					{
						memstream.Write(colorProfile, 0, colorProfile.Length);
						memstream.SetLength(memstream.Capacity);
						using (FileStream writeStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read, size))
						{
							memstream.WriteTo(writeStream);
						}
					}
				}
				else
				{
					// 色深度に応じたカラープロファイルを使用
					switch (bitPerPixel)
					{
						case 8:
						case 1:
							// The 1-bit and 8-bit images share the embedded gray profile, copied
							// to a temp file. CreateNew throws if the random name already exists,
							// which then triggers the profile-less fallback.
							fileName = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), "icc"));
							using (FileStream writeStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.ReadWrite))
							{
								using (var srcStream = GetStream("GrayGamma2_2ColorProfile.icc"))
								{
									srcStream.CopyTo(writeStream);
								}
							}
							break;
						case 24:
							// The 24-bit case points at the Windows sRGB profile in the system
							// folder. Because this path is not under the temp directory, the
							// cleanup in finally leaves it alone.
							fileName = Path.Combine(
								Environment.GetFolderPath(Environment.SpecialFolder.System),
								@"spool\drivers\color\sRGB Color Space Profile.icm");
							break;
						default:
							throw new ArgumentException(string.Format("Unsupportted Color depth {0}", bitPerPixel));
					}
				}

				// The profile file must still exist here, which is why deletion waits until
				// finally.
				var ctx = new ColorContext(new Uri(fileName));
				frame = BitmapFrame.Create(writabeBitmap, null, metaDate != string.Empty ? new BitmapMetadata(metaDate) : null, new ReadOnlyCollection<ColorContext>(new List<ColorContext>() { ctx }));

				// エンコーダにフレームを追加
				encorder.Frames.Add(frame);

				// フレームをエンコードして保存
				using (FileStream stream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
				{
					encorder.Save(stream);
				}
			}
			catch (Exception)
			{
				// Fallback for any failure in the block above, including a missing profile file or
				// an encoder error: the same bitmap is encoded with no colour context.
				BitmapFrame frame = BitmapFrame.Create(writabeBitmap, null, metaDate != string.Empty ? new BitmapMetadata(metaDate) : null, null);
				// エンコーダにフレームを追加
				encorder.Frames.Add(frame);

				// フレームをエンコードして保存
				using (FileStream stream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
				{
					encorder.Save(stream);
				}
			}
			finally
			{
				// Forces a full collection after every save, whether it succeeded, fell back or
				// threw.
				GC.Collect();

				try
				{
					// Only files under the temp path are deleted, so the system sRGB profile is
					// never removed. Deletion errors are swallowed so that cleanup cannot mask the
					// save result.
					if (fileName.StartsWith(Path.GetTempPath(), StringComparison.OrdinalIgnoreCase) && File.Exists(fileName))
					{
						File.Delete(fileName);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Resolves an embedded resource by exact name first, then by a "." + name suffix, because
		/// manifest names usually carry a namespace prefix. For example,
		/// "GrayGamma2_2ColorProfile.icc" matches "Some.Namespace.GrayGamma2_2ColorProfile.icc".
		/// When neither lookup matches, it throws.
		/// </summary>
		public static Stream GetStream(string resourceFileName)
		{
			var executingAssembly = typeof(ScanCoreDataSaveAs).GetTypeInfo().Assembly;
			var resourceName = executingAssembly.GetManifestResourceNames().FirstOrDefault(name => name.Equals(resourceFileName));
			if (resourceName == null)
			{
				// With several suffix matches, FirstOrDefault takes the first one in manifest
				// order.
				resourceName = executingAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith("." + resourceFileName));
			}

			if (resourceName == null)
			{
				throw new Exception("指定された埋め込みリソースファイルが見つかりません: " + resourceFileName);
			}
			return executingAssembly.GetManifestResourceStream(resourceName);
		}

		/// <summary>
		/// ビットマップイメージを作成します。単色は4バイト境界でパディングします。
		/// </summary>
		/// <param name="bytes">バイト配列</param>
		/// <param name="bitmapWidth">バイトマップ幅</param>
		/// <param name="bitmapHeight">バイトマップ高</param>
		/// <param name="xdpi">水平方向解像度</param>
		/// <param name="ydpi">垂直方向解像度</param>
		private BitmapSource Create24bitBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi, bool padding = true)
		{
			int width = bitmapWidth;
			int height = bitmapHeight;

			// The row length is rounded up to a multiple of 4 bytes. For width 5, 15 bytes gives a
			// padding of 1 and a stride of (15+1+3)/4*4 = 16. Because of the final rounding,
			// padding=false also yields 16 here.
			int pedding = padding ? (int)((4 - (bitmapWidth * 3 % 4)) % 4) : 0;
			int source_stride = (int)(bitmapWidth * 3 + pedding + 3) / 4 * 4;

			BitmapSource wirteableBitmap = BitmapSource.Create(
				width,
				height,
				xdpi,
				ydpi,
				PixelFormats.Rgb24,
				null,
				bytes,
				source_stride);

			return wirteableBitmap;
		}

		/// <summary>
		/// ビットマップイメージを作成します
		/// </summary>
		/// <param name="bytes">バイト配列</param>
		/// <param name="bitmapWidth">バイトマップ幅</param>
		/// <param name="bitmapHeight">バイトマップ高</param>
		/// <param name="xdpi">水平方向解像度</param>
		/// <param name="ydpi">垂直方向解像度</param>
		private BitmapSource CreateTrueGrayBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi)
		{
			var height = bitmapHeight;

			// The stride is the width in bytes rounded up to a multiple of 4. For width 1001,
			// 1001/4 = 250, the offset is 1, and the stride is 251*4 = 1004. For width 1000 the
			// stride is exactly 1000.
			int scanLineByte = bitmapWidth / 4;
			int offset = (bitmapWidth % 4) == 0 ? 0 : 1;
			var stride = (scanLineByte + offset) * 4;

			BitmapSource wirteableBitmap = BitmapSource.Create(bitmapWidth, bitmapHeight, xdpi, ydpi, PixelFormats.Gray8, null, bytes, stride);

			return wirteableBitmap;
		}

		/// <summary>
		/// ビットマップイメージを作成します
		/// </summary>
		/// <param name="bytes">バイト配列</param>
		/// <param name="bitmapWidth">バイトマップ幅</param>
		/// <param name="bitmapHeight">バイトマップ高</param>
		/// <param name="xdpi">水平方向解像度</param>
		/// <param name="ydpi">垂直方向解像度</param>
		private BitmapSource CreateBWBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi)
		{
			// stride値を取得するためだけにインスタンスを作る。箱は小さいので
			using (var dummy = new System.Drawing.Bitmap(bitmapWidth, 1, System.Drawing.Imaging.PixelFormat.Format1bppIndexed))
			{
				// A one-row GDI+ 1bpp bitmap is locked only to read its stride, which GDI+ aligns
				// to 4 bytes. For example, width 100 needs 13 bytes, so the stride is 16. The
				// input rows must follow that layout.
				var bmpdata = dummy.LockBits(new System.Drawing.Rectangle(0, 0, dummy.Width, 1), System.Drawing.Imaging.ImageLockMode.ReadWrite, dummy.PixelFormat);
				BitmapSource wirteableBitmap = BitmapSource.Create(bitmapWidth, bitmapHeight, xdpi, ydpi, PixelFormats.BlackWhite, null, bytes, bmpdata.Stride);

				return wirteableBitmap;
			}
		}
	}
}
