/*
 * Translates fax transmission settings between the Elravo descriptor enums and the Norvirex SDK
 * FaxTx enums, in both directions. Each class holds one static table built in its static
 * constructor. Both of its Convert overloads hand that same table to GenericConverter.Convert, so
 * one entry serves both directions.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

using BTFaxTx = Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK.Connector
{
	internal class FaxTxResolutionElementConverter
	{
		static readonly Dictionary<FaxTxResolution, BTFaxTx.FaxTxResolution> convertTable;

		static FaxTxResolutionElementConverter()
		{
			// The collection initializer calls Add for each pair, so a repeated key would throw
			// inside the static constructor. The type would then fail to initialize, and every
			// Convert call on this class would fail with it.
			convertTable = new Dictionary<FaxTxResolution, BTFaxTx.FaxTxResolution>()
			{
				{ FaxTxResolution.Fine, BTFaxTx.FaxTxResolution.Fine },
				{ FaxTxResolution.Standard, BTFaxTx.FaxTxResolution.Standard },
			};
		}

		public static BTFaxTx.FaxTxResolution Convert(FaxTxResolution faxTxResolution)
		{
			return GenericConverter.Convert(convertTable, faxTxResolution);
		}

		public static FaxTxResolution Convert(BTFaxTx.FaxTxResolution faxTxResolution)
		{
			return GenericConverter.Convert(convertTable, faxTxResolution);
		}
	}

	internal class FaxTxPageScalingElementConverter
	{
		static readonly Dictionary<FaxTxPageScaling, BTFaxTx.FaxTxPageScaling> convertTable;

		static FaxTxPageScalingElementConverter()
		{
			convertTable = new Dictionary<FaxTxPageScaling, BTFaxTx.FaxTxPageScaling>()
			{
				{ FaxTxPageScaling.Off, BTFaxTx.FaxTxPageScaling.Off },
				{ FaxTxPageScaling.FixedSize, BTFaxTx.FaxTxPageScaling.FixedSize },
				{ FaxTxPageScaling.AutoScaling, BTFaxTx.FaxTxPageScaling.AutoScaling },
			};
		}

		public static BTFaxTx.FaxTxPageScaling Convert(FaxTxPageScaling faxTxResolution)
		{
			return GenericConverter.Convert(convertTable, faxTxResolution);
		}

		public static FaxTxPageScaling Convert(BTFaxTx.FaxTxPageScaling faxTxResolution)
		{
			return GenericConverter.Convert(convertTable, faxTxResolution);
		}
	}

}
