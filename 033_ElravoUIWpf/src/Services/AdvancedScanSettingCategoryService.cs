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
            // Categories are yielded in enum order. Of the scan format, image correction and function
            // categories it names (ScanFormat, ImageQuality, OptionFunction), this version holds image
            // correction; its ADF and CharacterRecognition categories are another version's.
            foreach (AdvancedScanSettingCategory item in (AdvancedScanSettingCategory[])Enum.GetValues(typeof(AdvancedScanSettingCategory)))
            {
                // スキャン形式、画像補正、機能
                if (item == AdvancedScanSettingCategory.ImageCorrection)
                {
                    yield return item;
                    continue;
                }
            }
        }
    }
}
