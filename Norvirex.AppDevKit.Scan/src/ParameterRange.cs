using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Parameter of a variable.
    /// </summary>
    [DataContract]
    public class ParameterRange
    {
        /// <summary>
        /// Minimum value 
        /// </summary>
        [DataMember]
        public int Min { get; set; }
        /// <summary>
        /// Maximum value 
        /// </summary>
        [DataMember]
        public int Max { get; set; }
        /// <summary>
        /// Default value
        /// </summary>
        [DataMember]
        public int Default { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="min"><see cref="Min"/></param>
        /// <param name="max"><see cref="Max"/></param>
        /// <param name="def"><see cref="Default"/></param>
        public ParameterRange(int min, int max, int def)
        {
            // No ordering is enforced between min, max and def.
            Min = min;
            Max = max;
            Default = def;
        }
    }
}
