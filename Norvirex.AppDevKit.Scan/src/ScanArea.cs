/*
 * Describes a rectangular scan region whose coordinates are kept in a stored form and converted on
 * each read and write according to Unit. Pixel values pass through untouched. Millimeter values
 * are scaled by 1000/25.4 when stored and by 25.4/1000 when read. Every other unit is stored as
 * given. The private fields and Unit form the data contract, so serialized data holds the stored
 * values rather than the converted ones.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    [DataContract]
    public class ScanArea
    {
        private const double INCH_PER_MM = 25.4;
        private const double MM_PER_MICRON = 1000.0;

        [DataMember]
        private int _x;
        [DataMember]
        private int _y;
        [DataMember]
        private int _width;
        [DataMember]
        private int _height;
        [DataMember]
        public ScanUnit Unit { get; private set; }

        public int X
        {
            get
            {
                if (Unit == ScanUnit.Pixel) { return _x; }
                int ret = _x;
                // For Millimeter, a stored 10000 reads as (int)(10000 × 25.4 / 1000) = 254, and
                // the cast truncates toward zero.
                if (Unit == ScanUnit.Millimeter) { ret = (int)(ret * INCH_PER_MM / MM_PER_MICRON); }
                return ret;
            }
            set
            {
                if (Unit == ScanUnit.Pixel) { _x = value; return; }
                int newValue = value;
                // The arithmetic runs in double and the cast truncates, so a round trip can lose
                // value: setting 1 stores (int)39.37 = 39, which reads back as (int)0.99 = 0.
                if (Unit == ScanUnit.Millimeter) { newValue = (int)(newValue * MM_PER_MICRON / INCH_PER_MM); }
                _x = newValue;
            }
        }
        public int Y
        {
            get
            {
                if (Unit == ScanUnit.Pixel) { return _y; }
                int ret = _y;
                if (Unit == ScanUnit.Millimeter) { ret = (int)(ret * INCH_PER_MM / MM_PER_MICRON); }
                return ret;
            }
            set
            {
                if (Unit == ScanUnit.Pixel) { _y = value; return; }
                int newValue = value;
                if (Unit == ScanUnit.Millimeter) { newValue = (int)(newValue * MM_PER_MICRON / INCH_PER_MM); }
                _y = newValue;
            }
        }
        public int Width
        {
            get
            {
                if (Unit == ScanUnit.Pixel) { return _width; }
                int ret = _width;
                if (Unit == ScanUnit.Millimeter) { ret = (int)(ret * INCH_PER_MM / MM_PER_MICRON); }
                return ret;
            }
            set
            {
                if (Unit == ScanUnit.Pixel) { _width = value; return; }
                int newValue = value;
                if (Unit == ScanUnit.Millimeter) { newValue = (int)(newValue * MM_PER_MICRON / INCH_PER_MM); }
                _width = newValue;
            }
        }
        public int Height
        {
            get
            {
                if (Unit == ScanUnit.Pixel) { return _height; }
                int ret = _height;
                if (Unit == ScanUnit.Millimeter) { ret = (int)(ret * INCH_PER_MM / MM_PER_MICRON); }
                return ret;
            }
            set
            {
                if (Unit == ScanUnit.Pixel) { _height = value; return; }
                int newValue = value;
                if (Unit == ScanUnit.Millimeter) { newValue = (int)(newValue * MM_PER_MICRON / INCH_PER_MM); }
                _height = newValue;
            }
        }

        public ScanArea(ScanUnit unit)
        {
            // Unit must be set before the setters run, because each setter reads Unit to choose
            // its conversion.
            this.Unit = unit;
            X = 0;
            Y = 0;
            Width = 0;
            Height = 0;
        }

        /// <summary>
        /// Copies the stored fields directly rather than going through X, Y, Width and Height.
        /// Going through the properties would read and re-store each value and could truncate it
        /// again.
        /// </summary>
        public ScanArea(ScanArea area)
        {
            Unit = area.Unit;
            _x = area._x;
            _y = area._y;
            _width = area._width;
            _height = area._height;
        }

        public enum ScanUnit
        {
            MilliInch,
            Millimeter,
            Pixel,
            // Named by Elravo.ADK (037/048) and not held above
            MDpi = 3,
            Mm = 4,

        }
    }
}
