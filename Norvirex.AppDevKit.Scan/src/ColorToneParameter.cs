using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Parameter of Color Tone adjustments.
    /// </summary>
    [DataContract]
    public class ColorToneParameter
    {
        /// <summary>
        /// The range, and maximum value of Brightness.
        /// </summary>
        [DataMember]
        public ParameterRange Brightness { get; set; }
        /// <summary>
        /// The range, and maximum value of Contrast.
        /// </summary>
        [DataMember]
        public ParameterRange Contrast { get; set; }
        /// <summary>
        /// The range, and maximum value of Shadow.
        /// </summary>
        [DataMember]
        public ParameterRange Shadow { get; set; }
        /// <summary>
        /// The range, and maximum value of Highlight.
        /// </summary>
        [DataMember]
        public ParameterRange Highlight { get; set; }
        /// <summary>
        /// The range, and maximum value of Gamma.
        /// </summary>
        [DataMember]
        public ParameterRange Gamma { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="brightness"><See cref="Brightness"/></param>
        /// <param name="contrast"><See cref="Contrast"/></param>
        /// <param name="shadow"><See cref="Shadow"/></param>
        /// <param name="highlight"><See cref="Highlight"/></param>
        /// <param name="gamma"><See cref="Gamma"/></param>
        public ColorToneParameter(ParameterRange brightness, ParameterRange contrast, ParameterRange shadow, ParameterRange highlight, ParameterRange gamma)
        {
            // Each range is stored as given; null is accepted and no check is made that Min <=
            // Default <= Max.
            this.Brightness = brightness;
            this.Contrast = contrast;
            this.Shadow = shadow;
            this.Highlight = highlight;
            this.Gamma = gamma;
        }
    }
}
