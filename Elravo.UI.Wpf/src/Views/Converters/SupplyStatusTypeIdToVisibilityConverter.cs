/*
 * Decides whether a supply status icon is shown, converting one way only. The bound value is a
 * status id and the converter parameter names the icon: "Error", "Warning" or "Unknown".
 * DeviceStatusService maps the id to a SupplyStatusType, and Visible is returned only when that
 * type matches the icon. Example: a Warning type gives Visible for the parameter "Warning" and
 * Collapsed for "Error".
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class SupplyStatusTypeIdToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var id = value.ToString();
            var iconType = parameter.ToString();
            if (iconType == "Error")
            {
                if (ShouldDisplayErrorIcon(id))
                {
                    return Visibility.Visible;
                }
            }
            else if (iconType == "Warning")
            {
                if (ShouldDisplayWarningIcon(id))
                {
                    return Visibility.Visible;
                }
            }
            else if (iconType == "Unknown" && ShouldDisplayUnknownIcon(id))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Binding back is not supported, so the converter only suits one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// NoConsumable and NearEnd both show the error icon.
        /// </summary>
        private bool ShouldDisplayErrorIcon(string id)
        {
            var type = DeviceStatusService.GetSupplyStatusType(id);
            return type == SupplyStatusType.NoConsumable || type == SupplyStatusType.NearEnd;
        }

        private bool ShouldDisplayWarningIcon(string id)
        {
            var type = DeviceStatusService.GetSupplyStatusType(id);
            return type == SupplyStatusType.Warning;
        }

        /// <summary>
        /// Returns false for every id, so the "Unknown" parameter always yields Collapsed.
        /// </summary>
        private bool ShouldDisplayUnknownIcon(string id)
        {
            return false;
        }
    }
}
