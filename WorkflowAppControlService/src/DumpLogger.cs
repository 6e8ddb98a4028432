/*
 * Appends caller-tagged lines to a dump log only while a fixed folder under local app data exists,
 * checking that folder on every call so logging can be switched on or off while running. Both
 * Write overloads find the folder through TryGetDumpDirectory, then hand off to WriteCore, which
 * under one process-wide lock rotates the file and appends one timestamped line. Every failure
 * along the way is swallowed, so logging never throws to callers.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace WorkflowAppControlService
{
    /// <summary>
    /// 送受信ログの永続化. フラグ不要だ. 既存フォルダの存在のみで判定する.
    ///
    /// 使用条件:
    ///   %LOCALAPPDATA%\DebugAppControl\Dump\ が既に存在していること
    ///   -> 存在しなければ全メソッドが即 return する (log 一切無し)
    ///
    /// 出力先:
    ///   %LOCALAPPDATA%\DebugAppControl\Dump\net_service_dump.log
    ///
    /// 書式: [yyyy/MM/dd HH:mm:ss.fff] (メソッド名) {生文字列}   ※整形無し
    /// 走査: tail -f net_service_dump.log
    ///
    /// このクラスは外から触らせない. アセンブリの範囲内で完結させる.
    /// </summary>
    internal static class DumpLogger
    {
        private const string DebugFolderName = "DebugAppControl";
        private const string DumpFolderName = "Dump";
        private const string DumpFileName = "net_service_dump.log";
        /// <summary>
        /// Rotation happens when the current file is at least 10,485,760 bytes; a file of
        /// 10,485,759 bytes keeps growing.
        /// </summary>
        private const long MaxFileBytes = 10L * 1024 * 1024;   // 10MB 以上で 1 世代回転

        /// <summary>有効か否か. 参照の都度ディレクトリの存在を評価する.</summary>
        public static bool IsEnabled
        {
            get { return TryGetDumpDirectory() != null; }
        }

        /// <summary>ディレクトリの存在のみで判定する. 実行都度評価して起動中の有効化にも追従する.</summary>
        private static string TryGetDumpDirectory()
        {
            try
            {
                string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrEmpty(local))
                {
                    return null;
                }
                string d = Path.Combine(local, DebugFolderName, DumpFolderName);
                return Directory.Exists(d) ? d : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>純粋なログ. フォルダ未存在時は即 return し, メッセージも生成しない.</summary>
        public static void Write(Func<string> messageFactory, [CallerMemberName] string callerName = "")
        {
            try
            {
                string dumpDir = TryGetDumpDirectory();
                if (dumpDir == null)
                {
                    return;
                }
                // The factory runs only after the folder check passes, so disabled logging costs
                // no string building; an exception from the factory is caught below.
                WriteCore(dumpDir, messageFactory(), callerName);
            }
            catch
            {
                // ログ失敗で呼び出し元を止めない.
            }
        }

        /// <summary>
        /// Unlike the factory overload, the caller builds data before the folder check, even when
        /// logging is off.
        /// </summary>
        public static void Write(string data, [CallerMemberName] string callerName = "")
        {
            try
            {
                string dumpDir = TryGetDumpDirectory();
                if (dumpDir == null)
                {
                    return;
                }
                WriteCore(dumpDir, data, callerName);
            }
            catch
            {
                // ログ失敗で呼び出し元を止めない.
            }
        }

        private static void WriteCore(string dumpDir, string data, string callerName)
        {
            string outPath = Path.Combine(dumpDir, DumpFileName);
            // The lock keeps the size check, rename and append of concurrent callers in this
            // process from interleaving.
            lock (writeLock)
            {
                RotateIfTooLarge(outPath);
                // FileShare.ReadWrite lets a tail reader keep the file open while lines are
                // appended.
                using (FileStream stream = new FileStream(outPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.WriteLine(string.Format(
                        "[{0:yyyy/MM/dd HH:mm:ss.fff}] ({1}) {2}",
                        DateTime.Now, callerName, data));
                    writer.Flush();
                }
            }
        }

        private static readonly object writeLock = new object();

        /// <summary>10MB 以上なら .old へ退避する 1 世代回転.</summary>
        private static void RotateIfTooLarge(string path)
        {
            try
            {
                FileInfo fi = new FileInfo(path);
                if (!fi.Exists || fi.Length < MaxFileBytes)
                {
                    return;
                }
                string oldPath = path + ".old";
                // File.Move throws when the target exists, so the previous .old file is deleted
                // first and its contents are lost.
                if (File.Exists(oldPath))
                {
                    File.Delete(oldPath);
                }
                File.Move(path, oldPath);
            }
            catch
            {
                // 回転失敗はログ本体を止めない.
            }
        }
    }
}
