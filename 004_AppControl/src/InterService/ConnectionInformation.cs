namespace AppControl.InterService
{
    /// <summary>
    /// 接続情報
    /// </summary>
    public abstract class ConnectionInformation
    {
        /// <summary>
        /// 等価メソッド
        /// </summary>
        public abstract bool Equals(ConnectionInformation connectionInformation);
    }
}
