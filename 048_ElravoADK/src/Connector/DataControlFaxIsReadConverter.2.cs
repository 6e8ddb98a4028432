/*
 * Converts the fax read state (unread, read but kept, read and deleted) between the descriptor
 * enum and the kit's FaxIsRead enum, in both directions. The work goes through GenericConverter
 * and one shared table.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK.Connector
{
	internal class DataControlFaxIsReadConverter
	{
		/// <summary>
		/// There are three pairs, one per read state. Keys and values are each unique, which keeps
		/// the reverse lookup unambiguous, and both overloads depend on this table alone.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DataControlFaxIsRead, FaxIsRead> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DataControlFaxIsRead, FaxIsRead>
		{
			{ Elravo.Common.Descriptor.Element.DataControlFaxIsRead.DataControlFaxIsReadReadAndDelete, FaxIsRead.DataControlFaxIsReadReadAndDelete },
			{ Elravo.Common.Descriptor.Element.DataControlFaxIsRead.DataControlFaxIsReadReadButNotDelete, FaxIsRead.DataControlFaxIsReadReadButNotDelete },
			{ Elravo.Common.Descriptor.Element.DataControlFaxIsRead.DataControlFaxIsReadUnread, FaxIsRead.DataControlFaxIsReadUnread }
		};

		public static FaxIsRead Convert(Elravo.Common.Descriptor.Element.DataControlFaxIsRead dataControlFaxIsRead)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlFaxIsRead, FaxIsRead>(convertTable, dataControlFaxIsRead);
		}

		public static Elravo.Common.Descriptor.Element.DataControlFaxIsRead Convert(FaxIsRead faxIsRead)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlFaxIsRead, FaxIsRead>(convertTable, faxIsRead);
		}
	}
}
