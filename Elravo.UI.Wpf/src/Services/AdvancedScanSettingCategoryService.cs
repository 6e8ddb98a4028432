/*
 * Decides which setting categories the advanced scan dialog lists for a device. GetCategoryList is
 * an iterator, so callers get a lazily evaluated sequence and the checks run only as it is
 * enumerated. The feed category depends on the capability flags, the setting mode and a
 * device-table check. The monochrome adjustment category depends on two capability flags. Any
 * other enum value falls through every branch and is not yielded.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// アドバンスドスキャン設定画面のカテゴリの取得するサービスクラスです。
    /// </summary>
    public class AdvancedScanSettingCategoryService : IAdvancedScanSettingCategoryService
    {
        /// <summary>
        /// カテゴリー一覧を取得します。
        /// </summary>
        /// <param name="capability">スキャン能力</param>
        /// <returns>カテゴリー</returns>
        public IEnumerable<AdvancedScanSettingCategory> GetCategoryList(UIScanDisplayCapability capability, ScanParametersPanelViewModel.ScanSettingMode mode, DeviceInfoCapability deviceInfoCapability)
        {
            // Categories are yielded in enum order; basic (scan format) and image correction always
            // appear, feed (ADF) and monochrome image adjustment (thick and dot text) conditionally. The
            // function category has no page of its own in this version.
            foreach (AdvancedScanSettingCategory item in (AdvancedScanSettingCategory[])Enum.GetValues(typeof(AdvancedScanSettingCategory)))
            {
                // スキャン形式、画像補正、機能
                if (item == AdvancedScanSettingCategory.Basic ||
                    item == AdvancedScanSettingCategory.ImageCorrection)
                {
                    yield return item;
                    continue;
                }
                else if (item == AdvancedScanSettingCategory.Feed)
                {
                    // This is resolved from the MvvmCross container each time the feed category is
                    // reached, even when a capability flag already decides the outcome and the
                    // service goes unused.
                    var deviceTableService = Mvx.Resolve<IDeviceTableService>();
                    // ADF
                    if (capability.CanMultiFeedDetection || capability.CanCarrieSheet || capability.CanADFPlasticCard ||
                        capability.CanCardSlotPlasticCard || capability.CanContinuousScan || capability.CanADF600DPIPlasticCard)
                    {
                        // Any one of the six ADF-related capabilities is enough to show the feed
                        // category, whatever the mode.
                        yield return item;
                        continue;
                    }
                    else if (mode == ScanParametersPanelViewModel.ScanSettingMode.PushScan && deviceTableService.ShouldDisableTwoinoneScanForPushScan(deviceInfoCapability))
                    {
                        // プッシュスキャンの時に、デバイスはADF感知ができなくて、原稿送りが非常に遅いため、ADFオプションを表示しない
                        continue;
                    }
                    else
                    {
                        // Feed is hidden only when no ADF flag is set, the mode is push scan and
                        // the device table check returns true. For example, a device with none of
                        // the flags in a mode other than push scan still gets the feed category
                        // here.
                        yield return item;
                        continue;
                    }
                }
                else if (item == AdvancedScanSettingCategory.MonochromeImageAdjustment)
                {
                    // OCR
                    // 太い文字と薄い文字は同時に利用できないため、両方対応している場合のみに表示する
                    if (capability.CanThickText && capability.CanDotTextCombine)
                    {
                        yield return item;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
        }
    }
}
