using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// 高機能スキャン設定画面 項目の設定情報を扱うサービスのMacの実装です
    /// </summary>
    public class AdvancedScanSettingCategoryService : IAdvancedScanSettingCategoryService
    {
        /// <summary>
        /// 項目の一覧を取得します
        /// </summary>
        /// <param name="capability">UI用のスキャン機能（項目の基本情報）</param>
        /// <param name="mode">設定の状態</param>
        /// <param name="deviceInfoCapability">取得済み装置情報</param>
        /// <returns>分類の一覧</returns>
        public IEnumerable<AdvancedScanSettingCategory> GetCategoryList(UIScanDisplayCapability capability, ScanParametersPanelViewModel.ScanSettingMode mode, DeviceInfoCapability deviceInfoCapability)
        {
            //入力チェック
            if (capability == null)
            {
                // Because this is an iterator, the exception is thrown only when enumeration
                // starts, not when GetCategoryList is called.
                throw new ArgumentNullException();
            }
            // Its cases named the categories of another version (JamCountermeasures, SmallDocument,
            // ThroughReduction, TextCorrection, TwoInOneScan), which this version's dialog does not hold,
            // so it returns none.
            yield break;
        }
    }
}
