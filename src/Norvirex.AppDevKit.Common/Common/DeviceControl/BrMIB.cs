// Device kit lower layer (written from the kit's calls): one SNMP object identifier.
namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// An object identifier in dotted form, e.g. "1.3.6.1.2.1.1.5.0". Original is that text.
    /// </summary>
    public class BrMIB
    {
        public BrMIB(string oid)
        {
            Original = oid.Trim().TrimStart('.');
        }

        public string Original { get; }

        /// <summary>
        /// True when this identifier lies below parent, e.g. 1.3.6.1.2.1.1.5.0 below 1.3.6.1.2.1.1.
        /// </summary>
        public bool IsUnder(BrMIB parent)
        {
            return Original.StartsWith(parent.Original + ".", System.StringComparison.Ordinal);
        }

        public override bool Equals(object obj) => obj is BrMIB other && other.Original == Original;

        public override int GetHashCode() => Original.GetHashCode();

        public override string ToString() => Original;
    }
}
