// Device kit lower layer (written from the kit's calls): a resolution in dots per inch.
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    [DataContract]
    public class Resolution
    {
        [DataMember] public int XDpi { get; set; }
        [DataMember] public int YDpi { get; set; }

        public Resolution() { }

        public Resolution(int xDpi, int yDpi)
        {
            XDpi = xDpi;
            YDpi = yDpi;
        }

        public override bool Equals(object obj)
        {
            // Two resolutions are equal when both axes match, so 300x600 equals another 300x600
            // but not 600x300.
            return obj is Resolution other && other.XDpi == XDpi && other.YDpi == YDpi;
        }

        public override int GetHashCode()
        {
            // Equal resolutions always give the same hash, as Equals needs; the multiplier keeps
            // swapped axes from colliding in most cases.
            return (XDpi * 397) ^ YDpi;
        }

        public override string ToString()
        {
            // X comes first, e.g. "300x600".
            return $"{XDpi}x{YDpi}";
        }
    }
}
