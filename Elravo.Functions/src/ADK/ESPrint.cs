using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;
using System.Collections.Generic;
namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Elravo Service structure for ESPrint Result
    /// </summary>
    public class ElravoESPrintServiceResult
    {
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public ElravoESPrintState State { get; set; }
        /// <summary>
        /// Details of  Event
        /// </summary>
        public String Detail { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ElravoESPrintServiceResult()
        {
        }
    }

    /// <summary>
    /// ADKESPrintStatus
    /// </summary>
    public class ADKESPrintStatus : ADKCommon.ADKFuncStatus
    {
        /// <summary>
        /// ADKESPrint類別FucntionCode
        /// </summary>
        protected override FunctionCode FucntionCode
        {
            // The base constructor reads this to build the default error code when a status gets
            // no error info, so it must stay a constant.
            get { return FunctionCode.ESPrintBase; }
        }

        /// <summary>
        ///  建構子
        /// </summary>
        /// <param name="State">執行的結果</param>
        /// <param name="ElravoErrorInfo">若發生錯誤，描述錯誤的內容; 反之則為null</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKESPrintStatus(BaseFuncState State, ElravoErrorInfo ElravoErrorInfo = null, String Detail = null) : base(State, ElravoErrorInfo, Detail)
        {
        }
    } //  ADKESPrintStatus

    /// <summary>
    ///  ADK ESPrint函數進行網路列印的進度資訊
    /// </summary>
    public class ADKESPrintProgress
    {
        /// <summary>
        /// 目前正在列印第N頁
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// 本次列印工作 共有N頁
        /// </summary>
        public int PageTotalNum { get; private set; }
        /// <summary>
        /// 進度 range:0-100
        /// </summary>
        public int Progress { get; private set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pageIndex">目前正在列印第N頁</param>
        /// <param name="pageTotalNum">本次列印工作 共有N頁</param>
        /// <param name="progress">進度 range:0-100</param>
        public ADKESPrintProgress(int pageIndex, int pageTotalNum, int progress)
        {
            // Unlike ADKPrintProgress, Progress here is stored as passed, not derived from the
            // page numbers. Nothing here keeps it within 0-100 or consistent with PageIndex and
            // PageTotalNum.
            PageIndex = pageIndex;
            PageTotalNum = pageTotalNum;
            // Code that handles both print progress types must not assume Progress is computed the
            // same way in each.
            Progress = progress;
        }
    }//ADKESPrintProgress

    /// <summary>
    /// ElravoESPrint處理結果
    /// </summary>
    public class ADKESPrintResult : ADKPrintResult
    {
        /// <summary>
        /// ADKESPrintResult結果建構子
        /// </summary>
        /// <param name="ADKFuncStatus">列印功能操作狀態資訊</param>
        /// <param name="State">執行該功能的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKESPrintResult(ADKCommon.ADKFuncStatus ADKFuncStatus, BaseFuncState State, String Detail = null) : base(ADKFuncStatus, State, Detail)
        {
        }
    }//ADKESPrintResult

    /// <summary>
    ///  ElravoESPrint處理結果
    /// </summary>
    public class ADKESPrintPreviewResult : ADKPrintPreviewResult
    {
        /// <summary>
        /// ADKESPrintPreviewResult
        /// </summary>
        /// <param name="ADKFuncStatus">列印功能操作狀態</param>
        /// <param name="ElravoPrintPreviewImages">處理RodemPrintJob後的所有列印預覽影像圖</param>
        /// <param name="State">執行該功能的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKESPrintPreviewResult(ADKCommon.ADKFuncStatus ADKFuncStatus, List<ElravoPrintPreviewImage> ElravoPrintPreviewImages, BaseFuncState State, String Detail = null) : base(ADKFuncStatus, ElravoPrintPreviewImages, State, Detail)
        {
        }
    }//ADKESPrintPreviewResult
}
