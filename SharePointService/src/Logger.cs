/*
 * Builds one multi-line log text from the caller's file name and line, its member name, the event
 * type, an optional message, optional string values and optional exception details, then passes
 * that text and the level to the logger delegate. Write is an extension on the delegate itself, so
 * callers write logger.Write(...), and the compiler fills the caller fields from the call site.
 * ConvertToArray only hands back its params array, which lets a call site build the objects
 * argument inline. If any step throws, the delegate is called again with a fixed fallback text at
 * the same level.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace SharePointService
{
    internal static class Logger
    {
        /// <summary>
        /// Loggerに渡すログレベルの拡張メソッドです。
        /// LogMessageには、時刻、呼び出し元、ログ処理のタイプ、メソッド名、[ログ出力用]文字列、[ログ出力用]オブジェクテクトを出力します。
        /// </summary>
        /// <param name="logger">設定されているロガー</param>
        /// <param name="logLevel">出力しようとしているログレベル</param>
        /// <param name="logEvent">ログ処理のタイプ</param>
        /// <param name="objects">ログに出力したいパラメータ　Msg(message)に入力できなかったobject等を代理で入れます</param>
        /// <param name="exception">ログに出力する例外</param>
        /// <param name="message">ログに出力する追加メッセージ</param>
        /// <param name="callerFilePath">呼び出したファイルのパスを自動で取得</param>
        /// <param name="callerMethod">呼び出したメソッド名を自動で取得</param>
        /// <param name="callerLineNumber">呼び出した行数を自動で取得</param>
        internal static void Write(this Action<string, LogLevel> logger, LogLevel logLevel, Event logEvent, string[] objects = null, Exception exception = null, string message = null, [CallerFilePath]string callerFilePath = "", [CallerMemberName]string callerMethod = "", [CallerLineNumber]int callerLineNumber = 0)
        {
            try
            {
                var sb = new StringBuilder();
                // DateTime.Now gives local time, written in the current culture's default format.
                sb.AppendLine("Time: " + DateTime.Now.ToString());
                sb.AppendLine(string.Format("Caller File: {0} l.{1}", System.IO.Path.GetFileName(callerFilePath), callerLineNumber));
                sb.AppendLine("Method: " + callerMethod);
                sb.AppendLine("Event: " + logEvent.ToString());
                sb.AppendLine("Message: " + (message ?? "(null)"));

                if(objects != null)
                {
                    var objString = string.Empty;
                    // Every entry, the last one included, is followed by ", ", so {"a", "b"}
                    // prints "objects: a, b, ". A null entry adds nothing before its separator.
                    foreach(var obj in objects)
                        objString = objString + obj + ", ";
                    sb.AppendLine("objects: " + objString);
                }

                if (exception != null)
                {
                    var sbForNull = new StringBuilder();
                    sbForNull.AppendLine("Exception: " + exception.GetType().ToString());
                    // For the service's own exception, the error code and the inner exception's
                    // type and stack trace are written instead of the outer stack trace. With no
                    // inner exception those two lines end empty because of the ?. operators.
                    if (exception is SharePointServiceException)
                    {
                        sbForNull.AppendLine("ErrorCode: " + (exception as SharePointServiceException).ErrorCode);
                        sbForNull.AppendLine("InnerException: " + (exception as SharePointServiceException).InnerException?.GetType());
                        sbForNull.Append("InnerException StackTrace: " + (exception as SharePointServiceException).InnerException?.StackTrace + Environment.NewLine);
                    }
                    else
                        sbForNull.Append("StackTrace: " + exception.StackTrace + Environment.NewLine);
                    sb.Append(sbForNull.ToString());
                }
                // A null delegate gets nothing. Because this is an extension method, calling Write
                // on a null delegate is allowed and quietly does nothing.
                if (logger != null)
                    logger(sb.ToString(), logLevel);
            }
            catch
            {
                // This also runs when the delegate itself threw inside the try. If this second
                // call throws too, that exception leaves Write.
                if (logger != null)
                    logger("CreateLogMessage Fail.", logLevel);
            }
        }
        
        /// <summary>
        /// loggerに渡すobject[]のための変換関数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        internal static string[] ConvertToArray(params string[] args)
        {
            return args;
        }

        /// <summary>
        /// ログのタイプ
        /// </summary>
        internal enum Event
        {
            /// <summary>
            /// 開始ログ
            /// </summary>
            Start,
            /// <summary>
            /// 終わりのログ
            /// </summary>
            End,
            /// <summary>
            /// 例外が発生したログ
            /// </summary>
            ThrowException,
            /// <summary>
            /// その他ログ
            /// </summary>
            Other
        }
    }
}
