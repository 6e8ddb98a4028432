/*
 * Maps descriptor layout values to ADK print layouts and back through a single shared table that
 * both Convert overloads hand to GenericConverter.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.LayoutType;

	internal class LayoutTypeElementConverter
	{
		/// <summary>
		/// N-up counts pair by number, so NUp_4 becomes QuantityX4; the two page-order values,
		/// TopToBottom and BottomToTop, sit in the same enum and map by identical names.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintLayout> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintLayout>()
		{
			{ RESTART.NUp_1, ADK.Print.PrintLayout.QuantityX1 },
			{ RESTART.NUp_2, ADK.Print.PrintLayout.QuantityX2 },
			{ RESTART.NUp_4, ADK.Print.PrintLayout.QuantityX4 },
			{ RESTART.NUp_9, ADK.Print.PrintLayout.QuantityX9 },
			{ RESTART.NUp_16, ADK.Print.PrintLayout.QuantityX16 },
			{ RESTART.TopToBottom, ADK.Print.PrintLayout.TopToBottom },
			{ RESTART.BottomToTop, ADK.Print.PrintLayout.BottomToTop },
		};

		public static ADK.Print.PrintLayout Convert(RESTART layout)
		{
			return GenericConverter.Convert(convertTable, layout);
		}

		public static RESTART Convert(ADK.Print.PrintLayout layout)
		{
			return GenericConverter.Convert(convertTable, layout);
		}
	}
}
