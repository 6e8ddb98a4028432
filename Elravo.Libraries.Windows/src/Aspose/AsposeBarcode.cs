/*
 * Reads the first barcode found in an image file through Aspose.BarCode and returns its kind,
 * corner-based rectangle and text, or null when none is found or anything fails. The constructor
 * applies the license from an embedded zip while holding the named license mutex from AsposeBase.
 * Both Read overloads end in the file-path version.
 */
using Aspose.BarCode.BarCodeRecognition;
using Elravo.ADK.Utility;
using Elravo.Common.Descriptor.Reader;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Reader;
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using static Elravo.Libraries.Common.Reader.BarcodeInfo;

namespace Elravo.Libraries.Windows.Aspose
{
    /// <summary>
    /// AsposeBarcode
    /// </summary>
    public class AsposeBarcode : AsposeBase, IBarcodeReader
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsposeBarcode()
        {
            var license = new global::Aspose.BarCode.License();
            // The mutex is taken before the license stream is opened and released once SetLicense
            // returns.
            WaitLicenseMutex();
            using (var stream = ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", Assembly.GetExecutingAssembly()))
            {
                license.SetLicense(stream);
            }
            ReleaseLicenseMutex();
        }

        /// <summary>
        /// 読み取り
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns></returns>
        public BarcodeInfo Read(string filePath)
        {
            try
            {
                using (var bitmap = new Bitmap(filePath))
                {
                    // Scans the whole bitmap, from (0,0) to its full width and height, for every
                    // symbology the library supports.
                    var reader = new BarCodeReader(
                        bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), DecodeType.AllSupportedTypes);
                    //最初の１種類のみを読み、結果を返す。
                    while (reader.Read())
                    {
                        // Returns on the first pass of the loop, so only the first recognized
                        // barcode is reported, with its text decoded using code page 932.
                        return new BarcodeInfo(GetBarcodeType(reader.GetCodeType()),
                            GetRect(reader.GetRegion()),
                            reader.GetCodeText(Encoding.GetEncoding(932)));
                    }
                    return null;
                }
            }
            catch
            {
                // Any failure, such as a missing or unreadable image, gives null, the same result
                // as an image with no barcode.
                return null;
            }
        }

        private Rect GetRect(BarCodeRegion region)
        {
            if (region != null)
            {
                Point[] points = region.Points;
                if (points != null && points.Length == 4)
                {
                    // Builds the rectangle from opposite corners: the Y values of points 0 and 2,
                    // then their X values.
                    return new Rect(points[0].Y, points[2].Y, points[0].X, points[2].X);
                }
            }
            // A missing region, or one without exactly four points, gives an all-zero rectangle.
            return new Rect(0, 0, 0, 0);
        }

        private BarcodeType GetBarcodeType(SingleDecodeType singleDecodeType)
        {
            if (singleDecodeType.TypeName.Equals(DecodeType.QR.TypeName))
            {
                return BarcodeType.QR;
            }
            // Every type other than QR is reported as CODE128, not only Code 128 itself.
            return BarcodeType.CODE128;
        }


        private bool disposed = false;

        /// <summary>
        /// 開放処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Repeat calls return at once; the first call forces a collection and waits for
            // pending finalizers before the base class runs its disposal.
            if (disposed)
            {
                return;
            }
            // アンマネージ リソースを解放します
            GC.Collect();
            GC.WaitForPendingFinalizers();
            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>Barcodeを読み取る</summary>
        /// <param name="param">パラメタ</param>
        /// <returns>Barcode読み取り結果</returns>
        public BarcodeInfo Read(BarcodeReadingParam param)
        {
            return Read(param.SrcFile);
        }
    }
}
