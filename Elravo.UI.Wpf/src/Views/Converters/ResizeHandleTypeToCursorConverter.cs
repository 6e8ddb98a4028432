/*
 * Picks the mouse cursor a WPF binding shows over a resize handle. Convert passes a
 * ResizeHandleType, or any other enum value cast to it, to GetCursorForHandleType, which chooses a
 * two-headed cursor by the handle's side or corner. ConvertBack throws, so conversion only runs
 * from source to target.
 */
using Elravo.UI.Core.DisplayObjects;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class ResizeHandleTypeToCursorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ResizeHandleType handleType)
            {
                return this.GetCursorForHandleType(handleType);
            }
            else if (value is Enum @enum)
            {
                // The other enum's value is unboxed as ResizeHandleType, so its numeric value
                // selects the handle.
                var handleTypeValue = (ResizeHandleType)value;
                return this.GetCursorForHandleType(handleTypeValue);
            }
            else
            {
                // Null and non-enum values get the plain arrow.
                return Cursors.Arrow;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private Cursor GetCursorForHandleType(ResizeHandleType handleType)
        {
            switch (handleType)
            {
                // Opposite corners share a diagonal cursor: top left with bottom right, top right
                // with bottom left.
                case ResizeHandleType.TopLeft:
                    return Cursors.SizeNWSE;
                // Top and bottom sides resize vertically, while left and right resize
                // horizontally.
                case ResizeHandleType.TopSide:
                    return Cursors.SizeNS;
                case ResizeHandleType.TopRight:
                    return Cursors.SizeNESW;
                case ResizeHandleType.Left:
                    return Cursors.SizeWE;
                case ResizeHandleType.BottomLeft:
                    return Cursors.SizeNESW;
                case ResizeHandleType.BottomSide:
                    return Cursors.SizeNS;
                case ResizeHandleType.BottomRight:
                    return Cursors.SizeNWSE;
                case ResizeHandleType.Right:
                    return Cursors.SizeWE;
                // Numeric values outside the named handles also fall back to the arrow.
                default:
                    return Cursors.Arrow;
            }
        }
    }
}
