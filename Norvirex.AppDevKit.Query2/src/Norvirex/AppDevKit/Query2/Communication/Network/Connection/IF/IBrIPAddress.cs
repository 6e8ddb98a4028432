namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    /// <summary>
    /// IPアドレスクラスのインターフェース
    /// </summary>
    public interface IBrIPAddress
    {
        /// <summary>
        ///  ループバックアドレスの場合は true
        /// </summary>
        /// <returns></returns>
        bool IsLoopback();

        /// <summary>
        /// True when the address is usable across networks; no rule for that is shown here.
        /// </summary>
        bool IsInternetwork();
        /// <summary>
        /// IPアドレス文字列を取得
        /// </summary>
        /// <returns></returns>
        string GetIPAddressString();
    }
}
