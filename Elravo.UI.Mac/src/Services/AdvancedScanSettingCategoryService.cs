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
            // Categories come out in ascending order of their underlying values; an enum value
            // with no case below is never returned. 2in1 scan is this version's feed page; jam
            // countermeasures, small documents, bleed-through reduction and text correction have no page
            // of their own in this version.
            var values = Enum.GetValues(typeof(AdvancedScanSettingCategory));
            foreach (AdvancedScanSettingCategory value in values)
            {
                switch (value)
                {
                    //2in1スキャン
                    case AdvancedScanSettingCategory.Feed:
                        // Resolved whenever this case is reached, although it is only consulted
                        // when none of the capabilities below is present.
                        var deviceTableService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceTableService>();
                        // Any one of these capabilities shows 2in1. Without them, it is hidden
                        // only in push-scan mode when the device table says push scan must
                        // disable it.
                        if (capability.CanMultiFeedDetection || capability.CanCarrieSheet || capability.CanADFPlasticCard || capability.CanCardSlotPlasticCard || capability.CanADF600DPIPlasticCard || capability.CanContinuousScan)
                        {
                            yield return value;
                        }
                        else if (mode != ScanParametersPanelViewModel.ScanSettingMode.Push || !deviceTableService.ShouldDisableTwoinoneScanForPushScan(deviceInfoCapability))
                        {
                            yield return value;
                        }
                        break;
                }
            }
        }
    }
}
