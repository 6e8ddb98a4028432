/*
 * Converts vertical alignment between the descriptor's PrintScaling enum and the ADK enum, both
 * ways, using one table for both overloads.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment;

	internal class VerticalAlignmentElementConverter
	{
		/// <summary>
		/// Three same-named pairs for top, middle and bottom; the reverse overload reads them from
		/// the ADK side, and a value outside these three has no pairing here.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Common.VerticalAlignment> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Common.VerticalAlignment>()
		{
			{ RESTART.AlignTop, ADK.Common.VerticalAlignment.AlignTop },
			{ RESTART.AlignMiddle, ADK.Common.VerticalAlignment.AlignMiddle },
			{ RESTART.AlignBottom, ADK.Common.VerticalAlignment.AlignBottom },
		};

		public static ADK.Common.VerticalAlignment Convert(RESTART alignment)
		{
			return GenericConverter.Convert(convertTable, alignment);
		}

		public static RESTART Convert(ADK.Common.VerticalAlignment alignment)
		{
			return GenericConverter.Convert(convertTable, alignment);
		}
	}
}
