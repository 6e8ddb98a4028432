/*
 * Defines an exception that carries a 64-bit ElravoCoreErrorCode, its creation time and, for two
 * constructors, the caller's file, member and line. Every constructor writes a debug log entry
 * through LogOutput, using an ElravoErrorInfo built from the new object.
 * ConvertToElravoCoreException turns any exception into one of these: it picks a code by exact
 * runtime type name, with special cases for COM, cancellation, InvalidOperationException and
 * AggregateException, then overwrites the major, function and minor fields as the arguments ask.
 * The static table maps framework exception type names to MinorCode values in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Elravo.Common.Log;

namespace Elravo.Common.Error
{
    /// <summary>
    /// Rodem用のExceptionクラス
    /// </summary>
    public class ElravoCoreException : Exception
    {
        //.NETもしくはPCLの各種Exceptionとエラーコードの対応表
        static readonly Dictionary<string, MinorCode> exceptionErrorTable = new Dictionary<string, MinorCode>
        { 
            {"System.ArgumentException" ,  MinorCode.InvalidParam},
            {"System.ArgumentOutOfRangeException" , MinorCode.InvalidParam},
            {"System.IO.InternalBufferOverflowException" ,  MinorCode.SystemIOError},
            {"System.IO.InvalidDataException" , MinorCode.SystemIOError},
            {"System.IO.IOException" , MinorCode.SystemIOError},
            {"System.ArgumentNullException" ,  MinorCode.ArgumentNull},
            {"System.IO.DirectoryNotFoundException" , MinorCode.FileNotFound},
            {"System.IO.FileNotFoundException" , MinorCode.FileNotFound},
            {"System.OutOfMemoryException" ,  MinorCode.LowMemory},
            {"System.TimeoutException" , MinorCode.TimeOut},
            {"System.UnauthorizedAccessException" , MinorCode.PermissionDenied},
            {"System.OperationCanceledException" , MinorCode.Canceled},
            {"System.InvalidOperationException" , MinorCode.OtherError},
            {"System.Runtime.Serialization.SerializationException" , MinorCode.InvalidParam},
            {"System.Xml.Schema.XmlSchemaException", MinorCode.OtherError},
            {"System.Xml.XmlException", MinorCode.OtherError},
            {"System.Xml.XPath.XPathException", MinorCode.OtherError},
            {"System.Xml.Xsl.XsltException", MinorCode.OtherError},
            {"System.IO.PathTooLongException", MinorCode.PathTooLong},
            {"System.NotSupportedException", MinorCode.InvalidParam},

        };

        #region 過去のエラー指定方法（破棄予定）

        /// <summary>
        /// Rodemのエラーコード
        /// 将来的に不可分の発生源（もしくは発生場所）とエラー原因を取るようにプロトコルを変更する
        /// </summary>
        public ElravoCoreErrorCode elravoCoreErrorCode { get; private set; }

        #endregion

        /// <summary>
        /// エラー発生時刻
        /// ElravoCoreExceptionオブジェクトが生成された時刻
        /// </summary>
        public DateTime timeOfOccurrence { get; private set; }

        /// <summary>
        /// 例外が中間層から上げられる場合、このオブジェクトのソースコードの場所
        /// </summary>
        public string callerfilepath { get; private set; }

        /// <summary>
        /// 例外が中間層から上げられる場合、このオブジェクトのソースコードにおけるメソッド名
        /// </summary>
        public string callermethod { get; private set; }

        /// <summary>
        /// 例外が中間層から上げられる場合、このオブジェクトのソースコードにおける行数
        /// </summary>
        public int callerlinenumber { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="minorCode">ここに指定したエラーコード</param>
        /// <param name="inner">内部例外</param>
        public ElravoCoreException(MinorCode minorCode, Exception inner = null)
            :base(null, inner)
        {
            // Every constructor logs on creation, even when the exception is never thrown. The log
            // call reads the code and time through ElravoErrorInfo(this), so it must come after
            // those assignments.
            timeOfOccurrence = DateTime.Now;
            // The MinorCode value becomes the whole code, so no function, major or platform bits
            // are added here, and the caller fields stay null and 0.
            this.elravoCoreErrorCode = (ElravoCoreErrorCode)minorCode;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Create ElravoCoreException", LogOutput.TypeDebug, new ElravoErrorInfo(this));
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="elravoCoreErrorCode"></param>
        public ElravoCoreException(ElravoCoreErrorCode elravoCoreErrorCode)
        {
            // There is no message, inner exception or caller information here. The caller fields
            // stay null and 0.
            timeOfOccurrence = DateTime.Now;
            this.elravoCoreErrorCode = elravoCoreErrorCode;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Create ElravoCoreException", LogOutput.TypeDebug, new ElravoErrorInfo(this));
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">指定された説明</param>
        /// <param name="elravoCoreErrorCode">ここに指定したエラーコード</param>
        public ElravoCoreException(string message, ElravoCoreErrorCode elravoCoreErrorCode,
                            [CallerFilePath] string callerFilePath = "",
                            [CallerMemberName] string callerMethod = "",
                            [CallerLineNumber] int callerLineNumber = 0)
            : base(message)
        {
            // When the caller omits callerFilePath, callerMethod and callerLineNumber, the
            // compiler fills them in at the call site. ExceptionToString prints them as
            // CallerInfo.
            timeOfOccurrence = DateTime.Now;
            this.elravoCoreErrorCode = elravoCoreErrorCode;
            callerfilepath = callerFilePath;
            callermethod = callerMethod;
            callerlinenumber = callerLineNumber;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Create ElravoCoreException", LogOutput.TypeDebug, new ElravoErrorInfo(this));
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">トラブル原因だと思われる例外</param>
        /// <param name="elravoCoreErrorCode">ここに指定したエラーコード</param>
        /// <param name="message">指定された説明</param>
        public ElravoCoreException(Exception inner, ElravoCoreErrorCode elravoCoreErrorCode, string message = null,
                            [CallerFilePath] string callerFilePath = "",
                            [CallerMemberName] string callerMethod = "",
                            [CallerLineNumber] int callerLineNumber = 0)
            : base(message, inner)
        {            
            // Works like the message constructor, but also keeps inner as InnerException, which
            // ExceptionToString expands when it logs the tree.
            timeOfOccurrence = DateTime.Now;
            this.elravoCoreErrorCode = elravoCoreErrorCode;
            callerfilepath = callerFilePath;
            callermethod = callerMethod;
            callerlinenumber = callerLineNumber;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Create ElravoCoreException", LogOutput.TypeDebug, new ElravoErrorInfo(this));
        }

        /// <summary>
        /// エラーコードの文字列を返す
        /// </summary>
        /// <returns></returns>
        public string GetElravoCoreErrorString()
        {
            // Uses the full stored code, platform bits included.
            return elravoCoreErrorCode.GetErrorString();
        }

        /// <summary>
        /// Each Set method stores the result of SetCode. A function and minor pair that names no
        /// ElravoCoreErrorCode member turns the whole code, platform included, into 0.
        /// </summary>
        public void SetFunctionCode(FunctionCode code)
        {
            elravoCoreErrorCode = elravoCoreErrorCode.SetFunctionCode(code);
        }

        /// <summary>
        /// Only the major field changes, and SetCode matches on the lower 32 bits. The change is
        /// therefore kept whenever the current function and minor pair already names a member.
        /// </summary>
        public void SetMajorCode(MajorCode code)
        {
            elravoCoreErrorCode = elravoCoreErrorCode.SetMajorCode(code);
        }

        public void SetMajorFunctionCode(MajorCode mcode, FunctionCode fcode)
        {
            elravoCoreErrorCode = elravoCoreErrorCode.SetMajorFunctionCode(mcode, fcode);
        }

        public void SetFunctionMinorCode(FunctionCode fcode, MinorCode minorCode)
        {
            elravoCoreErrorCode = elravoCoreErrorCode.SetFunctionMinorCode(fcode, minorCode);
        }

        /// <summary>
        /// Exceptionの型名からMinorCodeに変換する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static MinorCode FromExceptionName(string key)
        {
            // Lookup uses the exact full type name. A subclass that is not listed, or a name given
            // without its namespace, falls to InternalSystemError.
            if (!exceptionErrorTable.ContainsKey(key))
            {
                return MinorCode.InternalSystemError;//ハズレ値はInternalSystemError
            }
            return exceptionErrorTable[key];
        }

        /// <summary>
        /// MinorCodeから対応するExceptionの型名に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FromMinorCode(MinorCode value)
        {
            // Several names share one MinorCode; InvalidParam, for example, is mapped from five
            // types. The reverse lookup returns whichever of them the dictionary enumerates first.
            // Codes absent from the table give the bare name NotImplementedException, without a
            // namespace.
            if (!exceptionErrorTable.ContainsValue(value))
            {
               return "NotImplementedException";
            }
            return exceptionErrorTable.FirstOrDefault(item => item.Value.Equals(value)).Key;
        }

        /// <summary>
        /// Exceptionから第一引数で指定したfuctionCodeに合ったRodemCoreExceptionに変換する
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="fcode"></param>
        /// <returns></returns>
        public static ElravoCoreException ConvertToElravoCoreException(Exception ex, FunctionCode fcode, MinorCode minorCode)
        {
            // Fixes the major code at Undefined, so the other overload's else branch applies, and
            // there an fcode of Asis leaves the code untouched.
            return ConvertToElravoCoreException(ex, fcode, MajorCode.Undefined, minorCode);
        }

        /// <summary>
        /// Exceptionから引数などで指定したRodemCoreExceptionに変換する
        /// </summary>
        /// <remarks>
        /// Exceptionの種類に合わせて第一引数で指定したPlatfromCode, FunctionCode, MinorCodeに合った
        /// ElravoCoreExceptionに変換する。
        /// </remarks>
        /// <param name="ex"></param>
        /// <param name="fcode"></param>
        /// <param name="mcode"></param>
        /// <param name="minorCode"></param>
        /// <returns></returns>
        public static ElravoCoreException ConvertToElravoCoreException(Exception ex,
            FunctionCode fcode = FunctionCode.Undefined, MajorCode mcode = MajorCode.Undefined, MinorCode minorCode = MinorCode.Undefined)
        {
            // ex must not be null. Its full ToString text, including the type and stack trace,
            // becomes the message of any new exception built below.
            var msg = ex.ToString();

            // Switching on the exact type name means a derived class, such as a subclass of
            // COMException, goes to the default branch.
            var exName = ex.GetType().ToString();
            ElravoCoreException exElravoCore = null;
            switch ( exName )
            {
                case "System.Runtime.InteropServices.COMException":
                    // HandleComException maps the HResult to a full code. No function code is ORed
                    // in at this point.
                    exElravoCore = new ElravoCoreException(ex, HandleComException(ex), msg);
                    break;
                case "System.Threading.Tasks.TaskCanceledException":
                case "System.OperationCanceledException":
                    // The code is fcode ORed with Canceled, and only ex.Message is kept, not the
                    // full text. TaskCanceledException is handled here even though the table has
                    // no entry for it.
                    exElravoCore = new ElravoCoreException(ex, (ElravoCoreErrorCode)((ulong)fcode | (ulong)MinorCode.Canceled), ex.Message);
                    break;
                case "System.InvalidOperationException":
                    //InvalidOperationExceptionはいろいろな場合に使われる。InvalidOperationExceptionの中に
                    //大本めいたExceptionがあることがあるので解析する。
                    var inner = ex?.InnerException != null ? ex.InnerException : ex;
                    // When an inner exception exists, it is both the type that gets mapped and the
                    // new InnerException; the outer InvalidOperationException survives only in
                    // msg. Example: an InvalidOperationException wrapping a FileNotFoundException
                    // yields FileNotFound.
                    exElravoCore = new ElravoCoreException(inner, (ElravoCoreErrorCode)FromExceptionName(inner.GetType().ToString()), msg);
                    break;
                case "System.AggregateException":
                    //AggregateExceptionは複数Exceptionをまとめるので、ElravoCoreExceptionがあつらえられていたら
                    //ElravoCoreExceptionを返し、なければHandleAggregateExceptionを呼ぶ。
                    foreach (var innerEx in (ex as AggregateException).Flatten().InnerExceptions)
                    {
                        if (innerEx is AggregateException) { continue; }
                        if (innerEx is ElravoCoreException ) {
                            // The first ElravoCoreException found is returned as the same object,
                            // so the code changes below alter that instance. The other inner
                            // exceptions are dropped.
                            exElravoCore = (ElravoCoreException)innerEx;
                            break;
                        }
                    }
                    break;
                case "Elravo.Common.Error.ElravoCoreException":
                    // An existing ElravoCoreException is reused, so no new object or log entry is
                    // made. Its code is then overwritten in place below.
                    exElravoCore = ex as ElravoCoreException;
                    break;
                default:
                    // Maps the type name through the table, and unknown types give
                    // InternalSystemError. The cast makes the MinorCode value the whole code
                    // before any field is set below.
                    exElravoCore = new ElravoCoreException(ex, (ElravoCoreErrorCode)FromExceptionName(exName), msg);
                    break;
            }

            if (exElravoCore == null)
            {
                // Only an AggregateException without a ElravoCoreException inside reaches here.
                // Every other branch assigns a non-null result.
                exElravoCore = new ElravoCoreException(ex, HandleAggregateException(ex, fcode), msg);
            }

            var oldCode = exElravoCore.elravoCoreErrorCode;

            //mcodeが指定されていたら上書きする
            //mcodeが指定されていないときは、fcodeがAsisならFunctionCodeは上書きしない。
            if(mcode != MajorCode.Undefined)
            {
                // With a major code, a given minor code is first applied together with fcode, then
                // major and function are set together. Here fcode is written even when it is Asis.
                if(minorCode != MinorCode.Undefined)
                {
                    exElravoCore.SetFunctionMinorCode(fcode, minorCode);
                }
                exElravoCore.SetMajorFunctionCode(mcode, fcode);
            }
            else
            {
                if(minorCode != MinorCode.Undefined)
                {
                    // A minor code paired with an fcode of Asis changes nothing; the minor code is
                    // not applied either.
                    if (fcode != FunctionCode.Asis)
                    {
                        exElravoCore.SetFunctionMinorCode(fcode, minorCode);
                    }
                }
                else
                {
                    // With the defaults fcode is Undefined, so a plain
                    // ConvertToElravoCoreException(ex) still sets the function field to Undefined.
                    // Only Asis leaves it as it is.
                    if(fcode != FunctionCode.Asis)
                    {
                        exElravoCore.SetFunctionCode(fcode);
                    }
                }
            }

            return exElravoCore;

        }

        /// <summary>
        /// Converts every non-aggregate inner exception recursively and keeps only the last one's
        /// code. Example: inner exceptions IOException and then TimeoutException give the
        /// TimeoutException code with fcode applied. Each conversion creates and logs an exception
        /// of its own. With no usable inner exception, or when ex is not an AggregateException, the
        /// result is UndefinedError.
        /// </summary>
        private static ElravoCoreErrorCode HandleAggregateException(Exception ex, FunctionCode fcode)
        {
            ElravoCoreErrorCode elravoCoreErrorCode = ElravoCoreErrorCode.UndefinedError;
            if (ex is AggregateException)
            {
                foreach (var innerEx in (ex as AggregateException).Flatten().InnerExceptions)
                {
                    if (innerEx is AggregateException) { continue; }
                    elravoCoreErrorCode = ElravoCoreException.ConvertToElravoCoreException(innerEx,fcode).elravoCoreErrorCode;
                }
            }
            return elravoCoreErrorCode;
        }

        /// <summary>
        /// The HResult is cast to uint so the hex constants, which exceed int.MaxValue, compare
        /// directly. Values not listed stay UndefinedError, and no platform bits are added.
        /// </summary>
        private static ElravoCoreErrorCode HandleComException(Exception ex)
        {
            ElravoCoreErrorCode elravoCoreErrorCode = ElravoCoreErrorCode.UndefinedError;
            if (ex is COMException)
            {
                switch ((uint)((COMException)ex).HResult)
                {
                    case 0x8000000A:
                    case 0x8000000B:
                    case 0x8000000C:
                    case 0x8000000D:
                    case 0x8000000E:
                    case 0x80004001:    //E_NOTIMPL
                    case 0x80004002:    //E_NOINTERFACE
                    case 0x80004003:    //E_POINTER
                    case 0x80004004:    //E_ABORT
                    case 0x80004005:    //E_FAIL
                    case 0x8000FFFF:    //E_UNEXPECTED
                    case 0x80070006:    //E_HANDLE
                        elravoCoreErrorCode = ElravoCoreErrorCode.OtherError; break;
                    case 0x80070005: elravoCoreErrorCode = ElravoCoreErrorCode.PermissionDenied; break;   //E_ACCESSDENIED
                    case 0x8007000E: elravoCoreErrorCode = ElravoCoreErrorCode.LowMemory; break;          //E_OUTOFMEMORY
                    case 0x80070057: elravoCoreErrorCode = ElravoCoreErrorCode.InvalidParam; break;       //E_INVALIDARG
                    case 0x800A03EC:
                    case 0x800A1520:
                        elravoCoreErrorCode = ElravoCoreErrorCode.ExternalApplicationError; break;
                }
            }
            return elravoCoreErrorCode;
        }

    }//ElravoCoreException
}
