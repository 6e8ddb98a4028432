/*
 * Supplies the pixel size requested when print preview images are generated.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// 印刷プレビュー画像生成パラメータ取得サービス
  /// </summary>
  public class PrintPreviewParameterService : IPrintPreviewParameterService
  {
    /// <summary>
    /// プレビュー画像生成処理で指定する「プレビュー画像の幅」を取得します
    /// </summary>
    /// <returns>幅</returns>
    public int GetPreviewWidth(LayoutType layoutType)
    {
      // Both branches give 2000, so every layout type gets the same width.
      return layoutType == LayoutType.Borderless ? 2000 : 2000;
    }

    /// <summary>
    /// プレビュー画像生成処理で指定する、プレビュー画像の高さを取得します
    /// </summary>
    /// <returns>高さ</returns>
    public int GetPreviewHeight(LayoutType layoutType)
    {
      // Height reuses the width, so each preview is requested as a 2000 by 2000 square.
      return this.GetPreviewWidth(layoutType);
    }
  }
}
