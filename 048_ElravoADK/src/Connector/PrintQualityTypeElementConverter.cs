/*
 * Converts print quality settings between the descriptor PrintQualityType enum and the ADK
 * PrintPageOutputQuality enum, both ways, through one shared table.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintQualityType;

	internal class PrintQualityTypeElementConverter
	{
		/// <summary>
		/// Five same-named pairs; the forward overload uses the descriptor value as a key, while
		/// the reverse one finds the ADK value among the entries of this same table.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintPageOutputQuality> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintPageOutputQuality>()
		{
			{ RESTART.Auto, ADK.Print.PrintPageOutputQuality.Auto },
			{ RESTART.ProofAndTest, ADK.Print.PrintPageOutputQuality.ProofAndTest },
			{ RESTART.JobDependent, ADK.Print.PrintPageOutputQuality.JobDependent },
			{ RESTART.Pi_Faithful, ADK.Print.PrintPageOutputQuality.Pi_Faithful },
			{ RESTART.Hi_Graphix, ADK.Print.PrintPageOutputQuality.Hi_Graphix }
		};

		public static ADK.Print.PrintPageOutputQuality Convert(RESTART quality)
		{
			return GenericConverter.Convert(convertTable, quality);
		}

		public static RESTART Convert(ADK.Print.PrintPageOutputQuality quality)
		{
			return GenericConverter.Convert(convertTable, quality);
		}
	}
}
