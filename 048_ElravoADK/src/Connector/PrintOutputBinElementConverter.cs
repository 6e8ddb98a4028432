/*
 * Converts output bin choices between descriptor and ADK enums in both directions; both overloads
 * hand the same nine-entry table to GenericConverter.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintOutputBin;

	internal class PrintOutputBinElementConverter
	{
		/// <summary>
		/// Every pair shares its name across the two enums, so a bin added to one enum needs a line
		/// here to have a pairing in either direction.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintOutputBin> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintOutputBin>()
		{
			{ RESTART.StandardBin, ADK.Print.PrintOutputBin.StandardBin },
			{ RESTART.ExtensionCabinet, ADK.Print.PrintOutputBin.ExtensionCabinet },
			{ RESTART.ExternalDevice, ADK.Print.PrintOutputBin.ExternalDevice },
			{ RESTART.StapleSortType1, ADK.Print.PrintOutputBin.StapleSortType1 },
			{ RESTART.StapleSortType2, ADK.Print.PrintOutputBin.StapleSortType2 },
			{ RESTART.MailboxSortType1, ADK.Print.PrintOutputBin.MailboxSortType1 },
			{ RESTART.MailboxSortType2, ADK.Print.PrintOutputBin.MailboxSortType2 },
			{ RESTART.StackerType1, ADK.Print.PrintOutputBin.StackerType1 },
			{ RESTART.StackerType2, ADK.Print.PrintOutputBin.StackerType2 },
		};

		public static ADK.Print.PrintOutputBin Convert(RESTART bin)
		{
			return GenericConverter.Convert(convertTable, bin);
		}

		/// <summary>
		/// Reverse direction: the ADK bin is matched on the value side of convertTable.
		/// </summary>
		public static RESTART Convert(ADK.Print.PrintOutputBin bin)
		{
			return GenericConverter.Convert(convertTable, bin);
		}
	}
}
