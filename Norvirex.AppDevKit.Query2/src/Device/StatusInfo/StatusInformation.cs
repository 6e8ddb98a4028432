/*
 * Read-only snapshot of a device's status: code, message, status type, supplies method, supply
 * list, an additional message and a solution flag. CreateOfflineStatus builds the library's own
 * offline variant.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Device.StatusInfo
{
	public class StatusInformation
	{
		public static int OFFLINE_StatusCode = 0; // ADK独自のステータス. Network は Mib の ServiceCallStatus=Offline は Unknown と同じ扱い。それと区別するため 0 の code を利用する。

		public int StatusCode { get; }
		public string StatusMessage { get; }
		public StatusType StatusType { get; }
		public SuppliesMethodType MethodType { get; }
		public List<ISupplyStatus> Supplies { get; }
		public string AdditionalMessage { get; }
		public bool SolutionStatusFlag { get; }

		public StatusInformation(int statusCode, string statusMessage, StatusType statusType, SuppliesMethodType methodType = SuppliesMethodType.Unknown, List<ISupplyStatus> supplies = null, string additionalMessage = "", bool solutionStatusFlag = false)
		{
			StatusCode = statusCode;
			StatusMessage = statusMessage;
			StatusType = statusType;
			MethodType = methodType;
			// A null supplies argument becomes an empty list, so Supplies is never null after
			// construction.
			Supplies = supplies ?? new List<ISupplyStatus>();
			AdditionalMessage = additionalMessage;
			SolutionStatusFlag = solutionStatusFlag;
		}

		public static StatusInformation CreateOfflineStatus(string statusMessage)
		{
			// Produces code OFFLINE_StatusCode with StatusType.Error, method Unknown, no supplies,
			// an empty additional message and a false flag. Only the message varies between calls.
			return new StatusInformation(OFFLINE_StatusCode, statusMessage, StatusType.Error);
		}
	}
}
