using Elravo.Libraries.Common.Converter;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Bitmap関連の変換ルールの参照に用いるインタフェース
    /// </summary>
    public interface IImageConverterService
    {
        /// <summary>
        /// 共通定義から画像変換サービスを取得する
        /// </summary>
        /// <returns><see cref="IImageConverter"/>として画像変換サービスを取得する。</returns>
        IImageConverter GetImageConverter();
    }
}
