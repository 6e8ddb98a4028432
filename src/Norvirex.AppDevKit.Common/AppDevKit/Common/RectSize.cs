// Device kit lower layer (written from the kit's calls): a width and height in a unit.
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    [DataContract]
    public class RectSize
    {
        [DataMember] public MeasurementUnit Unit { get; set; }
        [DataMember] public int Width { get; set; }
        [DataMember] public int Height { get; set; }

        public override bool Equals(object obj)
        {
            return obj is RectSize other && other.Unit == Unit && other.Width == Width && other.Height == Height;
        }

        public override int GetHashCode()
        {
            return ((int)Unit * 397) ^ (Width * 31) ^ Height;
        }

        public override string ToString()
        {
            return $"{Width}x{Height} {Unit}";
        }
    }
}
