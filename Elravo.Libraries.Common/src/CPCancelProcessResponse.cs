/*
 * Carries only the inherited error code and detail; it adds no members of its own.
 */
using System.Runtime;
using System.Runtime.Serialization;
using Elravo.Common;
using Google.ProtocolBuffers;

namespace Elravo.Libraries.Common
{
	[DataContract()]
	public class CPCancelProcessResponse : CPResponseBase
	{
		public CPCancelProcessResponse ( )
		{
		}
	}
}
