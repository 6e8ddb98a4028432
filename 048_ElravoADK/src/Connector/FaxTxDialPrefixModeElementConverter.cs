/*
 * Converts the fax transmission dial-prefix mode between the descriptor enum and the kit's
 * DialPrefixMode, both ways, with a two-pair table passed to GenericConverter.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK.Connector
{
	internal class FaxTxDialPrefixModeElementConverter
	{
		/// <summary>
		/// Only Auto and NoSelect are paired here. GetFaxTxJob sets each job's Prefix through the
		/// forward overload, which reads this table.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode, DialPrefixMode> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode, DialPrefixMode>
		{
			{ Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode.FaxtxDialPrefixModeAuto, DialPrefixMode.DialPrefixModeAuto },
			{ Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode.FaxtxDialPrefixModeNoSelect, DialPrefixMode.DialPrefixModeNoSelect }
		};

		public static DialPrefixMode Convert(Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode faxTxResolution)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode, DialPrefixMode>(convertTable, faxTxResolution);
		}

		public static Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode Convert(DialPrefixMode faxTxResolution)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode, DialPrefixMode>(convertTable, faxTxResolution);
		}
	}
}
