/*
 * Wraps the CSDK OCR engine. EnableOCR initializes it at most once under a global one-slot
 * semaphore, using license data from an ICSDKLicenseHandler resolved through RDI, and records the
 * outcome in IsOCRAvailable. The three recognition methods take an image as a file path, as
 * encoded bytes, or as raw pixel bytes, along with a list of rectangles, and return trimmed text
 * for each recognized zone. Any exception makes them return the list built so far. The raw-pixel
 * path rebuilds a 24-bit bitmap, crops each rectangle and recognizes each crop as its own page.
 * The recognition methods neither take the semaphore nor read IsOCRAvailable.
 */
using Kofax.OmniPageCSDK.ArgTypes;
using Kofax.OmniPageCSDK.Objects;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class OCREngineWrapper
    {

        #region const member
        private const int CSDKMaxDPI = 1200;
        private const int CSDKMaxInch = 14;
        /// <summary>
        /// 16800 equals 1200 × 14. Every recognition method writes this value into both the
        /// Kernel.Img.Max.Pix.X and Kernel.Img.Max.Pix.Y settings.
        /// </summary>
        private const int CSDKMaxPixels = 16800;
        private const string CSDKPixXName = "Kernel.Img.Max.Pix.X";
        private const string CSDKPixYName = "Kernel.Img.Max.Pix.Y";
        #endregion

        // 存取
        public static OCREngineWrapper GetInstance { get; } = new OCREngineWrapper();
        /// <summary>
        /// EnableOCR sets this to true only after both SetLicenseKey and Init report REC_OK. It
        /// becomes false when no license handler is registered or when any exception is caught.
        /// </summary>
        public bool IsOCRAvailable { get; set; }


        // csdk 엔진 초기화는 무거우므로 1회만 수행 (전역 1개)
        internal static class CSDKEngineSync
        {
            /// <summary>
            /// An initial and maximum count of 1 makes this a process-wide mutex. EnableOCR waits
            /// on it synchronously.
            /// </summary>
            public static readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);
        }

        public bool EnableOCR()
        {
            CSDKEngineSync.Semaphore.Wait();
            try
            {
                // When the engine is already initialized, nothing is redone, so repeated calls
                // only take and release the semaphore and return true.
                if (!IsOCRAvailable)
                {
                    // 라이선스 정보 가져오기
                    string licenseFilePath = null;
                    string licenseKey = null;
                    string companyNameString = null;
                    string productNameString = null;

                    // Without a registered license handler the method returns false before
                    // touching the engine. The finally block still releases the semaphore.
                    if (RDI.IsRegistered(typeof(ICSDKLicenseHandler)))
                    {
                        var licenseHandler = RDI.Resolve<ICSDKLicenseHandler>();
                        licenseFilePath = licenseHandler.GetLicenseFilePath();
                        licenseKey = licenseHandler.GetKey();
                        companyNameString = licenseHandler.GetCompanyNameString();
                        productNameString = licenseHandler.GetProductNameString();
                    }
                    else
                    {
                        IsOCRAvailable = false;
                        return false;
                    }
                    // Failure is detected by reading Engine.RECERR after the call. The thrown
                    // exception lands in the catch below, which logs it, clears IsOCRAvailable and
                    // calls CleanupCSDK again.
                    Engine.SetLicenseKey(licenseFilePath, licenseKey);
                    if (Engine.RECERR != RECERR.REC_OK)
                    {
                        CleanupCSDK();
                        throw new Exception($"CSDK Set LicenseKey is  failed {Engine.RECERR}");
                    }

                    // csdk dll 폴더를 프로세스 외부 경로로 이동.
                    FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                    // The folder sits two levels above the assembly's directory. For example, an
                    // assembly in C:\App\bin\x64 gives C:\App\CSDK. A directory too close to the
                    // root has no such parent, and the resulting exception is handled by the
                    // catch.
                    string csdkPath = Path.Combine(fileInfo.Directory.Parent.Parent.FullName, "CSDK");
                    LogOutput.LogWriteAsync(LogOutput.Event.Debug, "OCR CSDK path=[" + csdkPath + "]").ConfigureAwait(false);

                    // - CSDK 엔진 초기화(Init)는 비용이 크므로 “한 번만” 수행하고 재사용
                    Engine.Init(companyNameString, productNameString, true, csdkPath);

                    if (Engine.RECERR != RECERR.REC_OK)
                    {
                        CleanupCSDK();  // Init실패 시 엔진 상태 원복
                        throw new Exception($"CSDK Initialization is failed {Engine.RECERR}");
                    }

                    IsOCRAvailable = true;
                }

            }
            catch (Exception ex)
            {
                // - Init 실패/예외 발생 시 reset(cleanup)하여 이후 재시도 가능하게
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "EnableOCR Exception " + ex.GetType().Name, LogOutput.TypeCritical, null, LogOutput.oc(ex, SafeRecerr())).ConfigureAwait(false);
                IsOCRAvailable = false;
                CleanupCSDK();
            }
            finally
            {
                CSDKEngineSync.Semaphore.Release();
            }
            // This is read after the finally block, so it is false on every path that went through
            // the catch.
            return IsOCRAvailable;
        }

        /// <summary>
        /// Exceptions from ForceQuit are logged and swallowed, so EnableOCR's error paths can call
        /// this without raising a second exception.
        /// </summary>
        public void CleanupCSDK()
        {
            try
            {
                Engine.ForceQuit();
            }
            catch (Exception ex)
            {
                // 강제 종료 중 예외가 나도 프로세스는 이어져야 함
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "CleanupCSDK failed", LogOutput.TypeCritical, null, LogOutput.oc(ex)).ConfigureAwait(false);
            }
        }

        /// <summary>Reports an error the engine recorded during the last operation.</summary>
        public void CheckErrorCodeAfterAll()
        {
            if (Engine.RECERR != RECERR.REC_OK)
            {
                // Only the engine's error code carries information here. The remaining arguments
                // are 0 and empty strings.
                throw new CSDKException(Engine.RECERR, 0, nameof(CheckErrorCodeAfterAll), string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Used while logging inside EnableOCR's catch, so a failure to read the error code yields
        /// null instead of throwing from the handler.
        /// </summary>
        private static RECERR? SafeRecerr()
        {
            try { return Engine.RECERR; } catch { return null; }
        }
        /// <summary>
        /// A missing file returns an empty list. The result holds one entry per zone in OCRZones
        /// after recognition, and this code does not tie that count or order to rect.
        /// </summary>
        public List<string> RecognizeOCRList(string imagePath, List<RECT> rect, LANGUAGES[] languages)
        {
            List<string> ocrTextList = new List<string>();

            if (!File.Exists(imagePath))
            {
                return ocrTextList;
            }

            try
            {
                using (var settings = new SettingCollection())
                {
                    settings.SetDefaults();
                    settings.Languages.Current = languages;
                    settings[CSDKPixXName].IntValue = CSDKMaxPixels;
                    settings[CSDKPixYName].IntValue = CSDKMaxPixels;

                    // Page를 using으로 감싸서 내부 리소스 해제
                    using (var currentPage = new Page(imagePath, 0, settings))
                    {
                        // When rect is null, the comparison with null is false, so no user zones
                        // are inserted.
                        for (int i = 0; i < rect?.Count; i++)
                        {
                            ZONE zone = new ZONE
                            {
                                type = ZONETYPE.WT_FLOW,
                                fm = FILLINGMETHOD.FM_DEFAULT,
                                rm = RECOGNITIONMODULE.RM_AUTO,
                                filter = CHR_FILTER.FILTER_ALL,
                                chk_control = CHKCONTROL.chNoCheck,
                                chk_fn = null,
                                chk_sect = "",
                                userdata = 0,
                                rectBBox = new RECT(rect[i])
                            };

                            // InsertInputZone의 마지막 매개변수는 IMAGEINDEX 타입입니다
                            currentPage.UserZones.InsertInputZone(zone, -1, IMAGEINDEX.II_CURRENT);
                        }

                        // Preprocess runs before Recognize on the same page, and OCRZones is read
                        // only after both.
                        currentPage.Preprocess();
                        currentPage.Recognize();

                        for (int i = 0; i < currentPage.OCRZones?.Count; i++)
                        {
                            // Null zone text becomes an empty string, so every zone adds exactly
                            // one entry.
                            ocrTextList.Add(currentPage.OCRZones[i].Text?.Trim() ?? string.Empty);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // 오류 발생시 빈 리스트 반환
                return ocrTextList;
            }

            return ocrTextList;
        }

        /// <summary>
        /// The bytes must hold an encoded image that Bitmap can read from a stream. The using order
        /// keeps the MemoryStream open for the bitmap's whole lifetime, as GDI+ requires for
        /// stream-backed bitmaps.
        /// </summary>
        public List<string> RecognizeOCRListByBytes(byte[] imageData, List<RECT> rect, LANGUAGES[] languages)
        {
            List<string> ocrTextList = new List<string>();

            if (imageData == null || imageData.Length == 0)
            {
                return ocrTextList;
            }

            try
            {
				using (var ms = new MemoryStream(imageData))
				using (var bitmap = new Bitmap(ms))
				using (var settings = new SettingCollection())
				{
					settings.SetDefaults();
					settings.Languages.Current = languages;
					settings[CSDKPixXName].IntValue = CSDKMaxPixels;
					settings[CSDKPixYName].IntValue = CSDKMaxPixels;

					using (var currentPage = new Page(bitmap, GetImageProperties(bitmap), settings))
					{
						for (int i = 0; i < rect?.Count; i++)
						{
							ZONE zone = new ZONE
							{
								type = ZONETYPE.WT_FLOW,
								fm = FILLINGMETHOD.FM_DEFAULT,
								rm = RECOGNITIONMODULE.RM_AUTO,
								filter = CHR_FILTER.FILTER_ALL,
								chk_control = CHKCONTROL.chNoCheck,
								chk_fn = null,
								chk_sect = "",
								userdata = 0,
								rectBBox = new RECT(rect[i])
							};

							currentPage.UserZones.InsertInputZone(zone, -1, IMAGEINDEX.II_CURRENT);
						}

						currentPage.Preprocess();
						currentPage.Recognize();

						for (int i = 0; i < currentPage.OCRZones?.Count; i++)
						{
							ocrTextList.Add(currentPage.OCRZones[i].Text?.Trim() ?? string.Empty);
						}
					}
				}
			}
			catch (Exception)
			{
				// 오류 발생시 빈 리스트 반환
				return ocrTextList;
			}

			return ocrTextList;
		}

		// Bitmap 정보만으로 IMG_INFO 생성
		private IMG_INFO GetImageProperties(Bitmap bitmap)
		{
			int xRes = (int)bitmap.HorizontalResolution;
			int yRes = (int)bitmap.VerticalResolution;

			// The bits are locked only to read the real stride and are unlocked in finally, even
			// when the constructor throws.
			BitmapData bitmapData = bitmap.LockBits(
				new Rectangle(0, 0, bitmap.Width, bitmap.Height),
				ImageLockMode.ReadOnly,
				bitmap.PixelFormat);

			try
			{
				return new IMG_INFO(
					new SIZE(bitmap.Width, bitmap.Height),
					new SIZE(xRes, yRes),
					(uint)bitmapData.Stride,          // 실제 메모리 상의 라인 길이
					bitmap.Palette?.Entries?.Length > 0,
					(ushort)Image.GetPixelFormatSize(bitmap.PixelFormat));
			}
			finally
			{
				bitmap.UnlockBits(bitmapData);
			}
		}
        // 바이트 데이터 위치와 크기 값으로 인식하는 처리
		public List<string> RecognizeOCRListByBytes(byte[] imageData, int width, int height, int xResolution, int yResolution, int bitDepth, List<RECT> rect, LANGUAGES[] languages)
		{
			var ocrResults = new List<string>();
			if (imageData == null || imageData.Length == 0) return ocrResults;

			try
			{
				// 1) 바이트에서 원본 Bitmap 생성
				using (var original = Create24bitBitmapFromBytes(imageData, width, height, xResolution, yResolution, bitDepth))
				using (var settings = new SettingCollection())
				{
					settings.SetDefaults();
					settings.Languages.Current = languages;
					settings[CSDKPixXName].IntValue = CSDKMaxPixels;
					settings[CSDKPixYName].IntValue = CSDKMaxPixels;

					// 2) 영역별로 잘라서 OCR
					for (int i = 0; i < rect?.Count; i++)
					{
						// Rectangles are converted to origin and size. For example, left 10 and
						// right 110 give a crop 100 pixels wide.
						using (var cropped = CropBitmapWithGraphics(
							original,
							rect[i].left,
							rect[i].top,
							rect[i].right - rect[i].left,
							rect[i].bottom - rect[i].top))
						using (var page = new Page(cropped, GetImageProperties(cropped), settings))
						{
							// Preprocess/Recognize 호출하여 OCR 처리
							page.Preprocess();
							page.Recognize();
							// Only the first recognized zone of each crop is kept, and an empty
							// string stands in when there is none.
							ocrResults.Add(page.OCRZones.Count > 0 ? page.OCRZones[0].Text?.Trim() ?? string.Empty : string.Empty);
						}
					}
				}
			}
			catch (Exception)
			{
				// 예외 시 빈 리스트 반환
				return ocrResults;
			}

			return ocrResults;
		}

		//바이트 데이터를 24비트 Bitmap으로 변환하는 함수
		private Bitmap Create24bitBitmapFromBytes(
			byte[] bytes,
			int bitmapWidth,
			int bitmapHeight,
			int xdpi,
			int ydpi,
			int bitDepth,
			bool padding = true)
		{
			int width = bitmapWidth;
			int height = bitmapHeight;

			PixelFormat pf = bitDepth switch
			{
				8 => PixelFormat.Format8bppIndexed,
				1 => PixelFormat.Format1bppIndexed,
				_ => PixelFormat.Format24bppRgb
			};

            // 1) 원본 픽셀 포맷으로 Bitmap 생성
            Bitmap source = new Bitmap(width, height, pf);
            source.SetResolution(xdpi, ydpi);
            // 2) 인덱스화된 포맷일 경우 흑백 팔레트 적용
            if (pf == PixelFormat.Format1bppIndexed)
            {
                ColorPalette pal = source.Palette;
                // In 1-bit data, a 0 bit renders black and a 1 bit renders white.
                pal.Entries[0] = Color.Black;
                pal.Entries[1] = Color.White;
                source.Palette = pal;
            }
            else if (pf == PixelFormat.Format8bppIndexed)
            {
                ColorPalette pal = source.Palette;
                // Each 8-bit value i maps to the gray (i, i, i), so pixel values are read as
                // intensities.
                for (int i = 0; i < 256; i++)
                    pal.Entries[i] = Color.FromArgb(i, i, i);
                source.Palette = pal;
            }

            // 3) 원본 데이터 복사
            BitmapData srcData = source.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.WriteOnly,
                pf);
            // The bytes are copied as one block, so rows must already be laid out at the bitmap's
            // stride, which GDI+ pads to a multiple of 4. For example, a 101-pixel 24-bit row is
            // 303 bytes but its stride is 304. Extra input beyond the buffer is ignored.
            long bufferLength = (long)Math.Abs(srcData.Stride) * height;
            int copyLength = (int)Math.Min(bytes.Length, bufferLength);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, srcData.Scan0, copyLength);
            source.UnlockBits(srcData);

            // 4) 24bppRgb가 아닌 경우 24bppRgb로 변환
            if (pf != PixelFormat.Format24bppRgb)
            {
                // Drawing onto a new 24-bit bitmap performs the conversion. The indexed source is
                // disposed, and the caller owns the returned bitmap.
                Bitmap converted = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb);
                converted.SetResolution(xdpi, ydpi);
                using (Graphics g = Graphics.FromImage(converted))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    g.DrawImage(source, 0, 0, source.Width, source.Height);
                }
                source.Dispose();
                return converted;
            }
            return source;
        }

		//Graphics 기반 고품질 크롭 구현
		public Bitmap CropBitmapWithGraphics(Bitmap original, int x, int y, int width, int height)
		{
			// 크롭된 새 Bitmap 생성 (원본과 해상도 동일)
			Bitmap cropped = new Bitmap(width, height, original.PixelFormat);
			cropped.SetResolution(original.HorizontalResolution, original.VerticalResolution);

			try
			{
				// Graphics를 사용하여 고품질 렌더링
				using (Graphics g = Graphics.FromImage(cropped))
				{
					// 고품질 렌더링 설정
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

					// 원본 이미지를 크롭 영역에 맞게 그리기
					g.DrawImage(original,
						new Rectangle(0, 0, width, height),    // 대상 영역
						new Rectangle(x, y, width, height),    // 원본 영역
						GraphicsUnit.Pixel);						 // 픽셀 단위
				}
			}
			catch (Exception)
			{
				// 에러가 발생해도 부분적으로 처리된 이미지 반환
			}

			return cropped;
		}
	}
}
