/*
 * Converts paper sizes between the descriptor MediaSize enum and the ADK MediaSize enum, in either
 * direction. Both overloads pass the same static table to GenericConverter, so one added line
 * makes a size available both ways. Many names differ between the two enums, so the table, not the
 * names, defines each pairing.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.MediaSize;

	internal class MediaSizeElementConverter
	{
		/// <summary>
		/// Built once during type initialization; because the collection initializer calls Add, a
		/// repeated key would throw there and break every use of this class. Pairings do not follow
		/// names: ISO_B3 maps to B3_ISO while JIS_B3 maps to plain B3, descriptor names ending in
		/// _X map to _Envelope values (ISO_C4_X to C4_Envelope, beside ISO_C4 to C4), and NA_ sizes
		/// map to X..._in values such as NA_9X12_X to X9x12_in. Entry order has no effect on
		/// lookup.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Common.MediaSize> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Common.MediaSize>()
		{
			{ RESTART.A6, ADK.Common.MediaSize.A6 },
			{ RESTART.AiseA, ADK.Common.MediaSize.AiseA },
			{ RESTART.AiseB, ADK.Common.MediaSize.AiseB },
			{ RESTART.AiseC, ADK.Common.MediaSize.AiseC },
			{ RESTART.AiseD, ADK.Common.MediaSize.AiseD },
			{ RESTART.AiseE, ADK.Common.MediaSize.AiseE },
			{ RESTART.AiseF, ADK.Common.MediaSize.AiseF },
			{ RESTART.AiseG, ADK.Common.MediaSize.AiseG },
			{ RESTART.AiseH, ADK.Common.MediaSize.AiseH },
			{ RESTART.Business_Card, ADK.Common.MediaSize.BusinessCard },
			{ RESTART.ExtendedDefined, ADK.Common.MediaSize.ExtendedDefined },
			{ RESTART.EXECUTIVE, ADK.Common.MediaSize.Executive },
			{ RESTART.FANFOLD_DE, ADK.Common.MediaSize.FanFoldGermanLegal },
			{ RESTART.FANFOLD_US, ADK.Common.MediaSize.FanFoldUS },
			{ RESTART.FanFoldEuropean, ADK.Common.MediaSize.FanFoldEuropean },
			{ RESTART.FLOM, ADK.Common.MediaSize.FLM },
			{ RESTART.ISO_A0, ADK.Common.MediaSize.A0 },
			{ RESTART.ISO_A1, ADK.Common.MediaSize.A1 },
			{ RESTART.ISO_A2, ADK.Common.MediaSize.A2 },
			{ RESTART.ISO_A3, ADK.Common.MediaSize.A3 },
			{ RESTART.ISO_A4, ADK.Common.MediaSize.A4 },
			{ RESTART.ISO_A5, ADK.Common.MediaSize.A5 },
			{ RESTART.ISO_B0, ADK.Common.MediaSize.B0_ISO },
			{ RESTART.ISO_B1, ADK.Common.MediaSize.B1_ISO },
			{ RESTART.ISO_B2, ADK.Common.MediaSize.B2_ISO },
			{ RESTART.ISO_B3, ADK.Common.MediaSize.B3_ISO },
			{ RESTART.ISO_B4, ADK.Common.MediaSize.B4_ISO },
			{ RESTART.ISO_B5, ADK.Common.MediaSize.B5_ISO },
			{ RESTART.ISO_C3_X, ADK.Common.MediaSize.C3_Envelope },
			{ RESTART.ISO_C4, ADK.Common.MediaSize.C4 },
			{ RESTART.ISO_C4_X, ADK.Common.MediaSize.C4_Envelope },
			{ RESTART.ISO_C5, ADK.Common.MediaSize.C5 },
			{ RESTART.ISO_C5_X, ADK.Common.MediaSize.C5_Envelope },
			{ RESTART.ISO_C6, ADK.Common.MediaSize.C6 },
			{ RESTART.ISO_C6_X, ADK.Common.MediaSize.C6_Envelope },
			{ RESTART.ISO_C65, ADK.Common.MediaSize.C65 },
			{ RESTART.ISO_DL, ADK.Common.MediaSize.DL_Envelope },
			{ RESTART.JIS_B0, ADK.Common.MediaSize.B0 },
			{ RESTART.JIS_B1, ADK.Common.MediaSize.B1 },
			{ RESTART.JIS_B2, ADK.Common.MediaSize.B2 },
			{ RESTART.JIS_B3, ADK.Common.MediaSize.B3 },
			{ RESTART.JIS_B4, ADK.Common.MediaSize.B4 },
			{ RESTART.JIS_B5, ADK.Common.MediaSize.B5 },
			{ RESTART.JIS_B6, ADK.Common.MediaSize.B6 },
			{ RESTART.LEDGER, ADK.Common.MediaSize.Ledger },
			{ RESTART.LEGAL, ADK.Common.MediaSize.Legal },
			{ RESTART.LETTER, ADK.Common.MediaSize.Letter },
			{ RESTART.MONARCH_X, ADK.Common.MediaSize.Monarch_Envelope },
			{ RESTART.NA_10X13_X, ADK.Common.MediaSize.X10x13_in },
			{ RESTART.NA_10X15_X, ADK.Common.MediaSize.X10x15_in },
			{ RESTART.NA_10X14_X, ADK.Common.MediaSize.X10x14_in },
			{ RESTART.NA_9X12_X, ADK.Common.MediaSize.X9x12_in },
			{ RESTART.NA_9X11_X, ADK.Common.MediaSize.X9x11_in },
			{ RESTART.NA_5X7, ADK.Common.MediaSize.X5x7_in },
			{ RESTART.NA_8X10, ADK.Common.MediaSize.X8x10_in },
			{ RESTART.NA_A2, ADK.Common.MediaSize.A2_Envelope },
			{ RESTART.NA_LGL_X, ADK.Common.MediaSize.Legal_Envelope },
			{ RESTART.NA_LETTER_X, ADK.Common.MediaSize.Letter_Envelope },
			{ RESTART.NA_NUMBER_10, ADK.Common.MediaSize.Number10 },
			{ RESTART.NA_NUMBER_10_X, ADK.Common.MediaSize.Number10_Envelope },
			{ RESTART.Other, ADK.Common.MediaSize.Other }
		};

		/// <summary>
		/// Descriptor-to-ADK direction: the input is a key of convertTable.
		/// </summary>
		public static ADK.Common.MediaSize Convert(RESTART size)
		{
			return GenericConverter.Convert(convertTable, size);
		}

		/// <summary>
		/// ADK-to-descriptor direction: the input sits on the value side of the same table, so for
		/// the answer to be unique each ADK size should be listed only once.
		/// </summary>
		public static RESTART Convert(ADK.Common.MediaSize size)
		{
			return GenericConverter.Convert(convertTable, size);
		}
	}
}
