using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;
using System.Collections.Generic;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Elravo Service structure for Fax tranmission
    /// </summary>
    public class ElravoFaxTxServiceResult
    {
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public ElravoFaxTxState State { get; set; }
        /// <summary>
        /// Details of  Event
        /// </summary>
        public String Detail { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ElravoFaxTxServiceResult()
        {
        }
    }

    /// <summary>
    /// ADK FaxTx所有function的Status
    /// </summary>
    public class ADKFaxTxStatus : ADKCommon.ADKFuncStatus
    {

        /// <summary>
        /// FaxTx類別FucntionCode
        /// </summary>
        protected override FunctionCode FucntionCode
        {
            // The base constructor reads this to build the default error code for fax sending
            // statuses created without error info.
            get { return FunctionCode.FaxTXBase; }
        }

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="State">執行傳真功能的結果</param>
        /// <param name="ElravoErrorInfo">若發生錯誤，描述錯誤的內容, 反之則為null</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKFaxTxStatus(BaseFuncState State, ElravoErrorInfo ElravoErrorInfo = null, String Detail = null) : base(State, ElravoErrorInfo, Detail)
        {
        }

    } //  ADKFaxTxStatus

    /// <summary>
    /// ADK FaxTx 函數進行傳真傳送工作的進度資訊
    /// </summary>
    public class ADKFaxTxProgress
    {
        /// <summary>
        /// 目前正在傳送第N頁
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// 本次傳真工作 共有N頁
        /// </summary>
        public int PageTotalNum { get; private set; }
        /// <summary>
        /// 傳真進度 range:0-100
        /// </summary>
        public int Progress
        {
            get
            {
                // A zero page total reads as 0 instead of dividing by zero.
                if (PageTotalNum == 0)
                {
                    return 0;
                }
                else
                {
                    // Page 1 of 4 gives 25 and page 4 of 4 gives 100. The float product is
                    // truncated toward zero, so page 2 of 3 gives 66, not 67. The value is not
                    // clamped to 0-100.
                    return (int)((float)PageIndex / (float)PageTotalNum * 100.0F);
                }
            }
            // Assigning Progress has no effect; it is always recomputed from the page numbers.
            private set { }
        }
        /// <summary>
        /// 傳真工作狀態
        /// </summary>
        public ADKFaxTxJobState State { get; private set; }
        /// <summary>
        /// ADK FaxTx 函數進行傳真傳送工作的進度資訊建構子
        /// </summary>
        /// <param name="state">傳真工作狀態</param>
        /// <param name="pageIndex">目前正在傳送第N頁</param>
        /// <param name="pageTotalNum">此傳真工作共有N頁</param>
        public ADKFaxTxProgress(ADKFaxTxJobState state, int pageIndex, int pageTotalNum)
        {
            // The job state is set independently of the page numbers, so a report can carry any
            // state with zero pages.
            State = state;
            PageIndex = pageIndex;
            PageTotalNum = pageTotalNum;
        }
    } //  ADKFaxTxProgress

    /// <summary>
    ///  傳真傳送工作結果
    /// </summary>    
    public class ADKFaxTxResult : ADKCommon.ADKFuncResult
    {
        /// <summary>
        /// ADK FaxTx回傳結果的基礎Class
        /// </summary>
        /// <param name="ADKFaxTxStatus">Elravo ADK FaxTx function的Status</param>
        /// <param name="State">Operation of return result</param>
        /// <param name="Detail">Message Information</param>
        public ADKFaxTxResult(ADKFaxTxStatus ADKFaxTxStatus, BaseFuncState State, String Detail = null) : base(State, Detail)
        {
            // Held as the base status type, so reaching members specific to ADKFaxTxStatus needs a
            // cast.
            this.ADKFuncStatus = ADKFaxTxStatus;
        }

        /// <summary>
        /// FaxTx結果操作狀態
        /// </summary>
        public ADKCommon.ADKFuncStatus ADKFuncStatus { get; set; }
    }//ADKFaxTxResult

    /// <summary>
    ///  傳真傳送工作結果
    /// </summary>    
    public class ADKFaxTxPreviewResult : ADKFaxTxResult
    {
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="ADKFaxTxStatus">Elravo ADK FaxTx function的Status</param>
        /// <param name="elravoFaxTxPreviewImages">傳真預覽結果</param>
        /// <param name="State">Operation of return result</param>
        /// <param name="Detail">Message Information</param>
        public ADKFaxTxPreviewResult(ADKFaxTxStatus ADKFaxTxStatus, List<ElravoFaxTxPreviewImage> elravoFaxTxPreviewImages, BaseFuncState State, String Detail = null) : base(ADKFaxTxStatus, State, Detail)
        {
            // The preview list is stored by reference and may be null.
            this.ElravoFaxTxPreviewImages = elravoFaxTxPreviewImages;
        }

        /// <summary>
        /// 傳送一頁頁面結果
        /// </summary>
        public List<ElravoFaxTxPreviewImage> ElravoFaxTxPreviewImages { get; private set; }
    }//ADKFaxTxPreviewResult 

    /// <summary>
    /// ADK FaxTx 函數進行傳真傳送工作的進度資訊
    /// </summary>
    public class ADKFaxTxPreviewProgress
    {
        /// <summary>
        /// 目前正在傳送第N頁
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// 本次傳真工作 共有N頁
        /// </summary>
        public int PageTotalNum { get; private set; }
        /// <summary>
        /// 傳真進度 range:0-100
        /// </summary>
        public int Progress
        {
            get
            {
                // Same zero-total guard as ADKFaxTxProgress.
                if (PageTotalNum == 0)
                {
                    return 0;
                }
                else
                {
                    // Truncating percentage: page 3 of 8 gives 37.
                    return (int)((float)PageIndex / (float)PageTotalNum * 100.0F);
                }
            }
            // Writes are ignored; the value is always derived.
            private set { }
        }
        /// <summary>
        /// ADK FaxTxPreview 
        /// </summary>
        /// <param name="pageIndex">目前正在傳送第N頁</param>
        /// <param name="pageTotalNum">此傳真工作共有N頁</param>
        /// <param name="elravoFaxTxPreviewImage">傳真預覽資訊</param>
        public ADKFaxTxPreviewProgress(int pageIndex, int pageTotalNum, ElravoFaxTxPreviewImage elravoFaxTxPreviewImage)
        {
            PageIndex = pageIndex;
            PageTotalNum = pageTotalNum;
            this.ElravoFaxTxPreviewImage = elravoFaxTxPreviewImage;
        }

        /// <summary>
        /// 取得一筆傳真預覽資訊
        /// </summary>
        public ElravoFaxTxPreviewImage ElravoFaxTxPreviewImage { get; private set; }
    } //  ADKFaxTxPreviewProgress

    /// <summary>
    /// 傳送一頁頁面結果
    /// </summary>
    public class ElravoFaxTxPreviewImage
    {
        /// <summary>
        /// 預覽圖檔
        /// </summary>
        public String PreviewImage { get; set; }
        /// <summary>
        /// 來源圖檔
        /// </summary>
        public String SourceImage { get; set; }
        /// <summary>
        /// 列印頁數
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// All members keep their defaults until set: null image paths and page index 0.
        /// </summary>
        public ElravoFaxTxPreviewImage()
        {

        }
    }

}
