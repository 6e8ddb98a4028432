namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// 実行時引数の値を保持するクラス
    /// </summary>
    public class CommandLineArgs
    {
        /// <summary>
        /// デバイス
        /// </summary>
        public string Device { get; private set; }

        /// <summary>
        /// イベント
        /// </summary>
        public string Event { get; private set; }

        /// <summary>
        /// 実行時引数から <see cref="CommandLineArgs"/> クラスのインスタンスを生成する。
        /// </summary>
        /// <param name="deviceArg">実行時引数: デバイス</param>
        /// <param name="eventArg">実行時引数: イベント</param>
        public CommandLineArgs(string deviceArg, string eventArg)
        {
            // Both values can be empty strings when the argument count was wrong; they are never
            // null from CommandLineArgsMgr.
            Device = deviceArg;
            Event = eventArg;
        }
    }
}
