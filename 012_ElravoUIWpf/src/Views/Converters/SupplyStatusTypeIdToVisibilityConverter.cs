/*
 * Turns a supply status id into Visible or Collapsed for one icon kind, which the
 * ConverterParameter names as "Error", "Warning" or "Unknown". The id is looked up with
 * DeviceStatusService.GetSupplyStatusType, and a per-kind check decides whether that status shows
 * the icon. Any other parameter, or a status the check rejects, gives Collapsed. The conversion
 * works one way only.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    /// <summary>
    /// 資材ステータスタイプ→表示コンバーター
    /// </summary>
    public class SupplyStatusTypeIdToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Both value and parameter must be non-null, since ToString is called on each directly.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var id = value.ToString();
            var type = parameter.ToString();

            // The match is exact and case-sensitive; for example, "error" matches no case and
            // returns Collapsed.
            switch (type)
            {
                case "Error":
                    if (ShouldDisplayErrorIcon(id))
                    {
                        return Visibility.Visible;
                    }
                    break;
                case "Warning":
                    if (ShouldDisplayWarningIcon(id))
                    {
                        return Visibility.Visible;
                    }
                    break;
                case "Unknown":
                    if (ShouldDisplayUnknownIcon(id))
                    {
                        return Visibility.Visible;
                    }
                    break;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Throws, so bindings using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// 要求資材エラーアイコン　：　警告、インク切れ
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool ShouldDisplayErrorIcon(string id)
        {
            // Example: a Warning or OutOfInk status shows the error icon, while Replacement falls
            // to false here and shows the warning icon instead.
            var status = DeviceStatusService.GetSupplyStatusType(id);

            switch (status)
            {
                case SupplyStatusType.Warning:
                case SupplyStatusType.OutOfInk:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 要求資材警告アイコン　：　交換推奨品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool ShouldDisplayWarningIcon(string id)
        {
            // Only the Replacement status shows the warning icon; every other status returns
            // false.
            var status = DeviceStatusService.GetSupplyStatusType(id);
            switch (status)
            {
                case SupplyStatusType.Replacement:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 要求資材不明アイコン　：　常に非表示
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool ShouldDisplayUnknownIcon(string id)
        {
            return false;
        }

    }
}
