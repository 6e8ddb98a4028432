// Norvirex.DataControl: the job events a device reports during a Serio job, as they travel in the event XML.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// One event of a job; only the sub-event that happened is set.
    /// </summary>
    [XmlRoot("SerioEvent")]
    public class BrSerioEvent
    {
        public BrJobReceivedEvent jobReceivedEvent;
        public BrJobStatusChangedEvent jobStatusChangedEvent;
        public BrJobOnePageScannedEvent jobOnePageScannedEvent;
        public BrJobOnePagePrintedEvent jobOnePagePrintedEvent;
        public BrSubCommandResultEvent subCommandResultEvent;
        public BrJobDoneEvent jobDoneEvent;
    }

    public class BrErrorInfoEvent
    {
        /// <summary>
        /// The device's error number; BrSerioErrorInfo.valueOf reads it.
        /// </summary>
        public int errorInfo;

        public BrErrorInfo getErrorInfo() { return BrSerioErrorInfo.valueOf(errorInfo); }
    }

    public class BrJobReceivedEvent
    {
        public int jobId;
    }

    public class BrJobOnePageScannedEvent
    {
        public int pageNumber;
    }

    public class BrJobOnePagePrintedEvent
    {
        public int pageNumber;
    }

    public class BrSubCommandResultEvent : BrErrorInfoEvent
    {
    }

    public class BrJobDoneEvent : BrErrorInfoEvent
    {
        public string errorDetail;
        public bool executableErr;
        public string jobName;
        public string serverErrorMsg;
        public string userId;
        public string timestamp;
        public int numPages;
        public int numColorPages;
    }

    /// <summary>
    /// status: 1 running, 2 completed, 3 aborted; reason: 1 error, 2 normal.
    /// </summary>
    public class BrJobStatusChangedEvent
    {
        public int status;
        public int reason;
        public int reasonDetail;
        public string description;
        public int operationId;
        public BrStatuses.BrStatus Statuss;
        public BrUserOptionIndex userOptionIndex;

        /// <summary>
        /// The choices the device offers for the operation (BrUserOption numbers).
        /// </summary>
        public class BrUserOptionIndex
        {
            public List<int> optionList;
        }
    }

    public class BrStatuses
    {
        public class BrStatus
        {
            public string priority;
            public List<BrStsItem> stsItemList;
        }

        public class BrStsItem
        {
            public string name;
            public int value;
        }
    }

    public static class BrSerioErrorInfo
    {
        /// <summary>
        /// A number the device sends that has no member maps to ERR_INFO_NONE.
        /// </summary>
        public static BrErrorInfo valueOf(int errorInfo)
        {
            return Enum.IsDefined(typeof(BrErrorInfo), errorInfo) ? (BrErrorInfo)errorInfo : BrErrorInfo.ERR_INFO_NONE;
        }
    }

    /// <summary>
    /// The answers to a device question during a job (see BrIoContinue).
    /// </summary>
    public enum BrUserOption
    {
        Yes = 1,
        No = 2,
        Continue = 3,
    }

    public interface IBrSerioEventListenerEx
    {
        void onSerioEvent(BrSerioEvent e);
    }

    public interface IBrSerioEventListener
    {
        void onSerioEvent(BrSerioEventException e);
    }
}
