/*
 * Mirrors MethodXml value for value, so a deserialized MethodXml casts to the matching firmware
 * auto-update setting.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML;

namespace Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup
{
    public enum Method
    {
        // 機械本体で設定できる「自動更新チェック」
        //「自動更新」状態の取得と、状態に対応する値の表示
        //（パネルの設定項目の表記が工場出荷時から変更された場合）
        Off = (int)MethodXml.Off,
        /// <summary>
        /// AutoCheck is 1 and AutoUpdate is 2, following MethodXml's implicit numbering.
        /// </summary>
        AutoCheck = (int)MethodXml.AutoCheck,
        AutoUpdate = (int)MethodXml.AutoUpdate,
    }



}
