/*
 * Static facade for device detection that picks a USB or network search from the connection type.
 * Wired LAN and wireless LAN both go to the network search, which gets false or true as its second
 * argument. SetSearchConfigInfo prepares the detection library's query settings;
 * MainWindowViewModel's constructor calls it before any page is built.
 */
namespace MainInst.SearchDeviceLibrary
{
    using MainInst.Common;
    using MainInst.SearchDeviceLibrary.USB;
    using MainInst.SearchDeviceLibrary.Network;

    class SearchDevice
    {
        /// <summary>
        /// 機器検出 ライブラリ　接続状態クエリ情報設定
        /// </summary>
        public static void SetSearchConfigInfo()
        {
            DllConfigInfo.SetDllConfigInfo();
        }

        /// <summary>
        /// 選択したモデルの機器が見つかったか
        /// </summary>
        /// <param name="modelInfo">選択したモデルの機種情報</param>
        /// <returns>true：見つかった、false：見つからなかった</returns>
        public static bool IsDetectedDevice(ModelInfoClass.ModelInfo modelInfo, ConnectType connectType)
        {
            // Starts at true, so ConnectType.NONE or any other unlisted type counts as detected.
            bool retVal = true;

            //USB接続の場合にはデバイス確認
            switch( connectType )
            {
                case ConnectType.USB:
                    // USB detection takes only the model information, with no LAN or WLAN flag.
                    retVal = SearchUSBDevice.IsDetectedUSBDevice( modelInfo );
                    break;

                case ConnectType.LAN:
                    retVal = SearchNetworkDevice.IsDetectedNetDevice( modelInfo, false );
                    break;

                case ConnectType.WLAN:
                    retVal = SearchNetworkDevice.IsDetectedNetDevice( modelInfo, true );
                    break;

                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// 選択したモデルの、接続されているデバイス情報のリスト取得
        /// </summary>
        /// <param name="modelInfo">選択したモデルの機種情報</param>
        /// <returns>デバイス情報リスト</returns>
        public static System.Collections.Generic.List<DeviceInfo> GetConnectedDevice(ModelInfoClass.ModelInfo modelInfo, ConnectType connectType)
        {
            // Unlisted connection types return this empty list rather than null.
            System.Collections.Generic.List<DeviceInfo> retVal = new System.Collections.Generic.List<DeviceInfo>();

            //USB接続の場合にはデバイス確認
            switch( connectType )
            {
                case ConnectType.USB:
                    retVal = SearchUSBDevice.GetConnectedUSBDevice( modelInfo );
                    break;

                case ConnectType.LAN:
                    retVal = SearchNetworkDevice.GetConnectedNetDevice( modelInfo, string.Empty, false );
                    break;

                case ConnectType.WLAN:
                    retVal = SearchNetworkDevice.GetConnectedNetDevice( modelInfo, string.Empty, true );
                    break;

                default:
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Searches for the model at a given address. Only LAN and WLAN are handled, so USB or NONE
        /// return an empty list. GetConnectedDevice makes the same call with string.Empty in place
        /// of the address.
        /// </summary>
        public static System.Collections.Generic.List<DeviceInfo> SearchSpecifiedNetworkDevice( ModelInfoClass.ModelInfo modelInfo, string IPAddress, ConnectType connectType )
        {
            System.Collections.Generic.List<DeviceInfo> retVal = new System.Collections.Generic.List<DeviceInfo>();

            switch( connectType )
            {
                case ConnectType.LAN:
                    retVal = SearchNetworkDevice.GetConnectedNetDevice( modelInfo, IPAddress, false );
                    break;

                case ConnectType.WLAN:
                    retVal = SearchNetworkDevice.GetConnectedNetDevice( modelInfo, IPAddress, true );
                    break;

                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// 選択したモデルのマネージャー無線LAN設定強制起動
        /// </summary>
        /// <param name="langName">言語情報</param>
        /// <param name="modelInfo">選択したモデルの機種情報</param>
        public static void ShowWirelessSetupWizard( ModelInfoClass.ModelInfo modelInfo, string langName )
        {
            // Forwards the model and language name unchanged to the network library.
            SearchNetworkDevice.ShowWirelessSetupWizard( modelInfo, langName );
        }
    }
}
