/*
 * Converts the fax image binarization choice, error diffusion or Atkinson, between the
 * descriptor's FaxTxBinarizedPattern and the kit's FaxImageBinarizationPattern. It works in both
 * directions through one shared table.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Error;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK.Connector
{
	internal class FaxTxBinarizedPatternElementConverter
	{
		/// <summary>
		/// Two pairs. The descriptor members carry a Faxtx prefix and the kit members a
		/// FaxImageBinarizationPattern prefix. CreateImageParams in FaxTxProviderParamToFaxTxJob
		/// uses the forward overload to fill BinarizationPattern.
		/// </summary>
		private static readonly Dictionary<Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern, FaxImageBinarizationPattern> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern, FaxImageBinarizationPattern>
		{
			{ Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern.FaxtxBinarizedPatternErrorDiffusion, FaxImageBinarizationPattern.FaxImageBinarizationPatternErrorDiffusion },
			{ Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern.FaxtxBinarizedPatternAtkinson, FaxImageBinarizationPattern.FaxImageBinarizationPatternAtkinson }
		};

		public static FaxImageBinarizationPattern Convert(Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern binarizedPattern)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern, FaxImageBinarizationPattern>(convertTable, binarizedPattern);
		}

		public static Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern Convert(FaxImageBinarizationPattern binarizedPattern)
		{
			return GenericConverter.Convert<Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern, FaxImageBinarizationPattern>(convertTable, binarizedPattern);
		}

	}
}
