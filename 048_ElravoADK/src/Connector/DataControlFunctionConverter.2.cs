/*
 * Converts the data-control function selector (copy, fax, print, scan or none) between the
 * descriptor enum and the kit enum that is also named DataControlFunction. It works in both
 * directions through GenericConverter and a single static table.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.DataControl;

namespace Elravo.ADK.Connector
{
	internal class DataControlFunctionConverter
	{
		/// <summary>
		/// The unqualified DataControlFunction here is the kit type from
		/// Norvirex.AppDevKit.DataControl, and the descriptor enum of the same name is always
		/// written in full. The two Convert overloads therefore differ only by parameter type. The
		/// No entry is an ordinary pair, mapped like the others.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.DataControlFunction, DataControlFunction> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.DataControlFunction, DataControlFunction>
		{
			{ Elravo.Common.Descriptor.Element.DataControlFunction.DataControlFunctionCopy, DataControlFunction.DataControlFunctionCopy },
			{ Elravo.Common.Descriptor.Element.DataControlFunction.DataControlFunctionFax, DataControlFunction.DataControlFunctionFax },
			{ Elravo.Common.Descriptor.Element.DataControlFunction.DataControlFunctionNo, DataControlFunction.DataControlFunctionNo },
			{ Elravo.Common.Descriptor.Element.DataControlFunction.DataControlFunctionPrint, DataControlFunction.DataControlFunctionPrint },
			{ Elravo.Common.Descriptor.Element.DataControlFunction.DataControlFunctionScan, DataControlFunction.DataControlFunctionScan }
		};

		public static DataControlFunction Convert(Elravo.Common.Descriptor.Element.DataControlFunction dataControlFunction)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlFunction, DataControlFunction>(convertTable, dataControlFunction);
		}

		public static Elravo.Common.Descriptor.Element.DataControlFunction Convert(DataControlFunction dataControlFunction)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.DataControlFunction, DataControlFunction>(convertTable, dataControlFunction);
		}
	}
}
