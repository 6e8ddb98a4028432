/*
 * Converts a bundle of kit job events into the application's SerioEvent, translating each of its
 * six sub-events with its own private method. A null sub-event stays null in the result, so
 * callers tell which events occurred by checking which properties are set. Job-done and
 * sub-command events carry an error code that is mapped through a static lookup table, falling
 * back to VALUE_NONE. Status-changed events derive a JobStatus from the numeric status and reason
 * pair. Received, page-printed and page-scanned events are rebuilt as empty objects that only mark
 * that the event happened.
 */
using Norvirex.AppDevKit.Discovery;
using Norvirex.DataControl;
using Elravo.Functions.ADK;
using System.Collections.Generic;
using System.Linq;
using static Norvirex.DataControl.BrJobStatusChangedEvent;
using static Norvirex.DataControl.BrStatuses;

namespace Elravo.ADK.Connector
{
	/// <summary>
	/// ADK SerioEvent ⇒ Elravo SerioEvent
	/// </summary>
	public class ADKSerioEventToElravoSerioEvent
	{
		/// <summary>
		/// Captured at construction without a null check and read on every GetElravoSerioEvent
		/// call. Each call builds a new SerioEvent, and a null bundle throws there.
		/// </summary>
		private BrSerioEvent adkSerioEvent = null;

		/// <summary>
		/// Initializes a new instance of the ADKSerioEventToElravoSerioEvent class.
		/// </summary>
		/// <param name="adkSerioEvent">SerioEvent object(ADK)</param>
		public ADKSerioEventToElravoSerioEvent(BrSerioEvent adkSerioEvent)
		{
			this.adkSerioEvent = adkSerioEvent;
		}

		/// <summary>
		/// Get Elravo SerioEvent
		/// </summary>
		/// <returns>SerioEvent object(Elravo)</returns>
		public SerioEvent GetElravoSerioEvent()
		{
			SerioEvent elravoSerioEvent = new SerioEvent();

			// The six conversions are independent of one another, so a bundle holding several
			// sub-events yields all of them converted.
			elravoSerioEvent.JobDoneEvent = GetJobDoneEvent(adkSerioEvent.jobDoneEvent);
			elravoSerioEvent.JobReceivedEvent = GetJobReceivedEvent(adkSerioEvent.jobReceivedEvent);
			elravoSerioEvent.JobOnePagePrintedEvent = GetJobOnePagePrintedEvent(adkSerioEvent.jobOnePagePrintedEvent);
			elravoSerioEvent.JobOnePageScannedEvent = GetJobOnePageScannedEvent(adkSerioEvent.jobOnePageScannedEvent);
			elravoSerioEvent.JobStatusChangedEvent = GetJobStatusChangedEvent(adkSerioEvent.jobStatusChangedEvent);
			elravoSerioEvent.SubCommandResultEvent = GetSubCommandResultEvent(adkSerioEvent.subCommandResultEvent);

			return elravoSerioEvent;
		}

		// Make the table from ADK error info to Elravo error info.
		private static readonly Dictionary<BrErrorInfo, SerioErrorInfo> errorConvertTable
			= new Dictionary<BrErrorInfo, SerioErrorInfo>()
		{
			{ BrErrorInfo.VALUE_NONE, SerioErrorInfo.VALUE_NONE },
			{ BrErrorInfo.VALUE_USER_CANCELED, SerioErrorInfo.VALUE_USER_CANCELED },
			{ BrErrorInfo.VALUE_SERIO_SERVERUSER_CANCELED, SerioErrorInfo.VALUE_SERIO_SERVERUSER_CANCELED },
			{ BrErrorInfo.VALUE_NO_PAPER, SerioErrorInfo.VALUE_NO_PAPER },
			{ BrErrorInfo.VALUE_PAPER_WRONG, SerioErrorInfo.VALUE_PAPER_WRONG },
			{ BrErrorInfo.VALUE_COMM_ERROR, SerioErrorInfo.VALUE_COMM_ERROR },
			{ BrErrorInfo.VALUE_NO_MEMORY, SerioErrorInfo.VALUE_NO_MEMORY },
			{ BrErrorInfo.VALUE_TONER_EMPTY, SerioErrorInfo.VALUE_TONER_EMPTY },
			{ BrErrorInfo.VALUE_STORAGE_NOT_EXIST, SerioErrorInfo.VALUE_STORAGE_NOT_EXIST },
			{ BrErrorInfo.VALUE_STORAGE_FULL, SerioErrorInfo.VALUE_STORAGE_FULL },
			{ BrErrorInfo.VALUE_PERMISSON_DENINED, SerioErrorInfo.VALUE_PERMISSON_DENINED },
			{ BrErrorInfo.VALUE_DOCUMENT_ACCESS_ERROR, SerioErrorInfo.VALUE_DOCUMENT_ACCESS_ERROR },
			{ BrErrorInfo.VALUE_DOCUMENT_FORMAT_ERROR, SerioErrorInfo.VALUE_DOCUMENT_FORMAT_ERROR },
			{ BrErrorInfo.VALUE_DOCUMENT_UNSUPPORT_FORMAT, SerioErrorInfo.VALUE_DOCUMENT_UNSUPPORT_FORMAT },
			{ BrErrorInfo.VALUE_DOCUMENT_PROTECTED, SerioErrorInfo.VALUE_DOCUMENT_PROTECTED },
			{ BrErrorInfo.VALUE_DOCUMENT_NO_CONTENT, SerioErrorInfo.VALUE_DOCUMENT_NO_CONTENT },
			{ BrErrorInfo.VALUE_DOCUMENT_PASSWORD_ERROR, SerioErrorInfo.VALUE_DOCUMENT_PASSWORD_ERROR },
			{ BrErrorInfo.VALUE_DOCUMENT_ACCESS_DENIED, SerioErrorInfo.VALUE_DOCUMENT_ACCESS_DENIED },
			{ BrErrorInfo.VALUE_SERVER_ERROR, SerioErrorInfo.VALUE_SERVER_ERROR },
			{ BrErrorInfo.VALUE_OFFLINE, SerioErrorInfo.VALUE_OFFLINE },
			{ BrErrorInfo.VALUE_TIMEOUT, SerioErrorInfo.VALUE_TIMEOUT },
			{ BrErrorInfo.VALUE_UNKNOWN_ERROR, SerioErrorInfo.VALUE_UNKNOWN_ERROR }
		};

		/// <summary>
		/// Get Elravo JobDoneEvent
		/// </summary>
		/// <param name="adkJobDoneEvent">JobDoneEvent Pbject(ADK)</param>
		/// <returns>JobDoneEvent object(Elravo)</returns>
		private JobDoneEvent GetJobDoneEvent(BrJobDoneEvent adkJobDoneEvent)
		{
			if (adkJobDoneEvent == null)
			{
				return null;
			}
			JobDoneEvent elravoJobDoneEvent = new JobDoneEvent();
			elravoJobDoneEvent.ErrorDetail = adkJobDoneEvent?.errorDetail;
			elravoJobDoneEvent.ExecutableErr = adkJobDoneEvent.executableErr;
			elravoJobDoneEvent.JobName = adkJobDoneEvent?.jobName;
			elravoJobDoneEvent.ServerErrorMsg = adkJobDoneEvent?.serverErrorMsg;
			elravoJobDoneEvent.UserId = adkJobDoneEvent?.userId;
			elravoJobDoneEvent.TimeStamp = adkJobDoneEvent?.timestamp;
			// The total and colour page counts are carried over unchanged.
			elravoJobDoneEvent.NumPages = adkJobDoneEvent.numPages;
			elravoJobDoneEvent.NumColorPages = adkJobDoneEvent.numColorPages;
			// The raw errorInfo is first passed through BrSerioErrorInfo.valueOf, and the result
			// is mapped by GetErrorInfo, so a value absent from the table becomes VALUE_NONE.
			elravoJobDoneEvent.SerioErrorInfo = GetErrorInfo(BrSerioErrorInfo.valueOf(adkJobDoneEvent.errorInfo));
			return elravoJobDoneEvent;
		}

		/// <summary>
		/// Get Elravo JobReceivedEvent
		/// </summary>
		/// <param name="adkJobReceivedEvent">JobReceivedEvent object(ADK)</param>
		/// <returns>JobReceivedEvent object(Elravo)</returns>
		private JobReceivedEvent GetJobReceivedEvent(BrJobReceivedEvent adkJobReceivedEvent)
		{
			if (adkJobReceivedEvent == null)
			{
				return null;
			}

			// None of the kit event's contents are copied; the empty object only marks that a job
			// was received.
			JobReceivedEvent elravoJobReceivedEvent = new JobReceivedEvent();

			return elravoJobReceivedEvent;
		}

		/// <summary>
		/// Get Elravo JobOnePagePrintedEvent
		/// </summary>
		/// <param name="adkJobOnePagePrintedEvent">adkJobOnePagePrintedEvent object</param>
		/// <returns>JobOnePagePrintedEvent object(Elravo)</returns>
		private JobOnePagePrintedEvent GetJobOnePagePrintedEvent(BrJobOnePagePrintedEvent adkJobOnePagePrintedEvent)
		{
			if (adkJobOnePagePrintedEvent == null)
			{
				return null;
			}

			// As with the received event, only the event's presence is carried over.
			JobOnePagePrintedEvent elravoJobOnePagePrintedEvent = new JobOnePagePrintedEvent();

			return elravoJobOnePagePrintedEvent;
		}

		/// <summary>
		/// Get Elravo JobOnePageScannedEvent
		/// </summary>
		/// <param name="adkJobOnePageScannedEvent">JobOnePageScannedEvent object(ADK)</param>
		/// <returns>JobOnePageScannedEvent object(Elravo)</returns>
		private JobOnePageScannedEvent GetJobOnePageScannedEvent(BrJobOnePageScannedEvent adkJobOnePageScannedEvent)
		{
			if (adkJobOnePageScannedEvent == null)
			{
				return null;
			}

			// As with the received event, only the event's presence is carried over.
			JobOnePageScannedEvent elravoJobOnePageScannedEvent = new JobOnePageScannedEvent();

			return elravoJobOnePageScannedEvent;
		}

		/// <summary>
		/// Get Elravo JobStatusChangedEvent
		/// </summary>
		/// <param name="adkJobStatusChangedEvent">JobStatusChangedEvent object(ADK)</param>
		/// <returns>JobStatusChangedEvent object(Elravo)</returns>
		private JobStatusChangedEvent GetJobStatusChangedEvent(BrJobStatusChangedEvent adkJobStatusChangedEvent)
		{
			if (adkJobStatusChangedEvent == null)
			{
				return null;
			}

			JobStatusChangedEvent elravoJobStatusChangedEvent = new JobStatusChangedEvent();

			elravoJobStatusChangedEvent.Desctiption = adkJobStatusChangedEvent?.description;
			elravoJobStatusChangedEvent.OperationId = adkJobStatusChangedEvent.operationId;
			elravoJobStatusChangedEvent.Reason = adkJobStatusChangedEvent.reason;
			elravoJobStatusChangedEvent.ReasonDetail = adkJobStatusChangedEvent.reasonDetail;
			// The kit status, with its item list, is converted into a new object graph; a null
			// status stays null.
			elravoJobStatusChangedEvent.Status = GetStatus(adkJobStatusChangedEvent?.Statuss);
			// The raw numeric status is kept in StatusNum next to the derived JobStatus, so
			// callers can still read codes that end up as Unkown.
			elravoJobStatusChangedEvent.StatusNum = adkJobStatusChangedEvent.status;
			// JobStatus is chosen from the status and reason pair. Status 1 gives Start whatever
			// the reason. Status 2 with reason 1 gives WaitingResource, and with reason 2 gives
			// SuspendByServerUser. Status 3 with reason 1 gives RestartAllocResource, and with
			// reason 2 gives RestartByServerUser. Any other pair, for example status 2 with reason
			// 3, or status 4, gives Unkown.
			if ((adkJobStatusChangedEvent.status == 1))
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.Start;
			}
			else if ((adkJobStatusChangedEvent.status == 2) && (adkJobStatusChangedEvent.reason == 1))
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.WaitingResource;
			}
			else if ((adkJobStatusChangedEvent.status == 2) && (adkJobStatusChangedEvent.reason == 2))
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.SuspendByServerUser;
			}
			else if ((adkJobStatusChangedEvent.status == 3) && (adkJobStatusChangedEvent.reason == 1))
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.RestartAllocResource;
			}
			else if ((adkJobStatusChangedEvent.status == 3) && (adkJobStatusChangedEvent.reason == 2))
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.RestartByServerUser;
			}
			else
			{
				elravoJobStatusChangedEvent.JobStatus = JobStatus.Unkown;
			}
			// GetUserOptionIndex never returns null, so UserOptionIndex is always set even when
			// the kit sends no index.
			elravoJobStatusChangedEvent.UserOptionIndex = GetUserOptionIndex(adkJobStatusChangedEvent?.userOptionIndex);
			return elravoJobStatusChangedEvent;
		}

		/// <summary>
		/// Get Elravo Status
		/// </summary>
		/// <param name="adkStatus">Status object(ADK)</param>
		/// <returns>Status object(Elravo)</returns>
		private Status GetStatus(BrStatus adkStatus)
		{
			if (adkStatus == null)
			{
				return null;
			}
			Status elravoStatus = new Status();
			elravoStatus.Priority = adkStatus?.priority;
			// Priority is copied as it is, and the item list is converted element by element.
			elravoStatus.StsItemList = GetStsItemList(adkStatus?.stsItemList);
			return elravoStatus;
		}

		/// <summary>
		/// Get Elravo StsItemList
		/// </summary>
		/// <param name="adkStsItemList">StsItemList object(ADK)</param>
		/// <returns>StsItemList object(Elravo)</returns>
		private List<StsItem> GetStsItemList(List<BrStsItem> adkStsItemList)
		{
			if (adkStsItemList == null)
			{
				return null;
			}
			// Keeps the list's order and count; a null entry in the kit list becomes a null entry
			// here.
			return adkStsItemList.Select((BrStsItem e) => GetStsItem(e)).ToList();
		}

		/// <summary>
		/// Get Elravo StsItem
		/// </summary>
		/// <param name="adkStsItem">StsItem object(ADK)</param>
		/// <returns>StsItem object(Elravo)</returns>
		private StsItem GetStsItem(BrStsItem adkStsItem)
		{
			if (adkStsItem == null)
			{
				return null;
			}
			// Name and value are copied as they are into a new item.
			StsItem elravoStsItem = new StsItem();
			elravoStsItem.Name = adkStsItem?.name;
			elravoStsItem.Value = adkStsItem.value;
			return elravoStsItem;
		}

		/// <summary>
		/// Get Elravo UserOptionIndex
		/// </summary>
		/// <param name="adkUserOptionIndex">UserOptionIndex object(ADK)</param>
		/// <returns>UserOptionIndex object(Elravo)</returns>
		private UserOptionIndex GetUserOptionIndex(BrUserOptionIndex adkUserOptionIndex)
		{
			// Created before the null check, so a missing kit index still yields an empty object
			// whose OptionList keeps its default.
			UserOptionIndex elravoUserOptionIndex = new UserOptionIndex();

			if (adkUserOptionIndex == null)
			{
				return elravoUserOptionIndex;
			}

			// Each integer option is cast to SerioUserOption with Enum.ToObject, which does not
			// reject numbers outside the enum's defined members, so such numbers pass through as
			// undefined enum values.
			elravoUserOptionIndex.OptionList = adkUserOptionIndex?.optionList
				.Select(e => (SerioUserOption)System.Enum.ToObject(typeof(SerioUserOption), e))
				.ToList();
			return elravoUserOptionIndex;
		}

		/// <summary>
		/// Get Elravo SubCommandResultEvent
		/// </summary>
		/// <param name="adkSubCommandResultEvent">SubCommandResultEvent object(ADK)</param>
		/// <returns>SubCommandResultEvent object(Elravo)</returns>
		private SubCommandResultEvent GetSubCommandResultEvent(BrSubCommandResultEvent adkSubCommandResultEvent)
		{
			if (adkSubCommandResultEvent == null)
			{
				return null;
			}

			SubCommandResultEvent elravoSubCommandResultEvent = new SubCommandResultEvent();
			// getErrorInfo already yields a BrErrorInfo, so it goes straight to the table lookup
			// without a valueOf step.
			elravoSubCommandResultEvent.SerioErrorInfo = GetErrorInfo(adkSubCommandResultEvent.getErrorInfo());
			return elravoSubCommandResultEvent;
		}

		/// <summary>
		/// Get Elravo SerioErrorInfo from ADK ErrorInfo
		/// </summary>
		/// <param name="adkErrorInfo">ErrorInfo object(ADK)</param>
		/// <returns>SerioErrorInfo object(Elravo)</returns>
		private SerioErrorInfo GetErrorInfo(BrErrorInfo adkErrorInfo)
		{
			SerioErrorInfo value;
			// Each listed kit member maps to the member of the same name. TryGetValue avoids the
			// KeyNotFoundException that the indexer would throw for a missing key.
			if (errorConvertTable.TryGetValue(adkErrorInfo, out value))
			{
				return value;
			}
			return SerioErrorInfo.VALUE_NONE;   // 未定義のものが来たら 0：VALUE_NONE
		}
	}
}
