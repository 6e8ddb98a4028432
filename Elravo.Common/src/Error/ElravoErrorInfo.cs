/*
 * Holds one error report: a code, a time, the caller's location, a description and an optional
 * exception, and renders it as indented JSON. One constructor takes a code directly. Another takes
 * an exception and, for an ElravoCoreException, copies its time and full code. ToString passes the
 * stored values to ElravoErrorInfoToString, which splits the code into platform, major, function
 * and minor names. That class wraps the exception in ExceptionToString, which walks the inner
 * exceptions of an ElravoCoreException recursively. ElravoCoreException builds one of these when
 * it logs its own creation.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Elravo.Common.Error
{
    /// <summary>
    /// Rodem用のエラー情報クラス
    /// </summary>
    public class ElravoErrorInfo
    {
        /// <summary>
        /// Rodemのエラーコード
        /// </summary>
        private ElravoCoreErrorCode elravoCoreErrorCode;
        /// <summary>
        /// Keeps only the lower 32 bits, so both the platform and the major fields are hidden.
        /// Example: 0x0001_0002_0003_0004 reads as 0x0000_0000_0003_0004.
        /// </summary>
        public ElravoCoreErrorCode ElravoCoreErrorCode => elravoCoreErrorCode & (ElravoCoreErrorCode)0xffff_ffff;

        /// <summary>
        /// エラーに関する補足説明
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// このオブジェクトのソースコードの場所
        /// </summary>
        public string CallerFilePath { get; private set; }

        /// <summary>
        /// このオブジェクトのソースコードにおけるメソッド名
        /// </summary>
        public string CallerMethod { get; private set; }

        /// <summary>
        /// このオブジェクトのソースコードにおける行数
        /// </summary>
        public int CallerLineNumber { get; private set; }

        /// <summary>
        /// 例外
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// エラー発生時刻
        /// </summary>
        public DateTime TimeOfOccurrence { get; private set; }

        /// <summary>
        /// Rodemのエラー情報クラスを構築する
        /// </summary>
        /// <param name="elravoCoreErrorCode">Rodemのエラーコード</param>
        /// <param name="description">補足説明</param>
        public ElravoErrorInfo(ElravoCoreErrorCode elravoCoreErrorCode, string description = null,
                            [CallerFilePath] string callerFilePath = "",
                            [CallerMemberName] string callerMethod = "",
                            [CallerLineNumber] int callerLineNumber = 0)
        {
            try
            {
                // Trims the path so it starts at "elravo-app". If that text is absent, IndexOf
                // returns -1 and Substring throws, so the full path is kept. A null path also ends
                // up stored as null.
                CallerFilePath = callerFilePath.Substring(callerFilePath.IndexOf("elravo-app", StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                CallerFilePath = callerFilePath;
            }
            CallerMethod = callerMethod;
            CallerLineNumber = callerLineNumber;
            // The time is taken here rather than passed in, so it marks when this info object was
            // built.
            TimeOfOccurrence = DateTime.Now;
            // Stored unmasked, so the platform and major bits remain available to ToString.
            this.elravoCoreErrorCode = elravoCoreErrorCode;
            Description = description;
        }

        /// <summary>
        /// エラー未設定の情報 (UndefinedError)
        /// </summary>
        public ElravoErrorInfo() : this(ElravoCoreErrorCode.UndefinedError)
        {
        }

        /// <summary>
        /// Rodemのエラー情報クラスを構築する
        /// </summary>
        /// <param name="exception">Exception</param>
        /// <param name="description">補足説明</param>
        public ElravoErrorInfo(Exception exception, string description = null,
                            [CallerFilePath] string callerFilePath = "",
                            [CallerMemberName] string callerMethod = "",
                            [CallerLineNumber] int callerLineNumber = 0)
        {
            try
            {
                // The same trim as in the code-based constructor: the path is kept from elravo-app
                // onward, or whole when that text is absent.
                CallerFilePath = callerFilePath.Substring(callerFilePath.IndexOf("elravo-app", StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                CallerFilePath = callerFilePath;
            }
            CallerMethod = callerMethod;
            CallerLineNumber = callerLineNumber;
            Exception = exception;
            // A ElravoCoreException supplies its own time and full code, which includes a platform
            // only if it already had one. Any other exception gets UndefinedError with a platform
            // added.
            if (Exception is ElravoCoreException)
            {
                var elravoEx = Exception as ElravoCoreException;
                TimeOfOccurrence = elravoEx.timeOfOccurrence;
                // The enum value is copied, so later Set calls on the exception do not change this
                // info.
                elravoCoreErrorCode = elravoEx.elravoCoreErrorCode;
            }
            else
            {
                TimeOfOccurrence = DateTime.Now;
                // AddPlatformCode ORs in the platform from RDI, or bit 48 when no environment info
                // can be resolved.
                elravoCoreErrorCode = ElravoCoreErrorCode.UndefinedError.AddPlatformCode();
            }
            Description = description;

        }

        /// <summary>
        /// MajorCodeを上書きする
        /// </summary>
        /// <param name="majorCode">上書きするMajorCode</param>
        public void SetMajorCode(MajorCode majorCode)
        {
            // Goes through SetCode, which keeps the result only if the current function and minor
            // pair names a member. Otherwise the code becomes 0.
            elravoCoreErrorCode = elravoCoreErrorCode.SetMajorCode(majorCode);
        }

        /// <summary>
        /// Rodemのエラーコードを値渡しする。
        /// ElravoCoreException->ElravoCoreErrorCodeの変換時にPlatformCodeを付加したくないときに使う。
        /// ToString()で使用する
        /// </summary>
        /// <param name="elravoCoreErrorCode"></param>
        public void ReplaceElravoErrorCode(ElravoCoreErrorCode elravoCoreErrorCode)
        {
            // Stores the value exactly as given, without matching it against members or adding a
            // platform.
            this.elravoCoreErrorCode = elravoCoreErrorCode;
        }

        /// <summary>
        /// Rodemエラー情報を文字列で返す
        /// JSON形式で返却する
        /// </summary>
        /// <returns>Rodemエラー情報の文字列</returns>
        public override string ToString()
        {          
            // The unmasked private code is passed here, so the JSON shows the platform and major
            // names even though the public property hides them.
            return JsonConvert.SerializeObject(new ElravoErrorInfoToString(this.elravoCoreErrorCode,this.TimeOfOccurrence,this.CallerFilePath,this.CallerMethod,
                                                                            this.CallerLineNumber,this.Description,this.Exception),Formatting.Indented);
        }

        /// <summary>
        /// ElravoCoreExceptionをtoStringするクラス
        /// </summary>
        public class ElravoErrorInfoToString
        {
            /// <summary>
            /// Holds the name of the lower 32 bits only. The four fields below are named
            /// separately.
            /// </summary>
            public string ElravoCoreErrorCode { get; private set; }
            public string PlatformCode { get; private set; }
            public string MajorCode { get; private set; }
            public string FunctionCode { get; private set; }
            public string MinorCode { get; private set; }
            public DateTime TimeOfOccurrence { get; private set; }
            public string CallerInfo { get; private set; }
            public string Description { get; private set; }

            public ExceptionToString Exception { get; private set; }

            public ElravoErrorInfoToString(ElravoCoreErrorCode elravoCoreErrorCode ,DateTime timeOfOccurrence,string callerFilePath, string callerMemberName, int callerLineNumber, string description, Exception exception)
            {

                this.ElravoCoreErrorCode = (elravoCoreErrorCode & (ElravoCoreErrorCode)0xffff_ffff).ToString();
                // Each Get call throws InvalidOperationException when its field holds a value its
                // enum does not define, so ToString fails for such a code.
                this.PlatformCode = elravoCoreErrorCode.GetPlatformCode().ToString();
                this.MajorCode = elravoCoreErrorCode.GetMajorCode().ToString();
                this.FunctionCode = elravoCoreErrorCode.GetFunctionCode().ToString();
                this.MinorCode = elravoCoreErrorCode.GetMinorCode().ToString();
                this.TimeOfOccurrence = timeOfOccurrence;
                this.CallerInfo = string.Format("{0} {1} l.{2}", callerFilePath, callerMemberName, callerLineNumber.ToString());
                this.Description = description;
                // With no exception, the Exception property stays null and is serialized as null.
                if (exception != null)
                {
                    Exception = new ExceptionToString(exception);
                }
            }

        }
        /// <summary>
        /// ExceptionをtoStringするクラス
        /// </summary>
        public class ExceptionToString
        {

            public string Exception { get; private set; }

            public string StackTrace { get; private set; }

            public string ElravoCoreErrorCode { get; private set; }
            public string PlatformCode { get; private set; }
            public string MajorCode { get; private set; }
            public string FunctionCode { get; private set; }
            public string MinorCode { get; private set; }

            public string CallerInfo { get; private set; }
            public ExceptionToString[] InnerExceptions { get; private set; }

            /// <summary>
            /// ElravoCoreException toStringクラスのコンストラクタ
            /// InnerExceptionが複数存在する可能性がある(AggregateException)ため ExceptionToStringを再帰的に呼び出す
            /// </summary>
            /// <param name="exception"></param>
            public ExceptionToString(Exception exception)
            {
                // Text and stack trace are kept for every exception. Code fields and inner
                // exceptions are filled only for ElravoCoreException, so other exception types are
                // not walked further.
                Exception = exception.ToString();
                // StackTrace is null for an exception that was never thrown, such as one built by
                // ConvertToElravoCoreException and logged at construction.
                StackTrace = exception.StackTrace;
                if (exception is ElravoCoreException)
                {
                    var elravoCoreException = exception as ElravoCoreException;
                    // Masked to the lower 32 bits, as in ElravoErrorInfoToString.
                    ElravoCoreErrorCode = (elravoCoreException.elravoCoreErrorCode & (ElravoCoreErrorCode)0xffff_ffff).ToString();
                    PlatformCode = elravoCoreException.elravoCoreErrorCode.GetPlatformCode().ToString();
                    MajorCode = elravoCoreException.elravoCoreErrorCode.GetMajorCode().ToString();
                    FunctionCode = elravoCoreException.elravoCoreErrorCode.GetFunctionCode().ToString();
                    MinorCode = elravoCoreException.elravoCoreErrorCode.GetMinorCode().ToString();
                    // For the constructors without caller parameters these values are null, null
                    // and 0, which print as "  l.0".
                    CallerInfo = string.Format("{0} {1} l.{2}", elravoCoreException.callerfilepath, elravoCoreException.callermethod, elravoCoreException.callerlinenumber);
                
                    if(exception.InnerException != null)
                    {
                        if (exception.InnerException is AggregateException)
                        {
                            //AggregateExceptionは複数ExceptionをInnerExceptionとして内包するのでExceptionToStringを再帰的に呼び出す
                            var aggregateEx = exception.InnerException as AggregateException;
                            var innerExceptionList = new System.Collections.Generic.List<ExceptionToString>();

                            // Flatten lifts the children of nested aggregates, so each leaf
                            // exception becomes one entry.
                            foreach (var innerEx in aggregateEx.Flatten().InnerExceptions)
                            {
                                innerExceptionList.Add(new ExceptionToString(innerEx));
                            }
                            InnerExceptions = innerExceptionList.ToArray();
                        }
                        else
                        {
                            // A single inner exception becomes a one-element array. The recursion
                            // expands it further only if it is an ElravoCoreException too.
                            InnerExceptions = new ExceptionToString[] { new ExceptionToString(exception.InnerException) };
                        }
                    }

                }

              

            }
        }
    }
}
