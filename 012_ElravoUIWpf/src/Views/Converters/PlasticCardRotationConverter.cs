/*
 * Combines a rotation setting and a horizontal-mirror flag into one angle in degrees, read from a
 * multi-binding. Missing, unset or unrecognised inputs fall back to no rotation and no mirroring.
 */
using Elravo.Common.Descriptor;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using static Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class PlasticCardRotationConverter : IMultiValueConverter
    {
        /// <summary>
        /// Maps each RotateDegree member to its angle; a defined member absent from this table
        /// leaves the angle at 0.
        /// </summary>
        private static readonly Dictionary<RotateDegree, double> convertTable = new Dictionary<RotateDegree, double>()
        {
            [RotateDegree.Deg0] = 0.0,
            [RotateDegree.Deg90] = 90.0,
            [RotateDegree.Deg180] = 180.0,
            [RotateDegree.Deg270] = 270.0,
        };

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var transformAngle = 0.0;

            if (values.Count() > 0 && values[0] != DependencyProperty.UnsetValue && typeof(RotateDegree).IsEnumDefined(values[0]))
            {
                var rotateDegree = (RotateDegree)values[0];

                if (convertTable.ContainsKey(rotateDegree))
                {
                    transformAngle = convertTable[rotateDegree];
                }

            }

            // The second value counts only when it is a bool set to true.
            if (values.Count() > 1 && values[1] != DependencyProperty.UnsetValue && values[1].GetType() == typeof(bool) && (bool)values[1]) // isHorizontalMirror
            {
                transformAngle += 180.0;
                // Adds a half turn and wraps results above 360: Deg270 with mirror gives 450,
                // returned as 90, while Deg180 with mirror gives 360 unchanged.
                transformAngle = transformAngle <= 360 ? transformAngle : transformAngle - 360.0;
            }
            return transformAngle;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
