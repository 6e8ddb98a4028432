/*
 * Maps the kit's event exception to the application's: a BrSessionExpiredEvent becomes a
 * SessionExpiredEvent, and anything else, including a null, becomes a plain SerioEventException.
 */
using Norvirex.AppDevKit.Discovery;
using Norvirex.AppDevKit.Scan;
using Norvirex.DataControl;
using Elravo.Functions.ADK;
using static Norvirex.DataControl.BrJobStatusChangedEvent;
using static Norvirex.DataControl.BrStatuses;

namespace Elravo.ADK.Connector
{
	public class ADKSerioEventExceptionToElravoSerioEventException
	{
		private BrSerioEventException adkSerioEventException = null;

		public ADKSerioEventExceptionToElravoSerioEventException(BrSerioEventException adkSerioEventException)
		{
			this.adkSerioEventException = adkSerioEventException;
		}

		public Elravo.Functions.ADK.SerioEventException GetElravoSerioEventException()
		{
			// The `is` test is false for null, so a missing exception falls through to the generic
			// result.
			if (adkSerioEventException is BrSessionExpiredEvent)
			{
				return new Elravo.Functions.ADK.SessionExpiredEvent();
			}
			return new Elravo.Functions.ADK.SerioEventException();
		}
	}
}
