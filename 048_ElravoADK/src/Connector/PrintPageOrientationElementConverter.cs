/*
 * Translates page orientation between descriptor and ADK enums in both directions via one shared
 * table.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintPageOrientation;

	internal class PrintPageOrientationElementConverter
	{
		/// <summary>
		/// Portrait and Landscape keep their names, but RotatedPortrait pairs with ReversedPortrait
		/// and RotatedLandscape with ReversedLandscape, so renaming either side must keep these
		/// pairs aligned.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintPageOrientation> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintPageOrientation>()
		{
			{ RESTART.Portrait, ADK.Print.PrintPageOrientation.Portrait },
			{ RESTART.Landscape, ADK.Print.PrintPageOrientation.Landscape },
			{ RESTART.RotatedPortrait, ADK.Print.PrintPageOrientation.ReversedPortrait },
			{ RESTART.RotatedLandscape, ADK.Print.PrintPageOrientation.ReversedLandscape }
		};

		public static ADK.Print.PrintPageOrientation Convert(RESTART orientation)
		{
			return GenericConverter.Convert(convertTable, orientation);
		}

		public static RESTART Convert(ADK.Print.PrintPageOrientation orientation)
		{
			return GenericConverter.Convert(convertTable, orientation);
		}
	}
}
