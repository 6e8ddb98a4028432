/*
 * Converts scaling types between the descriptor PrintScaling enum and the ADK PrintScalingType
 * enum, in both directions, through one static table.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType;

	internal class ScalingElementConverter
	{
		/// <summary>
		/// Fixed sizes pair by dimensions with a changed prefix, so NA9x12 becomes X9x12;
		/// CustomScaling pairs with Custom and AutoFit keeps its name. A repeated key would throw
		/// while the class initializes.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintScalingType> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintScalingType>()
		{
			{ RESTART.CustomScaling, ADK.Print.PrintScalingType.Custom },
			{ RESTART.NA10x13, ADK.Print.PrintScalingType.X10x13 },
			{ RESTART.NA10x14, ADK.Print.PrintScalingType.X10x14 },
			{ RESTART.NA10x15, ADK.Print.PrintScalingType.X10x15 },
			{ RESTART.NA5x7, ADK.Print.PrintScalingType.X5x7 },
			{ RESTART.NA8x10, ADK.Print.PrintScalingType.X8x10 },
			{ RESTART.NA9x11, ADK.Print.PrintScalingType.X9x11 },
			{ RESTART.NA9x12, ADK.Print.PrintScalingType.X9x12 },
			{ RESTART.AutoFit, ADK.Print.PrintScalingType.AutoFit }
		};

		public static ADK.Print.PrintScalingType Convert(RESTART scaling)
		{
			return GenericConverter.Convert(convertTable, scaling);
		}

		public static RESTART Convert(ADK.Print.PrintScalingType scaling)
		{
			return GenericConverter.Convert(convertTable, scaling);
		}
	}
}
