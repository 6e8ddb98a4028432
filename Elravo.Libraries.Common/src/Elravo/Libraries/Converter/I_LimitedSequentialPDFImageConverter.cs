using System.Collections.Generic;
using Elravo.Common.Descriptor.Converter;

namespace Elravo.Libraries.Converter
{

    /// <summary>
    /// このドキュメントに対する処理状態
    /// </summary>
    public enum ConvertError
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// PDFのオープンに失敗
        /// </summary>
        PDFOpenError,
        /// <summary>
        /// PDFのクローズに失敗
        /// </summary>
        PDFCloseError,
        /// <summary>
        /// PDFのパスワードを設定できなかった
        /// </summary>
        PDFPasswordSetupError,
        /// <summary>
        /// PDFのパスが長すぎる
        /// </summary>
        PDFPathTooLong,
        /// <summary>
        /// イメージの書き込み時に失敗
        /// </summary>
        ImageWriteError,
    }

    /// <summary>
    /// 変換を行うライブラリのインターフェース(順次への限定つき)
    /// </summary>
    public interface ILimitedSequentialPDFImageConverter
    {
        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        ILimitedSequentialPDFImageConverter GetInstance();

        /// <summary>
        /// 変換先のファイルを開く
        /// </summary>
        /// <param name="param">出力されるイメージのフォーマットである</param>
        /// <param name="colorProfileForColor">カラーの時に使われるカラープロファイル</param>
        /// <param name="colorProfileForMono">モノクロの時に使われるカラープロファイル</param>
        /// <param name="password">PDFのパスワード</param>
        /// <param name="workPath">作業が行われるパス</param>
        /// <param name="outputFilePath">出力されるファイルのパス</param>
        ConvertError Open(ImageFormatConvertParam  param, byte[] colorProfileForColor, byte[] colorProfileForMono, string password, string outputFilePath, string workPath = null);

        /// <summary>
        /// ファイルをマージする
        /// </summary>
        /// <param name="images">ファイルを挿入する</param>
        ConvertError Insert(IEnumerable<FileImage> images);

        /// <summary>
        /// (主にデバッグ用)Open時に通しで変換したときには、できあがったイメージに対して行われる後処理を実施する
        /// </summary>
        void DoPostAction();


        /// <summary>
        /// 開いたファイルを閉じる
        /// </summary>
        /// <returns>
        /// タプルの1つ目はエラー、2つ目はコンバートしたファイルパス。失敗したときは、ファイルパスは指定のパス。
        /// ファイルは抜けたらクローズしている
        /// </returns>
        System.Tuple<ConvertError, string> Close();
    }
}
