/*
 * Pairs each descriptor print media type with the identically named ADK print media type and
 * converts in both directions through GenericConverter.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintMediaType;

	internal class MediaTypeElementConverter
	{
		/// <summary>
		/// Five entries; a media type not listed here on either side has no pairing in this class,
		/// and what a call does with it depends on GenericConverter.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintMediaType> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintMediaType>()
		{
			{ RESTART.StationeryPrinted, ADK.Print.PrintMediaType.StationeryPrinted },
			{ RESTART.StationeryLetterhead, ADK.Print.PrintMediaType.StationeryLetterhead },
			{ RESTART.StationeryPreprinted, ADK.Print.PrintMediaType.StationeryPreprinted },
			{ RESTART.Thick, ADK.Print.PrintMediaType.Thick },
			{ RESTART.Transparent, ADK.Print.PrintMediaType.Transparent }
		};

		public static ADK.Print.PrintMediaType Convert(RESTART type)
		{
			return GenericConverter.Convert(convertTable, type);
		}

		public static RESTART Convert(ADK.Print.PrintMediaType type)
		{
			return GenericConverter.Convert(convertTable, type);
		}
	}
}
