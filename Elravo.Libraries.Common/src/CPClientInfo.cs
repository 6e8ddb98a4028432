using System.Globalization;

namespace Elravo.Libraries.Common
{
    /// <summary> クライアントのデバイスとアプリの情報を保持する構造体 </summary>
    public class CPClientInfo
    {
        /// <summary>   クライアントの OS。iOS or Android </summary>
        public CPClientOS      OS        { get; private set; }
        
        /// <summary> クライアントの OS バージョン </summary>
        public string          OSVersion { get; private set; }
        
        /// <summary> クライアント端末のベンダー </summary>
        public string          Vender    { get; private set; }
        
        /// <summary> アプリケーション名 </summary>
        public string          AppName    { get; private set; }
        
        /// <summary> アプリケーションバージョン </summary>
        public string          AppVersion { get; private set; }
        
        /// <summary> 端末固有のMACアドレス </summary>
        public string          MacAddress { get; private set; }
        
        /// <summary> クライアント端末の表示言語値 </summary>
        public CultureInfo     Culture   { get; private set; }

        /// <summary> クライアントの情報をまとめるヘッダ </summary>
        /// <param name="os">OS</param>
        /// <param name="osVersion">OSのバージョン</param>
        /// <param name="vender">端末のベンダー</param>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="appVersion">アプリケーションのバージョン</param>
        /// <param name="macAddress">端末固有MACアドレス。デフォルトでnull</param>
        /// <param name="culture">言語値</param>
        public CPClientInfo( CPClientOS os, CultureInfo culture
                           , string osVersion = null, string vender = "XCO"
                           , string appName = "iPS", string appVersion = null
                           , string macAddress = null )
        {
            // Every field is set once here; the private setters keep the object unchanged
            // afterwards.
            OS = os;
            OSVersion = osVersion;
            Vender = vender;
            // Left at its defaults, Vender is "XCO" and AppName is "iPS", while OSVersion,
            // AppVersion and MacAddress stay null.
            AppName = appName;
            AppVersion = appVersion;
            MacAddress = macAddress;
            Culture = culture;
        }
    }
}
