/*
 * Drives a native image-to-PDF library through a start, add and close sequence, and records the
 * result of the last step in Status. Start opens the output file named by PdfFileName and applies
 * Password. The private Convert overloads each add one image through AddImgToPDF, and Close
 * finishes the file. The native calls pass no handle between them, so the library tracks which PDF
 * is open, and Start must succeed before any image is added. Dispose calls Close once when the
 * object is disposed explicitly.
 */
using System;
using System.IO;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// 画像をPDFに変換するクラス
    /// </summary>
    public partial class Converter_ImgToPDF : IDisposable
    {
        /// <summary>
        /// 出力PDFファイル名
        /// </summary>
        private string _pdfFilePath = "";
        /// <summary>
        /// パスワード
        /// </summary>
        private string _password = "";
        /// <summary>
        /// 変換状態を保持
        /// </summary>
        private ConvertError _status;

        /// <summary>
        /// 出力PDFファイル名
        /// </summary>
        public string PdfFileName
        {
            // A null path is stored as an empty string, so the native open call always gets a
            // non-null string.
            set { this._pdfFilePath = value ?? ""; }
        }

        /// <summary>
        /// 出力PDFパスワード
        /// </summary>
        public string Password
        {
            set { this._password = value ?? ""; }
        }

        /// <summary>
        /// 変換の開始
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Start()
        {
            return this.Start(false);
        }

        /// <summary>
        /// 変換＋上書きの開始
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Start(bool bOverWrite)
        {
            // PDF出力ファイルのオープン
            if (!NativeMethods.BrImgPdfOpenOverWrite(this._pdfFilePath, bOverWrite))
            {
                this._status = ConvertError.PDFOpenError;
                return false;
            }

            // PDFファイルにパスワードを設定
            if (!this.SetPassword(this._password))
            {
                // PDFファイルのクローズ    
                if (!NativeMethods.BrImgPdfClose())
                {
                    // If closing also fails after the password step failed, Status reports
                    // PDFCloseError, so the caller does not see the password failure.
                    this._status = ConvertError.PDFCloseError;
                    return false;
                }
                this._status = ConvertError.PDFPasswordSetupError;
                return false;
            }

            this._status = ConvertError.Success;
            return true;
        }

         /// <summary>
        /// PDFファイルに画像を変換（追加）する。
        /// </summary>
        /// <param name="imgFile">変換する画像ファイル</param>
        /// <param name="resolution"></param>
        /// <returns></returns>
        private bool Convert(FileInfo imgFile, int resolution)
        {
            // A null image returns false without touching Status, so Status can still show the
            // result of the previous step.
            if (imgFile == null) { return false; }
            // 画像の追加
            if (!this.AddImgToPDF(imgFile, resolution))
            {
                this._status = ConvertError.ImageWriteError;
                return false;
            }
            return true;
        }

        private int UpDiv(int val10, int val2)
        {
            // Divides and rounds up: 10 and 3 give (10 + 3 - 1) / 3 = 4. A zero divisor yields 0
            // instead of throwing.
            return val2 != 0 ? (val10 + val2 - 1) / val2 : 0;
        }

        /// <summary>
        /// PDFファイルに画像を変換（追加）する。
        /// </summary>
        /// <param name="img">変換する画像</param>
        /// <param name="resolution"></param>
        /// <returns></returns>
        private bool Convert(System.Drawing.Image img, int resolution)
        {
            if (img == null) { return false; }
            // 画像の追加
            if (!this.AddImgToPDF(img, resolution))
            {
                this._status = ConvertError.ImageWriteError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 変換の終了
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Close()
        {
            // PDF出力ファイルのクローズ
            if (!NativeMethods.BrImgPdfClose())
            {
                this._status = ConvertError.PDFCloseError;
                return false;
            }
            // Success is written only when the native close reports true. Before any call, Status
            // already reads Success, because that member is the enum's zero value.
            this._status = ConvertError.Success;
            return true;
        }






        /// <summary>
        ///エラー情報を取得する
        /// </summary>
        public ConvertError Status
        {
            get { return this._status; }
        }


        #region IDisposleの実装
        private bool disposed;

        ~Converter_ImgToPDF()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Close runs only on explicit disposal. The finalizer path skips it, so
                // finalization alone does not close the native output.
                if (disposing)
                {
                    this.Close();
                }
                this.disposed = true;
            }
        }
        #endregion
    }
}
