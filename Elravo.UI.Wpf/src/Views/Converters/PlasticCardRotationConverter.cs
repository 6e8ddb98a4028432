/*
 * Turns a rotation setting and an optional boolean flag into an angle in degrees for a WPF
 * multi-binding. The first value is looked up in a table of quarter turns, and a true second value
 * adds a half turn, wrapped back to at most 360. Nothing is converted back.
 */
using static Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;
using Elravo.Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class PlasticCardRotationConverter : IMultiValueConverter
    {
        /// <summary>
        /// Maps each rotation setting to its angle in degrees.
        /// </summary>
        private static readonly Dictionary<RotateDegree, double> convertTable = new Dictionary<RotateDegree, double>
        {
            [RotateDegree.ROTATE_CLOCKWISE_0] = 0,
            [RotateDegree.ROTATE_CLOCKWISE_90] = 90,
            [RotateDegree.ROTATE_CLOCKWISE_180] = 180,
            [RotateDegree.ROTATE_CLOCKWISE_270] = 270
        };

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double rotation = 0;
            // An unset or undefined first value leaves the rotation at 0.
            if (values.Count() > 0
                && values[0] != DependencyProperty.UnsetValue
                && typeof(RotateDegree).IsEnumDefined(values[0]))
            {
                RotateDegree setting = (RotateDegree)values[0];

                // A defined enum value missing from the table leaves the angle at 0.
                if (convertTable.ContainsKey(setting))
                {
                    rotation = convertTable[setting];
                }
            }

            // 양면일 때,
            if (values.Count() > 1
                && values[1] != DependencyProperty.UnsetValue
                && values[1].GetType() == typeof(bool)
                && (bool)values[1] == true)
            {
                rotation += 180;
                // Only values above 360 are reduced: 270 + 180 = 450 becomes 90, while 180 + 180
                // stays 360.
                rotation = rotation <= 360 ? rotation : rotation - 360;
            }
            
            // The angle is returned boxed as a double.
            return rotation;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way, so no values are produced back.
            return null;
        }

    }
}
