/*
 * Corrects a scan setting against what a device reports it can do and returns a UIScanSetting for
 * the UI. One Validate overload starts from a user's ScanParam. For list-valued settings it falls
 * back first to the device default, then to the first listed capability value. The other overload
 * starts from the default alone and falls back to the first listed value. In both, the basic
 * settings (size, color, duplex, resolution) are checked before the advanced ones, and unsupported
 * toggles are forced off or nulled; the default-only overload also restores related level and
 * parameter values from the default.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
	/// <summary>
	/// Holds no state, so one instance can serve any number of Validate calls.
	/// </summary>
	public class ScanSettingValidator //読み込み時のバリデーション
	{
		/// <summary>
		/// For document size, color type, duplex and resolution, the user's value stays if the
		/// capability list contains it. Otherwise the default is used if the list contains it, and
		/// otherwise the first listed value. When the list is empty, the default is taken without
		/// being checked, except for duplex.
		/// </summary>
		public UIScanSetting Validate(ScanParam userScanSetting, ScanParam defaultSetting, UIScanCapability capability)
		{
			// Both inputs are wrapped as UIScanSetting so their properties can be compared by the
			// same names; only this first object is changed and returned.
			var validatedUIScanSetting = new UIScanSetting(userScanSetting);
			var defaultUIScanSetting = new UIScanSetting(defaultSetting);
			
			//詳細設定の前に基本設定がくる。基本設定を優先するため、先にチェック

			//自動色識別
			if (!capability.CanAutoDetection) validatedUIScanSetting.IsAutoDetection = false;

			//原稿サイズ
			if (!capability.DocumentSizeList.Contains(validatedUIScanSetting.DocumentSize))
			{
				// Example: with list [S1, S2], a user value S3 and default S4 give S1, while
				// default S2 gives S2. With an empty list the else branch assigns the default.
				if (!capability.DocumentSizeList.Contains(defaultUIScanSetting.DocumentSize) && capability.DocumentSizeList.Count > 0) validatedUIScanSetting.DocumentSize = capability.DocumentSizeList[0];
				else validatedUIScanSetting.DocumentSize = defaultUIScanSetting.DocumentSize;
			}

			//原稿色
			if (!capability.ScanColorTypeList.Contains(validatedUIScanSetting.ScanColorType))
			{
				if (!capability.ScanColorTypeList.Contains(defaultUIScanSetting.ScanColorType) && capability.ScanColorTypeList.Count > 0) validatedUIScanSetting.ScanColorType = capability.ScanColorTypeList[0];
				else validatedUIScanSetting.ScanColorType = defaultUIScanSetting.ScanColorType;
			}

			//片面・両面
			if (capability.DuplexList.Count != 0)
			{
				// The nonempty check outside this block means the first-entry fallback here always
				// has an entry to take.
				if (!capability.DuplexList.Contains(validatedUIScanSetting.Duplex))
				{
					if (!capability.DuplexList.Contains(defaultUIScanSetting.Duplex) && capability.DuplexList.Count > 0) validatedUIScanSetting.Duplex = capability.DuplexList[0];
					else validatedUIScanSetting.Duplex = defaultUIScanSetting.Duplex;
				}
			}
			else
			{
				// With no duplex choices reported, the default is not consulted and the value is
				// forced to SIMPLEX.
				validatedUIScanSetting.Duplex = Common.Descriptor.Element.Duplex.SIMPLEX;
			}

			//解像度
			if (!capability.ResolutionList.Contains(validatedUIScanSetting.Resolution))
			{
				if (!capability.ResolutionList.Contains(defaultUIScanSetting.Resolution) && capability.ResolutionList.Count > 0) validatedUIScanSetting.Resolution = capability.ResolutionList[0];
				else validatedUIScanSetting.Resolution = defaultUIScanSetting.Resolution;
			}

			//自動除去設定
			if (!capability.CanDiscardBlankPage)
			{
				validatedUIScanSetting.ShouldDiscardBlankPage = false;
			}

			//画像回転補正
			if (!capability.CanAdjustRotatedPage)
			{
				validatedUIScanSetting.ShouldAdjustRotatedPage = false;
			}

			//自動傾斜補正 
			if (!capability.CanAdjustSkewedPage)
			{
				validatedUIScanSetting.ShouldAdjustSkewedPage = false;
			}

			//自動原稿長さ検知
			if (!capability.CanDetectPageEnd)
			{
				validatedUIScanSetting.DetectPageEnd = false;
			}

			//エッジ塗りつぶし
			if (!capability.CanFillEdge) 
			{
				validatedUIScanSetting.EdgeFillFlag = false;
			}

			//エッジ枠消し
			if (!capability.CanCutEdge)  
			{
				validatedUIScanSetting.EdgeCutFlag = false;
			}
			else if( !userScanSetting.ScanAdvancedSettings.HasEdgeCutRect && defaultSetting.ScanAdvancedSettings.HasEdgeCutRect )
			{
				// When edge cut is supported but the user's ScanParam carries no cut rectangle,
				// the default's rectangle is copied in; if neither has one, the rectangle built
				// from the user's ScanParam stays.
				validatedUIScanSetting.EdgeCutRect = defaultUIScanSetting.EdgeCutRect;
			}

			//明度
			if( !capability.CanAdjustBrightness )
			{
				// Unsupported brightness and contrast are reset to 0 in this overload, whereas the
				// default-only overload takes the default's values.
				validatedUIScanSetting.Brightness = 0;
			}

			//コントラスト
			if( !capability.CanAdjustContrast )
			{
				validatedUIScanSetting.Contrast = 0;
			}

			//にじみ・裏写り除去
			if( !capability.CanBleedThroughRemove ) 
			{
				validatedUIScanSetting.ShouldBleedThroughRemoval = false;
			}

			//地色除去
			if( !capability.CanBackgroundRemove )
			{
				validatedUIScanSetting.ShouldBackgroundRemoval = false;
			}

			//中抜け防止
			if( !capability.CanThickText )
			{
				validatedUIScanSetting.ShouldThickText = false;
			}

			//点線結合
			if( !capability.CanDotTextCombine )
			{
				validatedUIScanSetting.ShouldDotTextCombine = false;
			}

			//特定色除去
			if( !capability.CanSpecifyColorDrop || !capability.CanCustomColorDrop )
			{
				// Drop-out color stays enabled only when both specified and custom color drop are
				// supported; missing either one clears it.
				validatedUIScanSetting.ShouldDropOutColor = false;
			}

			//エッジ強調
			if( !capability.CanEnhanceEdge ) 
			{
				validatedUIScanSetting.ShouldEdgeEnhancement = false;
			}

			//モアレ除去
			if( !capability.CanMoireRemoval )
			{
				validatedUIScanSetting.ShouldMoireRemoval = false;
			}

			//モアレフィルター
			if( !capability.CanMoireFilter )
			{
				validatedUIScanSetting.ShouldMoireFilter = false;
			}

			//重送検知
			if( !capability.CanMultiFeedDetection )
			{
				validatedUIScanSetting.ShouldMultiFeedDetection = false;
			}

			//カラープロファイル
			if( !capability.CanColorProfile )
			{
				validatedUIScanSetting.ShouldColorProfile = false;
			}

			//キャリアシート設定
			if( !capability.CanCarrieSheet ) 
			{
				// Carrier sheet and plastic card settings are cleared to null rather than false.
				validatedUIScanSetting.ShouldCarrieSheet = null;
			}

			//プラスチックカード設定
			if( !capability.CanADFPlasticCard && !capability.CanCardSlotPlasticCard && !capability.CanADF600DPIPlasticCard ) 
			{
				// The plastic card setting survives if any one of the three card capabilities
				// holds; only when all three are missing is it cleared.
				validatedUIScanSetting.ShouldPlasticCard = null;
			}

			//二値化閾値調整
			if( !capability.CanBWThresholdAdjustment ) 
			{
				// The threshold is not switched off; it is replaced by the default's BwThreshold,
				// cast to int.
				validatedUIScanSetting.BWThresholdAdjustmentLevel = (int)defaultSetting.ScanImageQualityOption.BwThreshold;
			}

			//色調調整機能
			if (!capability.CanAdjustGamma || !capability.CanAdjustHighLight || !capability.CanAdjustShadow)
			{
				// Both tone adjustment toggles need gamma, highlight and shadow support together;
				// lacking any one of the three clears both.
				validatedUIScanSetting.ShouldColorToneAdjustment = false;
				validatedUIScanSetting.ShouldErrorDiffusionToneAdjustment = false;
			}

			//低速化モード設定
			if (!capability.CanLowSpeedMode)
			{
				validatedUIScanSetting.ShouldLowSpeed = false;
			}

			//パンチ穴除去
			if (!capability.CanPunchHoleRemoval)
			{
				validatedUIScanSetting.ShouldPunchHoleRemoval = false;
			}

			//ノイズ低減機能
			if (!capability.CanNoiseReduction)
			{
				validatedUIScanSetting.ShouldNoiseReduction = false;
			}

			//罫線除去
			if (!capability.CanRuledLineRemoval)
			{
				validatedUIScanSetting.ShouldRuledLineRemoval = false;
			}

			//1枚ずつ読み取る
			if( !capability.CanSingleScan )
			{
				validatedUIScanSetting.ShouldSingleScan = false;
			}

			//分割１対２折補完機能
			if (!capability.CanCompletion1To2)
			{
				validatedUIScanSetting.ShouldScan1To2 = false;
			}

			// Returns the corrected copy of the user's setting.
			return validatedUIScanSetting;
		}

		/// <summary>
		/// Builds the result from defaultSetting alone, so list values have no middle fallback. An
		/// unsupported value goes straight to the first listed entry, and an empty list leaves it
		/// unchanged, except duplex, which becomes SIMPLEX. Besides clearing toggles, this overload
		/// resets level fields from defaultSetting and writes fixed continuous scan values.
		/// </summary>
		public UIScanSetting Validate(ScanParam defaultSetting, UIScanCapability capability)
		{
			// Only this object is changed; defaultSetting is read again below for level fields.
			var validatedUIScanSetting = new UIScanSetting(defaultSetting);

			//詳細設定の前に基本設定がくる。基本設定を優先するため、先にチェック

			//自動色識別
			if (!capability.CanAutoDetection) validatedUIScanSetting.IsAutoDetection = false;

			//原稿サイズ
			if (!capability.DocumentSizeList.Contains(validatedUIScanSetting.DocumentSize) && capability.DocumentSizeList.Count > 0) validatedUIScanSetting.DocumentSize = capability.DocumentSizeList[0];

			//原稿色
			if (!capability.ScanColorTypeList.Contains(validatedUIScanSetting.ScanColorType) && capability.ScanColorTypeList.Count > 0) validatedUIScanSetting.ScanColorType = capability.ScanColorTypeList[0];

			//片面・両面
			if (!capability.DuplexList.Contains(validatedUIScanSetting.Duplex) && capability.DuplexList.Count > 0) validatedUIScanSetting.Duplex = capability.DuplexList[0];
			else if (capability.DuplexList.Count == 0) validatedUIScanSetting.Duplex = Common.Descriptor.Element.Duplex.SIMPLEX;

			//解像度
			if (!capability.ResolutionList.Contains(validatedUIScanSetting.Resolution) && capability.ResolutionList.Count > 0) validatedUIScanSetting.Resolution = capability.ResolutionList[0];

			//自動除去設定
			if (!capability.CanDiscardBlankPage)
			{
				validatedUIScanSetting.ShouldDiscardBlankPage = false;
				// Here the blank-page level is reset together with its toggle, a step the
				// user-based overload does not take.
				validatedUIScanSetting.AutoDiscardBlankLevel = defaultSetting.ScanAdvancedSettings.AutoDiscardBlankLevel;
			}

			//画像回転補正
			if (!capability.CanAdjustRotatedPage)
			{
				validatedUIScanSetting.ShouldAdjustRotatedPage = false;
			}

			//自動傾斜補正 
			if (!capability.CanAdjustSkewedPage)
			{
				validatedUIScanSetting.ShouldAdjustSkewedPage = false;
			}

			//自動原稿長さ検知
			if (!capability.CanDetectPageEnd)
			{
				validatedUIScanSetting.DetectPageEnd = false;
			}

			//エッジ塗りつぶし
			if (!capability.CanFillEdge)
			{
				validatedUIScanSetting.EdgeFillFlag = false;
			}

			//エッジ枠消し
			if (!capability.CanCutEdge)
			{
				validatedUIScanSetting.EdgeCutFlag = false;
			}

			//明度
			if (!capability.CanAdjustBrightness)
			{
				// Brightness and contrast fall back to the default's values here, not to 0.
				validatedUIScanSetting.Brightness = defaultSetting.ScanImageQualityOption.Brightness;
			}

			//コントラスト
			if (!capability.CanAdjustContrast)
			{
				validatedUIScanSetting.Contrast = defaultSetting.ScanImageQualityOption.Contrast;
			}

			//ハイライト
			validatedUIScanSetting.Highlight = defaultSetting.ScanImageQualityOption.Highlight;

			//ガンマ
			validatedUIScanSetting.Gamma = defaultSetting.ScanImageQualityOption.Gamma;

			//シャドウ
			validatedUIScanSetting.Shadow = defaultSetting.ScanImageQualityOption.Shadow;

			//にじみ・裏写り除去
			if (!capability.CanBleedThroughRemove)
			{
				validatedUIScanSetting.ShouldBleedThroughRemoval = false;
				// Bleed-through and background removal levels are both taken from the default's
				// SmoothingLevel.
				validatedUIScanSetting.BleedThroughRemovalLevel = defaultSetting.ScanAdvancedSettings.SmoothingLevel;
			}

			//地色除去
			if (!capability.CanBackgroundRemove)
			{
				validatedUIScanSetting.ShouldBackgroundRemoval = false;
				validatedUIScanSetting.BackgroundRemovalLevel = defaultSetting.ScanAdvancedSettings.SmoothingLevel;
			}

			//中抜け防止
			if (!capability.CanThickText)
			{
				validatedUIScanSetting.ShouldThickText = false;
				validatedUIScanSetting.ThickTextLevel = defaultSetting.ScanAdvancedSettings.ThickTextLevel;
			}

			//点線結合
			if (!capability.CanDotTextCombine)
			{
				validatedUIScanSetting.ShouldDotTextCombine = false;
			}

			//特定色除去
			if (!capability.CanSpecifyColorDrop || !capability.CanCustomColorDrop)
			{
				validatedUIScanSetting.ShouldDropOutColor = false;
			}

			//エッジ強調
			if (!capability.CanEnhanceEdge)
			{
				validatedUIScanSetting.ShouldEdgeEnhancement = false;
				// The edge enhancement level is read from the default's EdgeEnhanceLevel.
				validatedUIScanSetting.EdgeEnhancementLevel = defaultSetting.ScanAdvancedSettings.EdgeEnhanceLevel;
			}

			//モアレ除去
			if (!capability.CanMoireRemoval)
			{
				validatedUIScanSetting.ShouldMoireRemoval = false;
			}

			//モアレフィルター
			if (!capability.CanMoireFilter)
			{
				validatedUIScanSetting.ShouldMoireFilter = false;
				// The moire filter level is restored from the default along with clearing the
				// toggle.
				validatedUIScanSetting.MoireFilterLevel = defaultSetting.ScanAdvancedSettings.MoireFilterLevel;
			}

			//重送検知
			if (!capability.CanMultiFeedDetection)
			{
				validatedUIScanSetting.ShouldMultiFeedDetection = false;
			}

			//カラープロファイル
			if (!capability.CanColorProfile)
			{
				validatedUIScanSetting.ShouldColorProfile = false;
			}

			//キャリアシート設定
			if (!capability.CanCarrieSheet)
			{
				validatedUIScanSetting.ShouldCarrieSheet = null;
			}

			//プラスチックカード設定
			if (!capability.CanADFPlasticCard && !capability.CanCardSlotPlasticCard && !capability.CanADF600DPIPlasticCard)
			{
				validatedUIScanSetting.ShouldPlasticCard = null;
			}

			//二値化閾値調整
			if (!capability.CanBWThresholdAdjustment)
			{
				validatedUIScanSetting.BWThresholdAdjustmentLevel = (int)defaultSetting.ScanImageQualityOption.BwThreshold;
			}

			//連続読取機能
			if(!capability.CanContinuousScan)
			{
				// Continuous scan values do not come from the default. Fixed values are written
				// instead: automatic resume timing off, timeout 10 and feed delay 1, in units not
				// stated here.
				validatedUIScanSetting.ContinuousScanResumeTimingIsAuto = false;
				validatedUIScanSetting.ContinuousScanTimeOut = 10;
				validatedUIScanSetting.ContinuousScanFeedDelay = 1;
			}

			//色調調整機能
			if (!capability.CanAdjustGamma || !capability.CanAdjustHighLight || !capability.CanAdjustShadow)
			{
				validatedUIScanSetting.ShouldColorToneAdjustment = false;
				validatedUIScanSetting.ShouldErrorDiffusionToneAdjustment = false;
			}

			//低速化モード設定
			if (!capability.CanLowSpeedMode)
			{
				validatedUIScanSetting.ShouldLowSpeed = false;
				// The delay time is copied from the default so that it matches the cleared low
				// speed toggle.
				validatedUIScanSetting.LowSpeedModeDelayTime = defaultSetting.ScanAdvancedSettings.LowSpeedModeDelayTime;
			}
			//パンチ穴除去
			if (!capability.CanPunchHoleRemoval)
			{
				validatedUIScanSetting.ShouldPunchHoleRemoval = false;
				// The fill color is restored from the default along with clearing punch hole
				// removal.
				validatedUIScanSetting.PunchHoleRemovalFillColor = defaultSetting.ScanAdvancedSettings.PunchHoleRemovalFillColor;
			}

			//ノイズ低減機能
			if (!capability.CanNoiseReduction)
			{
				validatedUIScanSetting.ShouldNoiseReduction = false;
				// The noise reduction level is read from the default's ReduceNoiseLevel.
				validatedUIScanSetting.NoiseReductionLevel = defaultSetting.ScanAdvancedSettings.ReduceNoiseLevel;
			}

			//罫線除去
			if (!capability.CanRuledLineRemoval)
			{
				validatedUIScanSetting.ShouldRuledLineRemoval = false;
				// All three ruled-line parameters come from the default; the dash length is read
				// from RuledLineRemovalDashedLength.
				validatedUIScanSetting.RuledLineRemovalDirection = defaultSetting.ScanAdvancedSettings.RuledLineRemovalDirection;
				validatedUIScanSetting.RuledLineRemovalMinLength = defaultSetting.ScanAdvancedSettings.RuledLineRemovalMinLength;
				validatedUIScanSetting.RuledLineRemovalDashLength = defaultSetting.ScanAdvancedSettings.RuledLineRemovalDashedLength;
			}

			//1枚ずつ読み取る
			if (!capability.CanSingleScan)
			{
				validatedUIScanSetting.ShouldSingleScan = false;
			}

			//分割１対２折補完機能
			if (!capability.CanCompletion1To2)
			{
				validatedUIScanSetting.ShouldScan1To2 = false;
			}

			// Returns the setting built from the default and corrected against the capability.
			return validatedUIScanSetting;
		}
	}
}
