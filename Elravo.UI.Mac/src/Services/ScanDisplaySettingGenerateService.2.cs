/*
 * Converts a UI scan setting into the object the UI displays, and converts it back again. Generate
 * copies most values one to one. It derives two of them: the document size, which is either
 * auto-detected or a standard size, and a text enhancement chosen by flag priority. GenerateBack
 * delegates the whole reverse mapping to a UIScanSetting constructor.
 */
using System;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
	public class ScanDisplaySettingGenerateService : IScanDisplaySettingGenerateService
	{
		/// <summary>
		/// UIでのスキャン設定をもとに、UIで表示するスキャン設定のオブジェクトを生成する。
		/// </summary>
		public UIScanDisplaySetting Generate(UIScanSetting setting)
		{
			// A null setting is rejected before any result is built.
			if (setting == null)
			{
				throw new ArgumentNullException();
			}

			var result = new UIScanDisplaySetting();

			//--- ドキュメントサイズ
			result.UIDocumentSize = setting.IsAutoDetection ? UIDocumentSize.CreateAutoDetectionSize()
																										 : UIDocumentSize.CreateStandardSize(setting.DocumentSize);

			//--- 文字強調
			if (setting.ShouldDotTextCombine == true)
			{
				// Dot-text combine has priority. When both flags are true, thick text is not
				// applied and its level is ignored.
				result.UITextEnhancement = UITextEnhancement.CreateDotTextCombineObject();
			}
			else if (setting.ShouldThickText == true)
			{
				result.UITextEnhancement = UITextEnhancement.CreateThickTextObject(setting.ThickTextLevel);
			}
			else
			{
				// Reached when neither flag is true.
				result.UITextEnhancement = UITextEnhancement.CreateBothOffSettingObject();
			}

			//--- カラー
			result.ScanColorType = setting.ScanColorType;

			//--- 読み取り面
			result.Duplex = setting.Duplex;

			//ーー 解像度
			result.Resolution = setting.Resolution;

			//--- 自動白紙ページ削除
			result.ShouldDiscardBlankPage = setting.ShouldDiscardBlankPage;
			// The level is copied even when discarding is off, so the value is kept for when it is
			// turned back on. The bleed-through and background levels below are handled the same
			// way.
			result.AutoDiscardBlankLevel = setting.AutoDiscardBlankLevel;

			//--- 回転補正
			result.ShouldAdjustRotatedPage = setting.ShouldAdjustRotatedPage;

			//--- 傾き補正
			result.ShouldAdjustSkewedPage = setting.ShouldAdjustSkewedPage;

			//--- 明るさ
			result.Brightness = setting.Brightness;

			//--- コントラスト
			result.Contrast = setting.Contrast;

			//--- 裏写り除去
			result.ShouldBleedThroughRemoval = setting.ShouldBleedThroughRemoval;
			result.BleedThroughRemovalLevel = setting.BleedThroughRemovalLevel;

			//--- 背景除去
			result.ShouldBackgroundRemoval = setting.ShouldBackgroundRemoval;
			result.BackgroundRemovalLevel = setting.BackgroundRemovalLevel;

			//--- カラープロファイル
			result.ShouldColorProfile = setting.ShouldColorProfile;

			// The result is a new object filled from the setting's values.
			return result;
		}

		/// <summary>
		/// UIで表示するスキャン設定のオブジェクトを、UIでのスキャン設定オブジェクトに戻す。
		/// </summary>
		public UIScanSetting GenerateBack(UIScanDisplaySetting displaySetting)
		{
			//AccessoryとDisplayをHolderとCloneの関係のような扱いにしていれば、このメソッドは不要。
			return new UIScanSetting(displaySetting);
		}
	}
}
