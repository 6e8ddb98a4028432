using System.Collections.Generic;

using Norvirex.AppDevKit.FaxTx;
using Elravo.Functions.ADK;
using Elravo.Common.Error;

namespace Elravo.ADK
{
	/// <summary>
	/// Extension methods translating AppDevKit fax-sending states into Elravo values; both
	/// lookups return a fallback instead of failing on an unknown state.
	/// </summary>
	internal static class FaxTxStateExtend
	{
		/// <summary>
		/// STATE10 to STATE12 all collapse to the single Error code, so the error code alone cannot
		/// tell those three states apart.
		/// </summary>
		internal static Dictionary<FaxTxState, ElravoCoreErrorCode> faxTxErrorDic = new Dictionary<FaxTxState, ElravoCoreErrorCode>()
		{
			{FaxTxState.UNDEFINED, ElravoCoreErrorCode.Undefined},
			{FaxTxState.STATE0	, ElravoCoreErrorCode.OnHook},
			{FaxTxState.STATE1	, ElravoCoreErrorCode.MACOpen},
			{FaxTxState.STATE2	, ElravoCoreErrorCode.MACIdle},
			{FaxTxState.STATE3	, ElravoCoreErrorCode.MACPrecheck},
			{FaxTxState.STATE4	, ElravoCoreErrorCode.MACPhaseA},
			{FaxTxState.STATE5	, ElravoCoreErrorCode.MACPhaseBReceive},
			{FaxTxState.STATE6	, ElravoCoreErrorCode.MACPhaseBTransmit},
			{FaxTxState.STATE7	, ElravoCoreErrorCode.MACPhaseC},
			{FaxTxState.STATE8	, ElravoCoreErrorCode.MACPhaseD},
			{FaxTxState.STATE9	, ElravoCoreErrorCode.MACPhaseE},
			{FaxTxState.STATE10	, ElravoCoreErrorCode.Error},
			{FaxTxState.STATE11	, ElravoCoreErrorCode.Error},
			{FaxTxState.STATE12	, ElravoCoreErrorCode.Error},
		};

		/// <summary>
		/// Maps each state one-to-one by name; a state added to FaxTxState but not here falls back
		/// to STATE7 in ConvertToElravoFaxTxState.
		/// </summary>
		static readonly Dictionary<FaxTxState, ElravoFaxTxState> faxTxStateDic = new Dictionary<FaxTxState, ElravoFaxTxState>()
		{
			{FaxTxState.UNDEFINED, ElravoFaxTxState.UNDEFINED},
			{FaxTxState.STATE0	, ElravoFaxTxState.STATE0},
			{FaxTxState.STATE1	, ElravoFaxTxState.STATE1},
			{FaxTxState.STATE2	, ElravoFaxTxState.STATE2},
			{FaxTxState.STATE3	, ElravoFaxTxState.STATE3},
			{FaxTxState.STATE4	, ElravoFaxTxState.STATE4},
			{FaxTxState.STATE5	, ElravoFaxTxState.STATE5},
			{FaxTxState.STATE6	, ElravoFaxTxState.STATE6},
			{FaxTxState.STATE7	, ElravoFaxTxState.STATE7},
			{FaxTxState.STATE8	, ElravoFaxTxState.STATE8},
			{FaxTxState.STATE9	, ElravoFaxTxState.STATE9},
			{FaxTxState.STATE10	, ElravoFaxTxState.STATE10},
			{FaxTxState.STATE11	, ElravoFaxTxState.STATE11},
			{FaxTxState.STATE12	, ElravoFaxTxState.STATE12},
		};
		/// <summary>
		/// Converts to AppDevKit faxTxState to elravo core error code.
		/// </summary>
		/// <returns>The to elravo core error code.</returns>
		/// <param name="faxTxState">Fax tx state.</param>
		internal static ElravoCoreErrorCode ConvertToElravoCoreErrorCode(this FaxTxState faxTxState)
		{
			ElravoCoreErrorCode retCode = default(ElravoCoreErrorCode);
			// A miss leaves retCode at the enum's default value, so unknown states never throw.
			if (!faxTxErrorDic.TryGetValue(faxTxState, out retCode))
			{
				retCode = default(ElravoCoreErrorCode);
			}
			return retCode;
		}
		/// <summary>
		/// Converts to AppDevKit faxTxState to elravo faxtxstate.
		/// </summary>
		/// <returns>The to elravo faxtxstate.</returns>
		/// <param name="faxTxState">Fax tx state.</param>
		internal static ElravoFaxTxState ConvertToElravoFaxTxState(this FaxTxState faxTxState)
		{
			ElravoFaxTxState retState = ElravoFaxTxState.STATE7;
			// TryGetValue sets retState to default on a miss, so the fallback must be reassigned
			// here; unmapped states therefore report STATE7 rather than the enum's zero value.
			if (!faxTxStateDic.TryGetValue(faxTxState, out retState))
			{
				retState = ElravoFaxTxState.STATE7;
			}
			return retState;
		}
	}
}
