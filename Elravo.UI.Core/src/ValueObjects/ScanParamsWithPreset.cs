using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// プリセットスキャンパラメータ
    /// </summary>
    public class ScanParamsWithPreset
    {
        /// <summary>
        /// カレントスキャンパラメータ
        /// </summary>
        public ScanParam CurrentScanParam = null;
        
        /// <summary>
        /// 写真スキャンノーマルプリセットスキャンパラメータ
        /// </summary>
        public ScanParam PhotoPresetScanParam = null;

        /// <summary>
        /// 原稿スキャンノーマルプリセットスキャンパラメータ
        /// </summary>
        public ScanParam DocumentPresetScanParam = null;

        /// <summary>
        /// カレントスキャンパラメータ種別
        /// </summary>
        public PresetSettingType CurrentPresetSettingType;
    }
}
