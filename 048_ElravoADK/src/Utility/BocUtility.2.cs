/*
 * Queries and configures a device over SNMP at the IP address in its DeviceInfoCapability.
 * RegisterPin sends the PIN bytes in one set request, while the two status getters each read one
 * MIB object through BrOID and turn an unevaluated, null or negative value into an Error result,
 * otherwise casting the integer to a status enum. A failed connect, or a set that does not
 * complete, also yields Error, and the using block disposes the client on every path.
 */
using Elravo.Common.Descriptor.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Elravo.Common.Error;

namespace Elravo.ADK.Utility
{
	public class BocUtility
	{
		/// <summary>
		/// Per-instance counter, post-incremented on each RegisterPin call, so the first request
		/// carries 0 and the next carries 1; the status getters do not use it.
		/// </summary>
		int RequestID = 0;

		public AdkBocResult RegisterPin (DeviceInfoCapability devInfo, byte[] pin)
		{
			// These are the same timeout value, 1 * 1000, and retry count, 3, that the status
			// getters pass as literals to EvaluateOIDs.
			const int Timeout = 1 * 1000;
			const int RetryCount = 3;

			using (BrNetworkSnmpClient snmp = new BrNetworkSnmpClient ()) {
				if (snmp.Connect (devInfo.ConnectionInfo.IpAddress)) {
					var request = new BrSnmpRequest (BrAsn1ProtocolDataUnit.Function.SetRequest, (RequestID++), 1, "internal");

					request.AddVarbind (new BrOID.OID_BrBOCLongPin ().Mib, new BrAsn1OctetString (pin));

					BrSnmpResult result = snmp.RequestSet (request, Timeout, RetryCount);
					if (result.State == BrSnmpResult.SnmpState.Complete) {
						return AdkBocResult.Complete;
					}
				}
			}

			return AdkBocResult.Error;
		}

		public AdkBocEnableResult GetBocEnableStatus (DeviceInfoCapability devInfo)
		{
			using (BrNetworkSnmpClient snmp = new BrNetworkSnmpClient ()) {
				if (snmp.Connect (devInfo.ConnectionInfo.IpAddress)) {
					BrOID oid = new BrOID (snmp);
					BrOID.OID_BrMySoraClientEnable mibQueryObject = new BrOID.OID_BrMySoraClientEnable ();
					var list = new System.Collections.Generic.List<BrOID.MIBQueryObject> ();
					list.Add (mibQueryObject);
					oid.EvaluateOIDs (list, 1000, 3);

					if (!mibQueryObject.IsEvaluated()) {
						return new AdkBocEnableResult (AdkBocResult.Error, AdkBocEnableStatus.UndefinedError);
					}
					int? status = mibQueryObject.GetValue ();
					// For example, null or -1 gives Error with UndefinedError, while 2 is cast to
					// the enum value 2, and the cast does not check that the enum defines that
					// value.
					if (status == null || status < 0) {
						return new AdkBocEnableResult (AdkBocResult.Error, AdkBocEnableStatus.UndefinedError);
					}
					var bocEnableStatus = (AdkBocEnableStatus)status;

					return new AdkBocEnableResult(AdkBocResult.Complete, bocEnableStatus);
				}
			}
			return new AdkBocEnableResult(AdkBocResult.Error, AdkBocEnableStatus.UndefinedError);
		}

		public AdkBocStatusResult GetBocStatus (DeviceInfoCapability devInfo)
		{
			using (BrNetworkSnmpClient snmp = new BrNetworkSnmpClient ()) {
				if (snmp.Connect (devInfo.ConnectionInfo.IpAddress)) {
					BrOID oid = new BrOID (snmp);
					BrOID.OID_BrMySoraClientStatus mibQueryObject = new BrOID.OID_BrMySoraClientStatus ();
					var list = new System.Collections.Generic.List<BrOID.MIBQueryObject> ();
					list.Add (mibQueryObject);
					oid.EvaluateOIDs (list, 1000, 3);

					if (!mibQueryObject.IsEvaluated()) {
						return new AdkBocStatusResult (AdkBocResult.Error, AdkBocStatus.UndefinedError);
					}
					int? status = mibQueryObject.GetValue ();
					if (status == null || status < 0) {
						return new AdkBocStatusResult (AdkBocResult.Error, AdkBocStatus.UndefinedError);
					}
					var bocEnableStatus = (AdkBocStatus)status;

					return new AdkBocStatusResult(AdkBocResult.Complete, bocEnableStatus);
				}
			}
			return new AdkBocStatusResult(AdkBocResult.Error, AdkBocStatus.UndefinedError);
		}
	}

	/// <summary>
	/// Pairs the overall outcome with the enable status, and every Error path sets the status to
	/// UndefinedError.
	/// </summary>
	public class AdkBocEnableResult
	{
		public AdkBocResult BocResult;
		public AdkBocEnableStatus BocEnableStatus;

		public AdkBocEnableResult(AdkBocResult bocResult, AdkBocEnableStatus bocEnableStatus)
		{
			this.BocResult = bocResult;
			this.BocEnableStatus = bocEnableStatus;
		}
	}

	public class AdkBocStatusResult
	{
		public AdkBocResult BocResult;
		public AdkBocStatus BocStatus;

		public AdkBocStatusResult(AdkBocResult bocResult, AdkBocStatus bocStatus)
		{
			this.BocResult = bocResult;
			this.BocStatus = bocStatus;
		}
	}
}
