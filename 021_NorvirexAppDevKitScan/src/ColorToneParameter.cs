using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
  /// <summary>
  /// Paramters that relate color/gray tone scan
  /// </summary>
  [DataContract]
  public class ColorToneParameter
  {
    /// <summary>
    /// Brightness
    /// </summary>
    [DataMember]
    public ParameterRange Brightness { get; set; }

    /// <summary>
    /// Contrast
    /// </summary>
    [DataMember]
    public ParameterRange Contrast { get; set; }

    /// <summary>
    /// Default shadow threshold
    /// </summary>
    [DataMember]
    public ParameterRange Shadow { get; set; }

    /// <summary>
    /// Default highlight threshold
    /// </summary>
    [DataMember]
    public ParameterRange Highlight { get; set; }

    /// <summary>
    /// Gamma
    /// </summary>
    [DataMember]
    public ParameterRange Gamma { get; set; }

    /// <summary>
    /// [Ctor]
    /// </summary>
    /// <param name="brightness">Brightness</param>
    /// <param name="contrast">Contrast</param>
    /// <param name="shadow">Default shadow threshold</param>
    /// <param name="highlight">Default highlight threshold</param>
    /// <param name="gamma">Gamma</param>
    public ColorToneParameter(ParameterRange brightness, ParameterRange contrast,
      ParameterRange shadow, ParameterRange highlight, ParameterRange gamma)
    {
      // Each argument is stored as given, without checks; null ranges are kept as null.
      Brightness = brightness;
      Contrast = contrast;
      Shadow = shadow;
      Highlight = highlight;
      Gamma = gamma;
    }
  }
}
