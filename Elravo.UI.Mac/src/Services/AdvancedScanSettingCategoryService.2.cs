/*
 * Lists the advanced scan setting categories a scan device can offer. It walks every value of the
 * category enum, in ascending order of the underlying values that Enum.GetValues gives, and yields
 * each one the capability allows. ReadConditioning is always yielded, BleedThroughReduction needs
 * bleed-through removal support, and Contrast needs contrast or brightness adjustment. Any other
 * enum value is skipped.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// スキャンデバイスによって実行可能カテゴリを制御するサービス。
    /// </summary>
    public class AdvancedScanSettingCategoryService : IAdvancedScanSettingCategoryService
    {
        public IEnumerable<AdvancedScanSettingCategory> GetCategoryList(UIScanDisplayCapability capability)
        {
            // Because the method is an iterator, this null check and its ArgumentNullException run
            // only when enumeration starts, not when GetCategoryList is called.
            if (capability == null)
            {
                throw new ArgumentNullException();
            }
            foreach (AdvancedScanSettingCategory item in Enum.GetValues(typeof(AdvancedScanSettingCategory)))
            {
                switch (item)
                {
                    // 読み込み条件
                    case AdvancedScanSettingCategory.ReadConditioning:
                        yield return item;
                        break;
                    // 原稿裏側除去
                    case AdvancedScanSettingCategory.BleedThroughReduction:
                        if (capability.CanBleedThroughRemove)
                        {
                            yield return item;
                        }
                        break;
                    // 明暗・濃淡の調整
                    case AdvancedScanSettingCategory.Contrast:
                        if (capability.CanAdjustContrast || capability.CanAdjustBrightness)
                        {
                            yield return item;
                        }
                        break;
                }
            }
        }
    }
}
