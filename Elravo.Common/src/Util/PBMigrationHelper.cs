/*
 * Fills gaps in parsed messages and returns rebuilt copies: a missing Uuid on JobCommon, and a
 * default list of push-scan modes on a ScanCapability whose list is empty.
 */
using System;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.Common.Util
{
	/// <summary>
	/// ProtocolBufferのマイグレーション周りで使用されるユーティリティクラス
	/// </summary>
	public static class PBMigrationHelper
	{
		/// <summary>
		/// Jobcommonの不足しているUuidフィールドを自動生成する
		/// </summary>
		public static Boolean ValidateJobCommon(JobCommon target, out JobCommon validJobCommon)
		{
			// True means there is nothing to repair: a null or fully initialized JobCommon is left
			// as it is, and the out value is null.
			if (target == null || target.IsInitialized)
			{
				validJobCommon = null;
				return true;
			}
			var builder = target.ToBuilder();
			// Only the Uuid is filled, as 32 hex digits without hyphens; other missing fields stay
			// missing, and false is returned anyway.
			if (!target.HasUuid)
				builder.SetUuid(Guid.NewGuid().ToString("N"));
			validJobCommon = builder.Build();
			return false;
		}



		/// <summary>
		/// ScanCapabilityの不足しているSupportPushScansフィールドを自動生成する
		/// </summary>
		public static ScanCapability MigrationIfNeeded(ScanCapability scanCapability)
		{
			return AddSupportPushScans(scanCapability);
		}

		private static ScanCapability AddSupportPushScans(ScanCapability scanCapability)
		{
			// A non-empty list is returned unchanged; only an empty one receives all four modes.
			if (scanCapability.SupportPushScansCount != 0)
				return scanCapability;
			return
				(scanCapability)
					.ToBuilder()
					.AddSupportPushScans(ScanSupportPushScan.FLAT)
					.AddSupportPushScans(ScanSupportPushScan.PUSH_SERVER)
					.AddSupportPushScans(ScanSupportPushScan.PUSH_CLIENT)
					.AddSupportPushScans(ScanSupportPushScan.PUSH_SECURE_METHOD)
					.Build();
		}

	}
}
