using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Elravo ADK BaseFunc
    /// </summary>
    public class ADKCommon
    {
        /// <summary>
        /// Elravo ADK Status Base
        /// </summary>
        public abstract class ADKFuncStatus
        {
            /// <summary>
            /// FunctionCode
            /// </summary>
            protected abstract FunctionCode FucntionCode { get; }

            public BaseFuncState State { get; set; }
            public String Detail { get; set; }
            public ElravoErrorInfo ElravoErrorInfo { get; set; }

            public ADKFuncStatus(BaseFuncState State, ElravoErrorInfo ElravoErrorInfo = null, String Detail = null)
            {
                this.State = State;
                this.Detail = Detail;
                // With no error info passed, one is built from the function code with its low 16
                // bits all set. The property is therefore non-null after construction, and each
                // function family gets its own default code; for example, 0x20000 becomes 0x2FFFF.
                // FucntionCode is read inside this base constructor, before the derived
                // constructor runs, so an override must not depend on derived fields. The
                // overrides shown return constants.
                this.ElravoErrorInfo = ElravoErrorInfo != null ? ElravoErrorInfo : new ElravoErrorInfo((ElravoCoreErrorCode)((long)FucntionCode | 0xFFFF));
            }
        }
        /// <summary>
        /// ADK的Event回傳結果基礎Class
        /// </summary>
        public abstract class ADKFuncResult
        {

            /// <summary>
            /// Operation statues of Event
            /// </summary>
            public BaseFuncState State { get; set; }
            /// <summary>
            /// Details of  Event
            /// </summary>
            public String Detail { get; set; }

            /// <summary>
            /// 禁止使用預設建構子
            /// </summary>
            private ADKFuncResult()
            {

            }
            /// <summary>
            /// 建構子
            /// </summary>
            /// <param name="State"></param>
            /// <param name="Detail"></param>
            public ADKFuncResult(BaseFuncState State, String Detail = null)
            {

                // The parameterless constructor is private, so every derived result must pass a
                // state through here.
                this.State = State;
                this.Detail = Detail;
            }
        }
    }  // ADKCommon

    /// <summary>
    /// ADK GetBocEnableStatus function's result
    /// </summary>
    public class BocEnableResult
    {
        /// <summary>
        /// baseFunc procedure result
        /// </summary>
        public BocResult BocResult;

        /// <summary>
        /// get boc enable status
        /// </summary>
        public BocEnableStatus BocEnableStatus;

        /// <summary>
        ///  ADK GetBocEnableStatus function's result
        /// </summary>
        /// <param name="bocResult">baseFunc procedure result</param>
        /// <param name="bocEnableStatus">get boc enable status</param>
        public BocEnableResult(BocResult bocResult, BocEnableStatus bocEnableStatus)
        {
            // These are public fields, not properties, and can be reassigned after construction.
            this.BocResult = bocResult;
            this.BocEnableStatus = bocEnableStatus;
        }
    }

    /// <summary>
    ///  ADK GetBocStatus function's result
    /// </summary>
    public class BocStatusResult
    {
        /// <summary>
        /// baseFunc procedure result
        /// </summary>
        public BocResult BocResult;

        /// <summary>
        /// get boc status
        /// </summary>
        public BocStatus BocStatus;

        /// <summary>
        ///  ADK GetBocStatus function's result
        /// </summary>
        /// <param name="bocResult">baseFunc procedure result</param>
        /// <param name="bocStatus">get boc status</param>
        public BocStatusResult(BocResult bocResult, BocStatus bocStatus)
        {
            this.BocResult = bocResult;
            this.BocStatus = bocStatus;
        }
    }
}
