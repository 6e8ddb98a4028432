/*
 * Converts one SerioEvent from the kit into the application's SerioEvent. Each of its six
 * sub-events goes through its own converter, and a sub-event that is absent on the source stays
 * null on the result. Job done and sub-command result events translate their error code through a
 * static lookup table, and any code that is not in the table becomes ERR_INFO_NONE. Job status
 * changed events keep the raw status number and also derive a normalized JobStatus from the status
 * and reason pair. The source event is stored at construction and read only when
 * GetElravoSerioEvent runs.
 */
namespace Elravo.ADK.Connector
{
	using System;
	using System.Collections.Generic;
	using Norvirex.DataControl;
	using Elravo.Functions.ADK;
	using System.Linq;
	using ElravoSerioEvent = Functions.ADK.SerioEvent;
	using AdkStatuses = Norvirex.DataControl.BrStatuses;
	using AdkSerioEvent = Norvirex.DataControl.BrSerioEvent;

	/// <summary>
	/// ADKのSerioEventをRodemのSerioEventにConvertするクラス
	/// </summary>
	public class ADKSerioEventToElravoSerioEvent
	{
		// ADKのBrErrorInfoからRodemのSerioErrorInfoへの変換テーブル
		private static readonly Dictionary<BrErrorInfo, SerioErrorInfo> errorConvertTable =
			new Dictionary<BrErrorInfo, SerioErrorInfo>()
			{
				{ BrErrorInfo.ERR_INFO_NONE, SerioErrorInfo.ERR_INFO_NONE },
				{ BrErrorInfo.ERR_INFO_PAPER_JAM, SerioErrorInfo.ERR_INFO_PAPER_JAM },
				{ BrErrorInfo.ERR_INFO_NO_PAPER, SerioErrorInfo.ERR_INFO_NO_PAPER },
				{ BrErrorInfo.ERR_INFO_NO_PEPER, SerioErrorInfo.ERR_INFO_NO_PEPER },
				{ BrErrorInfo.ERR_NFO_TONER_EMPTY, SerioErrorInfo.ERR_INFO_TONER_EMPTY },
				{ BrErrorInfo.ERR_INFO_PAPER_JAM_LOCATION, SerioErrorInfo.ERR_INFO_PAPER_JAM_LOCATION },
				{ BrErrorInfo.ERR_INFO_OPEN_COVER, SerioErrorInfo.ERR_INFO_OPEN_COVER },
				{ BrErrorInfo.ERR_INFO_INPUT_TRAY_UNIT_OFF, SerioErrorInfo.ERR_INFO_INPUT_TRAY_UNIT_OFF },
				{ BrErrorInfo.ERR_INFO_OPERATION_MODE_OFF, SerioErrorInfo.ERR_INFO_OPERATION_MODE_OFF },
				{ BrErrorInfo.ERR_INFO_STAPLE_AT_UNIT_ERR, SerioErrorInfo.ERR_INFO_STAPLE_AT_UNIT_ERR },
				{ BrErrorInfo.ERR_INFO_OUT_OF_TONER, SerioErrorInfo.ERR_INFO_OUT_OF_TONER },
				{ BrErrorInfo.ERR_INFO_TONER_INSTALLED, SerioErrorInfo.ERR_INFO_TONER_INSTALLED },
				{ BrErrorInfo.ERR_INFO_PAPER_DETECT_LONG, SerioErrorInfo.ERR_INFO_PAPER_DETECT_LONG },
				{ BrErrorInfo.ERR_INFO_SAS_JAM, SerioErrorInfo.ERR_INFO_SAS_JAM },
				{ BrErrorInfo.ERR_INFO_SAS_OPEN_COVER, SerioErrorInfo.ERR_INFO_SAS_OPEN_COVER },
				{ BrErrorInfo.ERR_INFO_SAS_PAPER_LARGE, SerioErrorInfo.ERR_INFO_SAS_PAPER_LARGE },
				{ BrErrorInfo.ERR_INFO_PAPER_EJECT, SerioErrorInfo.ERR_INFO_PAPER_EJECT },
				{ BrErrorInfo.ERR_INFO_PARTIAL_COMPLETION, SerioErrorInfo.ERR_INFO_PARTIAL_COMPLETION },
				{ BrErrorInfo.ERR_INFO_NO_FUNCTION, SerioErrorInfo.ERR_INFO_NO_FUNCTION },
				{ BrErrorInfo.ERR_INFO_STAPLE_JAM, SerioErrorInfo.ERR_INFO_STAPLE_JAM },
				{ BrErrorInfo.ERR_INFO_PUNCH_SCRAP_FULL, SerioErrorInfo.ERR_INFO_PUNCH_SCRAP_FULL },
				{ BrErrorInfo.ERR_INFO_SASOJ_LOCATION, SerioErrorInfo.ERR_INFO_SASOJ_LOCATION }
			};

		private AdkSerioEvent adkSerioEvent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="adkSerioEvent">ADK(SerioEngine)のSerioEvent</param>
		public ADKSerioEventToElravoSerioEvent(AdkSerioEvent adkSerioEvent)
		{
			// The event is stored without a check. A null here only fails when GetElravoSerioEvent
			// reads its sub-events.
			this.adkSerioEvent = adkSerioEvent;
		}

		/// <summary>
		/// SerioEventを取得する
		/// </summary>
		/// <returns>SerioEvent</returns>
		public ElravoSerioEvent GetElravoSerioEvent()
		{
			// All six properties are always assigned, so the result says which sub-events were
			// present by which ones are non-null.
			return new ElravoSerioEvent
			{
				JobDoneEvent = GetJobDoneEvent(adkSerioEvent.jobDoneEvent),
				JobReceivedEvent = GetJobReceivedEvent(adkSerioEvent.jobReceivedEvent),
				JobOnePagePrintedEvent = GetJobOnePagePrintedEvent(adkSerioEvent.jobOnePagePrintedEvent),
				JobOnePageScannedEvent = GetJobOnePageScannedEvent(adkSerioEvent.jobOnePageScannedEvent),
				JobStatusChangedEvent = GetJobStatusChangedEvent(adkSerioEvent.jobStatusChangedEvent),
				SubCommandResultEvent = GetSubCommandResultEvent(adkSerioEvent.subCommandResultEvent)
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のJobReceivedEventからRodemのJobReceivedEventを取得する
		/// </summary>
		/// <param name="adkJobReceivedEvent">ADK(SerioEngine)のJobReceivedEvent</param>
		/// <returns>JobReceivedEvent</returns>
		private JobReceivedEvent GetJobReceivedEvent(BrJobReceivedEvent adkJobReceivedEvent)
		{
			if (adkJobReceivedEvent == null)
			{
				return null;
			}

			// Only the presence of the event is passed on. The object is created empty, and no
			// fields are copied.
			return new JobReceivedEvent
			{
				// 現在ADKでは使用していない
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のJobDoneEventからRodemのJobDoneEventを取得する
		/// </summary>
		/// <param name="adkJobDoneEvent">ADK(SerioEngine)のJobDoneEvent</param>
		/// <returns>JobDoneEvent</returns>
		private JobDoneEvent GetJobDoneEvent(BrJobDoneEvent adkJobDoneEvent)
		{
			if (adkJobDoneEvent == null)
			{
				return null;
			}

			// Reference fields are read with null-conditional access, while numbers are copied
			// directly. After construction, the error info is set through the ErrorInfoEvent base:
			// the raw errorInfo is first turned into a BrErrorInfo by BrSerioErrorInfo.valueOf and
			// then translated by GetErrorInfo.
			JobDoneEvent jobDoneEvent = new JobDoneEvent
			{
				ErrorDetail = adkJobDoneEvent?.errorDetail,
				ExecutableErr = adkJobDoneEvent.executableErr,
				JobName = adkJobDoneEvent?.jobName,
				ServerErrorMsg = adkJobDoneEvent?.serverErrorMsg,
				UserId = adkJobDoneEvent?.userId,
				TimeStamp = adkJobDoneEvent?.timestamp,
				NumPages = adkJobDoneEvent.numPages,
				NumColorPages = adkJobDoneEvent.numColorPages
			};

			// ErrorInfoは、基底クラスで定義されたSerioErrorInfoを使用する
			((ErrorInfoEvent)jobDoneEvent).SerioErrorInfo = this.GetErrorInfo(BrSerioErrorInfo.valueOf(((BrErrorInfoEvent)adkJobDoneEvent).errorInfo));

			return jobDoneEvent;
		}

		/// <summary>
		/// ADK(SerioEngine)のJobOnePagePrintedEventからRodemのJobOnePagePrintedEventを取得する
		/// </summary>
		/// <param name="adkJobOnePagePrintedEvent">ADK(SerioEngine)のJobOnePagePrintedEvent</param>
		/// <returns>JobOnePagePrintedEvent</returns>
		private JobOnePagePrintedEvent GetJobOnePagePrintedEvent(BrJobOnePagePrintedEvent adkJobOnePagePrintedEvent)
		{
			if (adkJobOnePagePrintedEvent == null)
			{
				return null;
			}

			// Like the received event, this one is passed on empty, only to show that the event
			// occurred.
			return new JobOnePagePrintedEvent
			{
				// 現在ADKでは使用していない
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のJobOnePageScannedEventからRodemのJobOnePageScannedEventを取得する
		/// </summary>
		/// <param name="adkJobOnePageScannedEvent">ADK(SerioEngine)のJobOnePageScannedEvent</param>
		/// <returns>JobOnePageScannedEvent</returns>
		private JobOnePageScannedEvent GetJobOnePageScannedEvent(BrJobOnePageScannedEvent adkJobOnePageScannedEvent)
		{
			if (adkJobOnePageScannedEvent == null)
			{
				return null;
			}

			// Created with no fields, so a scanned-page event only signals that a page was
			// scanned.
			return new JobOnePageScannedEvent
			{
				// 現在ADKでは使用していない
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のJobStatusChangedEventからRodemのJobStatusChangedEventを取得する
		/// </summary>
		/// <param name="adkJobStatusChangedEvent">ADK(SerioEngine)のJobStatusChangedEvent</param>
		/// <returns>JobStatusChangedEvent</returns>
		private JobStatusChangedEvent GetJobStatusChangedEvent(BrJobStatusChangedEvent adkJobStatusChangedEvent)
		{
			if (adkJobStatusChangedEvent == null)
			{
				return null;
			}

			JobStatusChangedEvent jobStatusChangedEvent = new JobStatusChangedEvent();

			jobStatusChangedEvent.Desctiption = adkJobStatusChangedEvent?.description;
			jobStatusChangedEvent.OperationId = adkJobStatusChangedEvent.operationId;
			jobStatusChangedEvent.Reason = adkJobStatusChangedEvent.reason;
			jobStatusChangedEvent.ReasonDetail = adkJobStatusChangedEvent.reasonDetail;
			// Statuss is turned into a Status object with its priority and item list, or into null
			// when the source has none.
			jobStatusChangedEvent.Status = this.GetStatus(adkJobStatusChangedEvent?.Statuss);
			// The raw number is kept in StatusNum, and the normalized JobStatus is set below from
			// status and reason. Status 1 is RUNNING whatever the reason. Status 2 with reason 1
			// or 2 is COMPLETED_FAILURE or COMPLETED, and status 3 with reason 1 or 2 is
			// ABORTED_FAILURE or ABORTED_NORMAL. Any other pair, such as status 2 with reason 3,
			// gives UNDEFINED.
			jobStatusChangedEvent.StatusNum = adkJobStatusChangedEvent.status;

			// ジョブ状態の正規化
			if (adkJobStatusChangedEvent.status == 1)
			{
				// 実施状態
				jobStatusChangedEvent.JobStatus = JobStatus.RUNNING;
			}
			else if (adkJobStatusChangedEvent.status == 2 && adkJobStatusChangedEvent.reason == 1)
			{
				// エラー終了状態
				jobStatusChangedEvent.JobStatus = JobStatus.COMPLETED_FAILURE;
			}
			else if (adkJobStatusChangedEvent.status == 2 && adkJobStatusChangedEvent.reason == 2)
			{
				// 正常終了状態
				jobStatusChangedEvent.JobStatus = JobStatus.COMPLETED;
			}
			else if (adkJobStatusChangedEvent.status == 3 && adkJobStatusChangedEvent.reason == 1)
			{
				// エラー中断状態
				jobStatusChangedEvent.JobStatus = JobStatus.ABORTED_FAILURE;
			}
			else if (adkJobStatusChangedEvent.status == 3 && adkJobStatusChangedEvent.reason == 2)
			{
				// 通常中止状態
				jobStatusChangedEvent.JobStatus = JobStatus.ABORTED_NORMAL;
			}
			else
			{
				// 未定義
				jobStatusChangedEvent.JobStatus = JobStatus.UNDEFINED;
			}

			// This property is never null, because GetUserOptionIndex returns an empty
			// UserOptionIndex when the source has none.
			jobStatusChangedEvent.UserOptionIndex = GetUserOptionIndex(adkJobStatusChangedEvent?.userOptionIndex);

			return jobStatusChangedEvent;
		}

		/// <summary>
		/// ADK(SerioEngine)のStatusからRodemのStatusを取得する
		/// </summary>
		/// <param name="adkStatus">ADK(SerioEngine)のStatus</param>
		/// <returns>Status</returns>
		private Status GetStatus(AdkStatuses.BrStatus adkStatus)
		{
			if (adkStatus == null)
			{
				return null;
			}

			// Priority is copied as it is, and the item list is converted element by element.
			return new Status
			{
				Priority = adkStatus?.priority,
				StsItemList = GetStsItemList(adkStatus?.stsItemList)
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のStsItemからRodemのStsItemを取得する
		/// </summary>
		/// <param name="adkStsItemList">ADK(SerioEngine)のStsItemList</param>
		/// <returns>StsItemList</returns>
		private List<StsItem> GetStsItemList(List<AdkStatuses.BrStsItem> adkStsItemList)
		{
			if (adkStsItemList == null)
			{
				return null;
			}

			// Each item is converted in order, so the list keeps its length. A null element
			// becomes a null entry instead of being dropped.
			return adkStsItemList.Select(e => this.GetStsItem(e)).ToList();
		}

		/// <summary>
		/// ADK(SerioEngine)のStsItemからRodemのStsItemを取得する
		/// </summary>
		/// <param name="adkStsItem">StsItem</param>
		/// <returns>StsItem</returns>
		private StsItem GetStsItem(AdkStatuses.BrStsItem adkStsItem)
		{
			if (adkStsItem == null)
			{
				return null;
			}

			// Name may be null. The value is copied unchanged.
			return new StsItem
			{
				Name = adkStsItem?.name,
				Value = adkStsItem.value
			};
		}

		/// <summary>
		/// ADK(SerioEngine)のUserOptionIndexからRodemのUserOptionIndexを取得する
		/// </summary>
		/// <param name="adkUserOptionIndex">ADK(SerioEngine)のUserOptionIndex</param>
		/// <returns>UserOptionIndex</returns>
		private UserOptionIndex GetUserOptionIndex(BrJobStatusChangedEvent.BrUserOptionIndex adkUserOptionIndex)
		{
			// Unlike the other converters, this one returns an empty object instead of null when
			// there is no source.
			var filter = new UserOptionIndex();
			if (adkUserOptionIndex == null)
			{
				return filter;
			}
			var x=adkUserOptionIndex.optionList;

			// Each raw option number is cast to SerioUserOption with Enum.ToObject, which also
			// accepts numbers that name no member, so those come through as bare numeric values. A
			// null source list leaves OptionList null inside a non-null filter.
			filter.OptionList =x!=null?adkUserOptionIndex.optionList.Select(e => (SerioUserOption)Enum.ToObject(typeof(SerioUserOption), e)).ToList():null;

			return filter;
		}

		/// <summary>
		/// ADK(SerioEngine)のSubCommandResultEventからRodemのSubCommandResultEventを取得する
		/// </summary>
		/// <param name="adkSubCommandResultEvent">ADK(SerioEngine)のSubCommandResultEvent</param>
		/// <returns>SubCommandResultEvent</returns>
		private SubCommandResultEvent GetSubCommandResultEvent(BrSubCommandResultEvent adkSubCommandResultEvent)
		{
			if (adkSubCommandResultEvent == null)
			{
				return null;
			}

			SubCommandResultEvent subCommandResultEvent = new SubCommandResultEvent();

			// ErrorInfoは、基底クラスで定義されたSerioErrorInfoを使用する
			((ErrorInfoEvent)subCommandResultEvent).SerioErrorInfo = this.GetErrorInfo(adkSubCommandResultEvent.getErrorInfo());

			return subCommandResultEvent;
		}

		/// <summary>
		/// ADK(SerioEngine)のErrorInfo(BrErrorInfo)からRodemのErrorInfo(SerioErrorInfo)を取得する
		/// </summary>
		/// <param name="adkErrorInfo">ADK(SerioEngine)のErrorInfo</param>
		/// <returns>ErrorInfo</returns>
		private SerioErrorInfo GetErrorInfo(BrErrorInfo adkErrorInfo)
		{
			SerioErrorInfo info;
			// A code that is not in the table, including one that converts to no listed entry,
			// returns ERR_INFO_NONE and so looks the same as no error.
			if (errorConvertTable.TryGetValue(adkErrorInfo, out info))
			{
				return info;
			}
			return SerioErrorInfo.ERR_INFO_NONE;
		}
	}
}
