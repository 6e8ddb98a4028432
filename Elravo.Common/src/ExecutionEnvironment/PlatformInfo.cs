/*
 * Stores the operating system, CPU, memory and MAC address details given to the constructor and
 * prints them as labeled lines. All values are kept exactly as passed, and only the constructor
 * sets the properties.
 */
using System.Collections.Generic;
namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// プラットフォーム情報を格納する
    /// </summary>
    public class PlatformInfo
    {
        /// <summary>
        /// OS名
        /// </summary>
        public string PlatformName { get; private set; }

        /// <summary>
        /// OSのメジャーバージョン
        /// </summary>
        public string MajorVersion { get; private set; }

        /// <summary>
        /// OSのマイナーバージョン
        /// </summary>
        public string MinorVersion { get; private set; }

        /// <summary>
        /// CPU名
        /// </summary>
        public string CPUName { get; private set; }

        /// <summary>
        /// メモリサイズ
        /// </summary>
        public string MemorySize { get; private set; }

        /// <summary>
        /// Mac Addressのリスト
        /// </summary>
        public List<string> MacAddressList { get; private set; }


        /// <summary>
        /// Platform情報を設定する
        /// </summary>
        /// <param name="platformName">OS名。Windows7/8/10 Home/Pro/Enterprise/Unknown/Android/iOS</param>
        /// <param name="majorVersion">OSのメジャーバージョン</param>
        /// <param name="minorVersion">OSのマイナーバージョン</param>
        /// <param name="cpuName">CPU名。Intel(R) Core(TM) i5-3337U CPU @ 1.80GHz</param>
        /// <param name="memorySize">メモリサイズ</param>
        /// <param name="macAddressList">Mac Addressのリスト</param>
        public PlatformInfo(string platformName, string majorVersion, string minorVersion, string cpuName, string memorySize, List<string> macAddressList)
        {
            // No argument is checked. Nulls are stored and print as empty text after their label.
            this.PlatformName = platformName;
            this.MajorVersion = majorVersion;
            this.MinorVersion = minorVersion;
            this.CPUName = cpuName;
            this.MemorySize = memorySize;
            // The list reference itself is kept, not a copy, so later changes made by the caller
            // show up here and in ToString.
            this.MacAddressList = macAddressList;
        }

        /// <summary>
        /// プラットフォーム情報を出力する
        /// </summary>
        /// <returns>プラットフォーム情報を含んだ文字列</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("PlatformName: " + this.PlatformName);
            sb.AppendLine("MajorVersion: " + this.MajorVersion);
            sb.AppendLine("MinorVersion: " + this.MinorVersion);
            sb.AppendLine("CPUName: " + this.CPUName);
            sb.AppendLine("MemorySize: " + this.MemorySize);
            sb.Append("MacAddressList: ");
            // A null list prints only the label.
            if (this.MacAddressList != null)
            {
                foreach (var m in this.MacAddressList)
                {
                    // Each entry gets a trailing comma; for example, entries X and Y print
                    // "MacAddressList: X,Y," before the final line break.
                    sb.Append(m + ",");
                }
            }
            // Ends the MAC line, since Append adds no line break of its own.
            sb.Append(System.Environment.NewLine);
            return sb.ToString();
        }
    }
}
