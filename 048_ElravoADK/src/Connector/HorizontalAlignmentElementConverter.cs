/*
 * Translates horizontal alignment between the descriptor's PrintScaling enum and the ADK enum in
 * both directions, using one static table for both overloads so the two directions cannot drift
 * apart.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment;

	internal class HorizontalAlignmentElementConverter
	{
		/// <summary>
		/// Keyed by the descriptor value; the reverse overload reads the same pairs from the ADK
		/// side.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Common.HorizontalAlignment> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Common.HorizontalAlignment>()
		{
			{ RESTART.AlignLeft, ADK.Common.HorizontalAlignment.AlignLeft },
			{ RESTART.AlignRight, ADK.Common.HorizontalAlignment.AlignRight },
			{ RESTART.AlignCenter, ADK.Common.HorizontalAlignment.AlignCenter },
		};

		public static ADK.Common.HorizontalAlignment Convert(RESTART alignment)
		{
			return GenericConverter.Convert(convertTable, alignment);
		}

		public static RESTART Convert(ADK.Common.HorizontalAlignment alignment)
		{
			return GenericConverter.Convert(convertTable, alignment);
		}
	}
}
