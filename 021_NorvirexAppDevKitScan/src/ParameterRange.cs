using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
  /// <summary>
  /// Class for managing parameter range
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
    /// [Ctor]
    /// </summary>
    /// <param name="min">Minimum value</param>
    /// <param name="max">Maximum value</param>
    /// <param name="def">Default value</param>
    public ParameterRange(int min, int max, int def)
    {
      // No check is made that Min <= Default <= Max; for example, (0, 10, 5) gives the range 0..10
      // with default 5.
      Min = min;
      Max = max;
      Default = def;
    }
  }
}
