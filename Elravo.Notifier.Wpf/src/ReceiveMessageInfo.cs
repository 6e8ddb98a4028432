/*
 * Parses one backslash-separated status message into a job name, queue name, time and result code.
 * Each message gets a locally generated GUID as its job ID. A result code of 0 or 1 marks the
 * message as valid; the default of -1 covers a missing or unparsable MsgID. Titles are looked up
 * through IDisplayStringService, resolved from the MvvmCross container on each call.
 */
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf
{
    internal class ReceiveMessageInfo
    {
        /// <summary>
        /// PrintIllegal is the initial value, held until a MsgID is parsed.
        /// </summary>
        private const int PrintIllegal = -1;
        private const int PrintEnd = 0;
        private const int PrintCancel = 1;

        private string _jobName = "";
        private string _printerQueName = "";
        private string _txTime = "";
        private int _messageId = PrintIllegal;
        private string _jobID = "";

        // Receiving message structure
        // UDP\PrnQueName:<print queue name>\JobName:<job name>\JobTime:<yymmddhhmm>\MsgID:<print result>
        // print queue name: If port monitor's advanced setting "Status Message Suffix" is not set. add above message "IP:<IP adress or host name>/USB:<USB>". 
        // job name: omittable
        // print result: Completion=0, Canceled=1

        public ReceiveMessageInfo(string rcvMsg)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Message, $"UDP receiving message [{rcvMsg}]", LogOutput.TypeDebug);

            AnalyzeMessage(rcvMsg);

            // The ID comes from Guid.NewGuid, not from the message, so two identical messages get
            // different IDs.
            _jobID = Guid.NewGuid().ToString();
        }

        private void AnalyzeMessage(string rcvMsg)
        {
            try
            {
                // Example: "UDP\PrnQueName:Q1\MsgID:1" splits into three parts. "UDP" is logged as
                // an incorrect param, "PrnQueName:Q1" gives "Q1", and "MsgID:1" gives a cancelled
                // job. Keys match case-sensitively, and a repeated key overwrites the earlier
                // value.
                string[] parts = rcvMsg.Split('\\');
                foreach (string part in parts)
                {
                    if (part.StartsWith("JobName:", StringComparison.Ordinal))
                    {
                        // Substring keeps everything after the key, so colons inside a value
                        // survive. A backslash inside a value would split it.
                        _jobName = part.Substring("JobName:".Length);
                    }
                    else if (part.StartsWith("PrnQueName:", StringComparison.Ordinal))
                    {
                        _printerQueName = part.Substring("PrnQueName:".Length);
                    }
                    else if (part.StartsWith("JobTime:", StringComparison.Ordinal))
                    {
                        _txTime = part.Substring("JobTime:".Length);
                    }
                    else if (part.StartsWith("MsgID:", StringComparison.Ordinal))
                    {
                        string strMessage = part.Substring("MsgID:".Length);
                        // A non-numeric value throws here and ends the loop. Fields already parsed
                        // keep their values and later parts are skipped.
                        _messageId = int.Parse(strMessage);
                    }
                    else
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.Message, $"Incorrect param [{part}]", LogOutput.TypeDebug);
                    }
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in AnalyzeMessage.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
            }
        }

        public string GetNoticeTitle()
        {
            try
            {
                string title = "";
                var displayStringService = Mvx.Resolve<IDisplayStringService>();
                // Any code other than 0 or 1 gives an empty title. A failing lookup also gives an
                // empty title.
                switch (_messageId)
                {
                    case PrintEnd:
                        title = displayStringService.GetString("PRT_JOB_COMPLETED_TITLE");
                        break;
                    case PrintCancel:
                        title = displayStringService.GetString("PRT_JOB_CANCELLED_ERROR_TITLE");
                        break;
                    default:
                        break;
                }

                return title;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in GetNoticeTitle.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                return string.Empty;
            }
        }

        public string GetPrinterQueName()
        {
            return _printerQueName;
        }

        public string GetJobName()
        {
            return _jobName;
        }

        /// <summary>
        /// ReceiveMessageSync checks this before reading the other values.
        /// </summary>
        public bool IsCorrectReceiveData()
        {
            try
            {
                switch (_messageId)
                {
                    case PrintEnd:
                    case PrintCancel:
                        return true;

                    default:
                        LogOutput.LogWriteAsync(LogOutput.Event.Message, $"Incorrect MessageID [{_messageId}]", LogOutput.TypeDebug);
                        return false;
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in IsCorrectReceiveData.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                return false;
            }
        }

        public bool IsCompletedPrint()
        {
            return (_messageId == PrintEnd) ? true : false;
        }

        public string GetJobID()
        {
            return _jobID;
        }
    }
}
