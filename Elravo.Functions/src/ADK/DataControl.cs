using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;
using System.Collections.Generic;
namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Elravo Service structure for get data control Result
    /// </summary>
    public class ElravoDataControlServiceResult
    {
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public ElravoDataControlState State { get; set; }
        /// <summary>
        /// Details of  Event
        /// </summary>
        public String Detail { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ElravoDataControlServiceResult()
        {
        }
    }

    /// <summary>
    /// ADKDataControlStatus
    /// </summary>
    public class ADKDataControlStatus : ADKCommon.ADKFuncStatus
    {
        /// <summary>
        /// ADK DataControlStatus Base建構子
        /// </summary>
        /// <param name="State">執行OperationID的結果</param>
        /// <param name="ElravoErrorInfo">若發生錯誤，描述錯誤的內容; 反之則為null</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlStatus(BaseFuncState State, ElravoErrorInfo ElravoErrorInfo = null, String Detail = null) : base(State, ElravoErrorInfo, Detail)
        {

        }

        /// <summary>
        /// DataControl功能類別FucntionCode
        /// </summary>
        protected override FunctionCode FucntionCode
        {
            // The base constructor reads this to build the default error code, before this class's
            // constructor body runs, so it must stay a constant.
            get { return FunctionCode.DataControlBase; }
        }
    }  // ADKDataControlStatus

    /// <summary>
    ///  DataControl功能類別回傳結果
    /// </summary>
    public class ADKDataControlResult : ADKCommon.ADKFuncResult
    {
        /// <summary>
        /// DataControl功能基礎類別 建構子
        /// </summary>
        /// <param name="ADKFuncStatus">該功能操作狀態</param>
        /// <param name="State">執行該功能的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlResult(ADKDataControlStatus ADKFuncStatus, BaseFuncState State, String Detail = null) : base(State, Detail)
        {
            // Set after the base constructor has stored State and Detail. The status is kept as
            // given and may be null.
            this.ADKFuncStatus = ADKFuncStatus;
        }

        /// <summary>
        /// 功能操作狀態
        /// </summary>
        public ADKDataControlStatus ADKFuncStatus { get; set; }
    } //  ADKDataControlResult

    /// <summary>
    ///  ADK 取得受傳列表結果
    /// </summary>
    public class ADKDataControlGetReceivedFaxListResult : ADKDataControlResult
    {
        /// <summary>
        /// ADK 取得受傳列表結果建構子
        /// </summary>
        /// <param name="adkFuncStatus">該功能操作狀態</param>
        /// <param name="faxRxInfoList">受傳資訊陣列</param>
        /// <param name="State">執行取得受傳列表的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlGetReceivedFaxListResult(ADKDataControlStatus adkFuncStatus, List<ElravoFaxRxInfo> faxRxInfoList, BaseFuncState State, String Detail = null) : base(adkFuncStatus, State, Detail)
        {
            // The list is kept by reference, not copied.
            this.FaxRxInfoList = faxRxInfoList;
        }

        /// <summary>
        /// 受傳資訊陣列
        /// </summary>
        public List<ElravoFaxRxInfo> FaxRxInfoList { get; private set; }
    }

    /// <summary>
    /// ADK 取得傳真檔案結果
    /// </summary>
    public class ADKDataControlGetFaxImageResult : ADKDataControlResult
    {
        /// <summary>
        /// ADK 取得傳真檔案結果陣列
        /// </summary>
        /// <param name="adkFuncStatus">取得傳真檔案功能操作狀態</param>
        /// <param name="elravoDataControlReceivedFaxImageList">取得傳真檔案回傳結果陣列</param>
        /// <param name="State">執行取得傳真檔案的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlGetFaxImageResult
            (ADKDataControlStatus adkFuncStatus, List<ElravoDataControlReceivedFaxImage> elravoDataControlReceivedFaxImageList, BaseFuncState State, String Detail = null)
        : base(adkFuncStatus, State, Detail)
        {
            this.ElravoDataControlReceivedFaxImageList = elravoDataControlReceivedFaxImageList;
        }

        /// <summary>
        /// 受診的傳真影像回傳結果陣列
        /// </summary>
        public List<ElravoDataControlReceivedFaxImage> ElravoDataControlReceivedFaxImageList { get; private set; }

    } //ADKDataControlGetFaxImageResult

    /// <summary>
    /// ADK 取得傳真檔案結果 - 進行中的進度資訊
    /// </summary>
    public class ADKDataControlFaxImageProgress
    {
        /// <summary>
        /// 目前正在處理的頁數
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// 總頁數
        /// </summary>
        public int PageTotalNum { get; private set; }
        /// <summary>
        /// 進度 range:0-100
        /// </summary>
        public int Progress
        {
            get
            {
                // A zero page total reads as 0 progress instead of dividing by zero.
                if (PageTotalNum == 0)
                {
                    return 0;
                }
                else
                {
                    // Float division, then truncation toward zero: page 1 of 3 gives 33, page 2 of
                    // 3 gives 66 (not 67), page 3 of 3 gives 100. The value is not clamped, so it
                    // stays within 0-100 only while PageIndex lies between 0 and PageTotalNum.
                    return (int)((float)PageIndex / (float)PageTotalNum * 100.0F);
                }
            }
            // Writes are discarded; Progress is always derived from PageIndex and PageTotalNum.
            private set { }
        }

        /// <summary>
        /// 取得一筆傳真資訊
        /// </summary>
        public ElravoDataControlReceivedFaxImage ElravoDataControlReceivedFaxImage { get; private set; }

        /// <summary>
        /// 取得傳真檔案 - 進行中的進度資訊建構子
        /// </summary>
        /// <param name="PageIndex">目前正在處理的頁數</param>
        /// <param name="PageTotalNum">總頁數</param>
        public ADKDataControlFaxImageProgress(int PageIndex, int PageTotalNum, ElravoDataControlReceivedFaxImage elravoDataControlReceivedFaxImage)
        {
            // Progress is not passed in; it follows from these two values. The image is stored as
            // given and may be null.
            this.PageIndex = PageIndex;
            this.PageTotalNum = PageTotalNum;
            this.ElravoDataControlReceivedFaxImage = elravoDataControlReceivedFaxImage;
        }
    }//ADKDataControlFaxImageProgress

    /// <summary>
    /// 取得受診傳真影像回傳結果
    /// </summary>
    public class ElravoDataControlReceivedFaxImage
    {
        /// <summary>
        /// 轉存影像頁數
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 轉存影像路徑
        /// </summary>
        public String ImagePath { get; set; }
        /// <summary>
        /// 原始受傳影像物件
        /// </summary>
        public ElravoFaxRxInfo OriginalData { get; set; }
        /// <summary>
        /// 空的建構子
        /// </summary>
        public ElravoDataControlReceivedFaxImage() { }
    }

    /// <summary>
    /// 設定傳真閱讀狀態回傳結果
    /// </summary>
    public class ADKDataControlSetFaxReadStateResult : ADKDataControlResult
    {
        /// <summary>
        /// ADKDataControlSetFaxReadStateResult建構子
        /// </summary>
        /// <param name="adkFuncStatus">功能操作狀態</param>
        /// <param name="faxRxInfoList">已設定閱讀狀態的傳真資訊</param>
        /// <param name="State">設定閱讀狀態的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlSetFaxReadStateResult(ADKDataControlStatus adkFuncStatus, List<ElravoFaxRxInfo> faxRxInfoList, BaseFuncState State, String Detail = null)
        : base(adkFuncStatus, State, Detail)
        {
            // The list is kept by reference, not copied.
            this.FaxRxInfoList = faxRxInfoList;
        }
        /// <summary>
        /// 已設定閱讀狀態的傳真資訊
        /// </summary>
        public List<ElravoFaxRxInfo> FaxRxInfoList { get; private set; }
    }

    /// <summary>
    ///  取得個人電話簿陣列回傳結果
    /// </summary>
    public class ADKDataControlGetPersonalDialListResult : ADKDataControlResult
    {
        /// <summary>
        /// 取得個人電話簿陣列回傳結果建構子
        /// </summary>
        /// <param name="adkFuncStatus">功能操作狀態</param>
        /// <param name="personalDialList">個人電話簿陣列</param>
        /// <param name="State">執行個人電話簿類型傳回的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlGetPersonalDialListResult(ADKDataControlStatus adkFuncStatus, List<DataControlDial> personalDialList, BaseFuncState State, String Detail = null)
        : base(adkFuncStatus, State, Detail)
        {
            // The list is kept by reference, not copied; null stays null.
            this.PersonalDialList = personalDialList;
        }
        /// <summary>
        /// 個人電話簿陣列
        /// </summary>
        public List<DataControlDial> PersonalDialList { get; private set; }
    }

    /// <summary>
    ///  取得群組電話簿陣列回傳結果
    /// </summary>
    public class ADKDataControlGetGroupDialListResult : ADKDataControlResult
    {
        /// <summary>
        ///  取得群組電話簿陣列回傳結果建構子
        /// </summary>
        /// <param name="adkFuncStatus">功能操作狀態</param>
        /// <param name="groupDialList">群組電話簿陣列</param>
        /// <param name="State">執行群組電話簿類型傳回的結果</param>
        /// <param name="Detail">其他說明訊息</param>
        public ADKDataControlGetGroupDialListResult(ADKDataControlStatus adkFuncStatus, List<DataControlGroupDial> groupDialList, BaseFuncState State, String Detail = null)
        : base(adkFuncStatus, State, Detail)
        {
            // The list is kept by reference, not copied; null stays null.
            this.GroupDialList = groupDialList;
        }

        /// <summary>
        /// 群組電話簿陣列
        /// </summary>
        public List<DataControlGroupDial> GroupDialList { get; private set; }
    }

    /// <summary>
    /// 受傳資訊
    /// </summary>
    public class ElravoFaxRxInfo
    {
        /// <summary>
        /// 裝置原始物件
        /// </summary>
        public object OrignalData { get; private set; }
        /// <summary>
        /// 資料編號
        /// </summary>
        public String ID { get; private set; }
        /// <summary>
        /// 發信來源號碼
        /// </summary>
        public String CallerNumber { get; private set; }
        /// <summary>
        /// 	最後更新時間
        /// </summary>
        public DateTime UpdatedTime { get; private set; }
        /// <summary>
        /// 傳真頁數
        /// </summary>
        public int TotalPageCounts { get; private set; }
        /// <summary>
        /// 是否已讀? (Done or not?)
        /// </summary>
        public DataControlFaxIsRead IsRead { get; private set; }

        /// <summary>
        /// Every field gets a value: a fresh GUID as ID, a fixed caller number, the current local
        /// time, one page and the read state, with no device object.
        /// </summary>
        public ElravoFaxRxInfo()
        {
            OrignalData = null;
            // Each call produces a new GUID, so default-built entries differ by ID.
            ID = Guid.NewGuid().ToString();
            CallerNumber = "000-000-0000";
            UpdatedTime = System.DateTime.Now;
            TotalPageCounts = 1;
            IsRead = DataControlFaxIsRead.READ;
        }
        /// <summary>
        /// 建構子
        /// </summary>
        public ElravoFaxRxInfo(Object orignalData, String ID, String CallerNumber, DateTime UpdatedTime, int TotalPageCounts, DataControlFaxIsRead IsRead)
        {
            // Values are taken as given without checks; ID, CallerNumber and the device object may
            // be null.
            this.OrignalData = orignalData;
            this.ID = ID;
            this.CallerNumber = CallerNumber;
            this.UpdatedTime = UpdatedTime;
            this.TotalPageCounts = TotalPageCounts;
            this.IsRead = IsRead;
        }

        public override String ToString()
        {
            System.Text.StringBuilder Value = new System.Text.StringBuilder();
            // A null device object prints as nothing after the label instead of throwing.
            Value.AppendLine("OrignalData: " + OrignalData?.ToString());
            Value.AppendLine("ID: " + ID);
            Value.AppendLine("CallerNumber: " + CallerNumber);
            // Only the date part of UpdatedTime is printed; the time of day is dropped.
            Value.AppendLine("UpdatedTime " + UpdatedTime.Date.ToString());
            Value.AppendLine("TotalPageCounts " + TotalPageCounts.ToString());
            Value.AppendLine("IsRead " + IsRead.ToString());
            return Value.ToString();
        }
    }
}
