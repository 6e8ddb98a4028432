namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// 電源OFF前に取得する消耗品の種別を表す列挙型
    /// !! 他ファイルにも同名のEnumがあります
    /// "UIスキップ画面表示駆動終了" or "低電源移行駆動"に定義
    /// 
    /// 消耗品の種別列挙型
    /// </summary>
    public enum SuppliesMethodType
    {
        /// <summary>
        /// 不明
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// カートリッジ型
        /// </summary>
        Cartridge = 0,

        /// <summary>
        /// カートリッジ型（簡易情報取得対応型）
        /// </summary>
        SimpleCartridge = 1,

        /// <summary>
        /// タンク型
        /// </summary>
        Tank = 2
    }
}
