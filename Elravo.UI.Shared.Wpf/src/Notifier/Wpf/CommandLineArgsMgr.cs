using System;
using System.Linq;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// 実行時引数コントローラ
    /// </summary>
    public static class CommandLineArgsMgr
    {
        /// <summary>
        /// 実行時引数を取得する
        /// </summary>
        /// <returns></returns>
        public static CommandLineArgs GetCommandLineArgs()
        {
            // Element 0 is the application path, so a full argument list has exactly three
            // entries.
            var args = Environment.GetCommandLineArgs();

            // Any other count, whether too few or too many, yields empty Device and Event instead
            // of a partial result.
            if (args.Count() != 3)
            {
                return new CommandLineArgs(string.Empty, string.Empty);
            }
            else
            {
                return new CommandLineArgs(GetArgValue(args[(int)CommandLineArgsIndex.Device]), GetArgValue(args[(int)CommandLineArgsIndex.Event]));
            }
        }
        
        /// <summary>
        /// 引数から値を取得する
        /// </summary>
        /// <param name="arg">実行時引数</param>
        /// <returns>引数の値</returns>
        private static string GetArgValue(string arg)
        {
            // Takes the part after the first ':'. "device:ABC" gives "ABC", and "a:b:c" gives "b".
            var fragments = arg.Split(CommandLineArgsMgr.delimiter);
            if (fragments.Count() < 2)
            {
                // An argument without ':' is used as is.
                return arg;
            }
            else
            {
                return fragments[CommandLineArgsMgr.argValueIndex];
            }
        }

        /// <summary>
        /// 実行時引数デリミタ文字
        /// </summary>
        static readonly char delimiter = ':';

        /// <summary>
        /// 実行時引数の値を含んでいるindex
        /// </summary>
        static readonly int argValueIndex = 1;

        /// <summary>
        /// 実行時引数の配列の index
        /// </summary>
        private enum CommandLineArgsIndex
        {
            /// <summary>
            /// CommandLine application path
            /// </summary>
            ApplicationPath,

            /// <summary>
            /// device name
            /// </summary>
            Device,

            /// <summary>
            /// event name
            /// </summary>
            Event,
        }
    }
}
