/*
 * Converts input tray selections between the descriptor and the ADK enums, both ways, through one
 * table shared by the two Convert overloads.
 */
using System;

namespace Elravo.ADK.Connector
{
	using ADK = Norvirex.AppDevKit;
	using RESTART = Elravo.Common.Descriptor.Element.PrintInputTray;

	internal class PrintInputTrayElementConverter
	{
		/// <summary>
		/// Tray6 being listed before Tray1 changes nothing, since the table is a dictionary; each
		/// tray, Auto and SideTray included, maps to the ADK member of the same name.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintInputTray> convertTable = new System.Collections.Generic.Dictionary<RESTART, ADK.Print.PrintInputTray>()
		{
			{ RESTART.Auto, ADK.Print.PrintInputTray.Auto },
			{ RESTART.SideTray, ADK.Print.PrintInputTray.SideTray },
			{ RESTART.Tray6, ADK.Print.PrintInputTray.Tray6 },
			{ RESTART.Tray1, ADK.Print.PrintInputTray.Tray1 },
			{ RESTART.Tray2, ADK.Print.PrintInputTray.Tray2 },
			{ RESTART.Tray3, ADK.Print.PrintInputTray.Tray3 },
			{ RESTART.Tray4, ADK.Print.PrintInputTray.Tray4 },
			{ RESTART.Tray5, ADK.Print.PrintInputTray.Tray5 }
		};

		public static ADK.Print.PrintInputTray Convert(RESTART tray)
		{
			return GenericConverter.Convert(convertTable, tray);
		}
		public static RESTART Convert(ADK.Print.PrintInputTray tray)
		{
			return GenericConverter.Convert(convertTable, tray);
		}
	}
}
