/*
 * Picks a label's text color from an enabled flag: the system disabled-text color when false,
 * otherwise the MainText color resource parsed by ColorUtil.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Converters
{
	public class BooleanToDisableTextColorConverter : MvxValueConverter<bool, NSColor>
	{
		protected override NSColor Convert(bool value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!value)
			{
				return NSColor.DisabledControlText;
			}

			return ColorUtil.ConvertNSColorFromString(Colors.MainText);
		}

		/// <summary>
		/// One-way only, because converting a color back throws.
		/// </summary>
		protected override bool ConvertBack(NSColor value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
	}
}
