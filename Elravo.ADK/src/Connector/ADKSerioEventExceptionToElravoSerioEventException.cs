/*
 * Maps an event exception from Norvirex.DataControl to its counterpart in Elravo.Functions.ADK,
 * picking the session-expired type when it applies and the generic type otherwise. The result
 * carries no data from the source exception.
 */
namespace Elravo.ADK.Connector
{
	using Norvirex.DataControl;

	using ElravoSerioEventException = Elravo.Functions.ADK.SerioEventException;
	using ElravoSessionExpiredEvent = Elravo.Functions.ADK.SessionExpiredEvent;

	public class ADKSerioEventExceptionToElravoSerioEventException
	{
		private BrSerioEventException adkSerioEventException = null;

		public ADKSerioEventExceptionToElravoSerioEventException(BrSerioEventException adkSerioEventException)
		{
			this.adkSerioEventException = adkSerioEventException;
		}

		public ElravoSerioEventException GetElravoSerioEventException()
		{
			// A null source fails the type test, so it also gets the generic exception, as does
			// every type other than BrSessionExpiredEvent.
			if (this.adkSerioEventException is BrSessionExpiredEvent)
			{
				return new ElravoSessionExpiredEvent();
			}

			return new ElravoSerioEventException();
		}
	}
}
