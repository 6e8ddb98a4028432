/*
 * Carries the outcome of a scan call as a data contract: a state, a text detail and an optional
 * stack trace, starting out as success with an empty detail.
 */
using Norvirex.AppDevKit.Common;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
	[DataContract]
	public class ScanServiceResult
	{
		#region Fields
		[DataMember]
		public ScanState State { get; set; }
		[DataMember]
		public String Detail { get; set; }
		[DataMember]
		public StackTrace ErrorLocation { get; set; }
		/// <summary>
		/// Has no DataMember attribute, so data contract serialization leaves it out.
		/// </summary>
		public PushScanInfo PushScanInformation { get; set; }
		#endregion

		public ScanServiceResult()
		{
			State = ScanState.Success;
			Detail = "";
			ErrorLocation = null;
			PushScanInformation = null;
		}
	}
}
