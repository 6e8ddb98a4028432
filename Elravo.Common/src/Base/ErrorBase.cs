/*
 * Keeps the last error of a derived object as an ElravoErrorInfo, replaced by each
 * SetLastErrorInfo overload and read through LastErrorInfo or GetLastErrorInfo; the constructor
 * starts it as a default ElravoErrorInfo, not null.
 */
using Elravo.Common.Error;

namespace Elravo.Common.Base
{
    public abstract class ErrorBase : DisposableBase
    {
        public ElravoErrorInfo LastErrorInfo { get; protected set; }

        public ElravoErrorInfo GetLastErrorInfo()
        {
            return LastErrorInfo;
        }


        /// <summary>
        /// Supplied by each subclass; used only when a plain Exception is converted, with Undefined
        /// major and minor codes.
        /// </summary>
        protected abstract FunctionCode FunctionCode { get; }

        protected void SetLastErrorInfo(ElravoCoreErrorCode code,string description = null )
        {
            LastErrorInfo = new ElravoErrorInfo(code, description );
        }
        protected void SetLastErrorInfo( ElravoCoreException e )
        {
            LastErrorInfo = new ElravoErrorInfo(e);
        }
        protected void SetLastErrorInfo(System.Exception inner, ElravoCoreErrorCode code )
        {
            // Wraps the exception in an ElravoCoreException carrying the given code before storing
            // it.
            LastErrorInfo = new ElravoErrorInfo( new ElravoCoreException( inner, code ));
        }


        public ErrorBase()
        {
            LastErrorInfo = new ElravoErrorInfo( );
        }

        protected void SetLastErrorInfo(ElravoErrorInfo lastErrorInfo)
        {
            LastErrorInfo = lastErrorInfo;
        }

        protected void SetLastErrorInfo( System.Exception e )
        {
            var elravoException = Error.ElravoCoreException.ConvertToElravoCoreException( e, FunctionCode,MajorCode.Undefined,MinorCode.Undefined );
            LastErrorInfo = new ElravoErrorInfo( elravoException );
        }
    }
}
