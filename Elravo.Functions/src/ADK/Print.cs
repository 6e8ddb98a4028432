using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;
using System.Collections.Generic;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Elravo Service structure for print Result
    /// </summary>
    public class ElravoPrintServiceResult
    {
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public ElravoPrintState State { get; set; }
        /// <summary>
        /// Details of  Event
        /// </summary>
        public String Detail { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ElravoPrintServiceResult()
        {
        }
    }

    /// <summary>
    /// ADK Print函數進行列印的進度資訊
    /// </summary>
    public class ADKPrintProgress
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
        /// 列印進度 range:0-100
        /// </summary>
        public int Progress
        {
            get
            {
                // A zero page total, as with the queued constructor, reads as 0 progress.
                if (PageTotalNum == 0)
                {
                    return 0;
                }
                else
                {
                    // Page 5 of 6 gives 83 after truncation toward zero. The value is not clamped,
                    // so a PageIndex above PageTotalNum reads over 100.
                    return (int)((float)PageIndex / (float)PageTotalNum * 100.0F);
                }
            }
            // Writes are ignored; Progress is always derived from the page numbers.
            private set { }
        }
        /// <summary>
        /// 列印工作狀態
        /// </summary>
        public ADKPrintJobState State { get; private set; }
        /// <summary>
        /// 列印工作位置
        /// </summary>
        public int PositionInPrintQueue { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="State">列印工作狀態</param>
        /// <param name="PageIndex">目前正在列印第N頁</param>
        /// <param name="PageTotalNum">此列印工作共有N頁</param>
        public ADKPrintProgress(ADKPrintJobState State, int PageIndex, int PageTotalNum)
        {
            // PositionInPrintQueue stays 0 on this path; it only carries meaning for the queued
            // constructor.
            this.PageIndex = PageIndex;
            this.PageTotalNum = PageTotalNum;
            this.State = State;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="PositionInPrintQueue">當等待的資料大於1,放在第N</param>
        public ADKPrintProgress(int PositionInPrintQueue)
        {
            // For a job still waiting in the queue, PageIndex and PageTotalNum stay 0, so Progress
            // reads 0 and State is always WaitingInQueue.
            this.PositionInPrintQueue = PositionInPrintQueue;
            this.State = ADKPrintJobState.WaitingInQueue;
        }
    }//ADKPrintProgress

    /// <summary>
    /// ElravoPrint處理結果
    /// </summary>
    public class ADKPrintResult : ADKCommon.ADKFuncResult
    {
        /// <summary>
        /// 列印功能操作狀態
        /// </summary>
        public ADKCommon.ADKFuncStatus ADKFuncStatus { get; set; }
        /// <summary>
        /// 列印回傳結果
        /// </summary>
        /// <param name="ADKFuncStatus">列印功能操作狀態</param>
        /// <param name="State">執行該功能的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKPrintResult(ADKCommon.ADKFuncStatus ADKFuncStatus, BaseFuncState State, String Detail = null) : base(State, Detail)
        {
            // The status has a public setter here, unlike ADKPrintPreviewResult, where it is fixed
            // after construction.
            this.ADKFuncStatus = ADKFuncStatus;
        }
    }//ADKPrintResult

    /// <summary>
    /// ElravoPrint處理結果
    /// </summary>
    public class ADKPrintPreviewResult : ADKCommon.ADKFuncResult
    {
        /// <summary>
        /// ADK 列印預覽功能回傳建構子
        /// </summary>
        /// <param name="ADKFuncStatus">列印功能操作狀態 查看是誰造成 錯誤的狀態</param>
        /// <param name="ElravoPrintPreviewImages">列印預覽的影像陣列</param>
        /// <param name="State">執行該功能的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKPrintPreviewResult(ADKCommon.ADKFuncStatus ADKFuncStatus, List<ElravoPrintPreviewImage> ElravoPrintPreviewImages, BaseFuncState State, String Detail = null) : base(State, Detail)
        {
            // Both values are stored by reference as given; the image list may be null.
            this.ADKFuncStatus = ADKFuncStatus;
            this.ElravoPrintPreviewImages = ElravoPrintPreviewImages;
        }

        /// <summary>
        /// 列印功能操作狀態
        /// </summary>
        public ADKCommon.ADKFuncStatus ADKFuncStatus { get; private set; }

        /// <summary>
        /// 處理RodemPrintJob後的所有列印預覽影像圖
        /// </summary>
        public List<ElravoPrintPreviewImage> ElravoPrintPreviewImages { get; private set; }
    }//ADKPrintPreviewResult

    /// <summary>
    /// ADKPrintStatus
    /// </summary>
    public class ADKPrintStatus : ADKCommon.ADKFuncStatus
    {
        /// <summary>
        /// FucntionCode
        /// </summary>
        protected override FunctionCode FucntionCode
        {
            // The base constructor reads this to build the default error code for print statuses
            // created without error info.
            get { return FunctionCode.PrintBase; }
        }

        /// <summary>
        /// ADK 狀態類別建構子
        /// </summary>
        /// <param name="State">執行列印的結果</param>
        /// <param name="ElravoErrorInfo">若發生錯誤，描述錯誤的內容; 反之則為null</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKPrintStatus(BaseFuncState State, ElravoErrorInfo ElravoErrorInfo = null, String Detail = null) : base(State, ElravoErrorInfo, Detail)
        {
        }
    } //  ADKPrintStatus

    /// <summary>
    /// ADK 列印預覽函數進行列印的進度資訊
    /// </summary>
    public class ADKPrintPreviewProgress
    {
        /// <summary>
        /// 目前正在列印預覽第N頁
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// 共有N頁
        /// </summary>
        public int PageTotalNum { get; private set; }
        /// <summary>
        /// 列印進度 range0-100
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
                    // Page 2 of 7 gives 28 after truncation; the value is not clamped.
                    return (int)((float)PageIndex / (float)PageTotalNum * 100.0F);
                }
            }
            // Writes are discarded; Progress is always recomputed.
            private set { }
        }

        /// <summary>
        /// 取得列印預覽影像結果
        /// </summary>
        public ElravoPrintPreviewImage ElravoPrintPreviewImage { get; private set; }

        /// <summary>
        ///  ADK 列印函數進行列印的進度資訊
        /// </summary>
        /// <param name="PageIndex">目前正在列印預覽第N頁</param>
        /// <param name="PageTotalNum">此列印預覽工作共有N頁</param>
        /// <param name="ElravoPrintPreviewImage">取得列印預覽影像結果</param>
        public ADKPrintPreviewProgress(int PageIndex, int PageTotalNum, ElravoPrintPreviewImage ElravoPrintPreviewImage)
        {
            this.PageIndex = PageIndex;
            this.PageTotalNum = PageTotalNum;
            this.ElravoPrintPreviewImage = ElravoPrintPreviewImage;
        }

    }//ADKPrintPreviewProgress

    /// <summary>
    /// 取得列印預覽影像結果
    /// </summary>
    public class ElravoPrintPreviewImage
    {
        /// <summary>
        /// 預覽影像的寬度大小，單位為Pixel，最大不會超過 3300
        /// </summary>
        public int WidthPixel { get; set; }
        /// <summary>
        /// 預覽影像的高度大小，單位為Pixel，最大不會超過 3300
        /// </summary>
        public int HeightPixel { get; set; }
        /// <summary>
        /// 預覽影像的檔案格式，只能為bmp,jpg,png
        /// </summary>
        public FileType PreviewFileType { get; set; }
        /// <summary>
        ///  預覽影像檔案，一次只會回傳一張檔案
        /// </summary>
        public String PreviewImage { get; set; }
        /// <summary>
        ///  預覽影像將頁面所排版的影像檔案
        /// </summary>
        public List<string> SourceImages { get; set; }
        /// <summary>
        /// 目前預覽影像的頁數
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 外觀正面旋轉角度
        /// </summary>
        public ElravoRotateDegree TopSideAngle { get; set; }
        /// <summary>
        /// 空的建構子
        /// </summary>
        public ElravoPrintPreviewImage()
        {

        }
    }
}
