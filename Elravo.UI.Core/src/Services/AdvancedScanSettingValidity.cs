/*
 * Holds the result of checking an advanced scan setting as public fields with no logic of its own.
 * It has an overall flag and message, a UIScanDisplaySetting and a force-update flag. Then comes a
 * bool-and-string pair for each setting category and each setting item. Whoever fills it decides
 * what the pairs mean, and nothing here keeps the overall fields consistent with the pairs.
 */
using System;

using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services {
  public class AdvancedScanSettingValidity {
    public bool IsValid;
    public string TotalMessage;
    public UIScanDisplaySetting ValidSetting;
    public bool ShouldForceUpdate;

    // カテゴリー
    public Tuple<bool, string> BasicCategory;
    public Tuple<bool, string> DocumentCorrectionCategory;
    public Tuple<bool, string> ImageCorrectionCategory;
    public Tuple<bool, string> MonochromeImageAdjustmentCategory;
    public Tuple<bool, string> FeedCategory;
    public Tuple<bool, string> SeparationCategory;

    // 詳細設定項目
    public Tuple<bool, string> Color;
    public Tuple<bool, string> DocumentSize;
    public Tuple<bool, string> IsAutoDetection;
    public Tuple<bool, string> Resolution;
    public Tuple<bool, string> Duplex;
    public Tuple<bool, string> AdfAutoDeskew;
    public Tuple<bool, string> ThickText;
    public Tuple<bool, string> EdgeEnhancement;
    public Tuple<bool, string> DiscardBlankPage;
    public Tuple<bool, string> MoireRemoval;
    public Tuple<bool, string> MoireFilter;
    public Tuple<bool, string> DetectPageEnd;
    public Tuple<bool, string> MultiFeedDetection;
    public Tuple<bool, string> CarrierSheet;
    public Tuple<bool, string> ColorToneAdjustment;
    public Tuple<bool, string> ErrorDiffusionToneAdjustment;
    public Tuple<bool, string> EdgeCut;
    public Tuple<bool, string> ElravoTwoinone;
    public Tuple<bool, string> SeparateByDocumentCount;
    public Tuple<bool, string> AutoContinuousScanning;
    public Tuple<bool, string> BlackWhiteInversion;
    public Tuple<bool, string> NoiseReduction;
    public Tuple<bool, string> RuledLineRemoval;
  }
}
