using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{

  /// <summary>
  /// Class of parametes about low speed mode
  /// </summary>
  [DataContract]
  public class LowSpeedModeParameter
  {
    /// <summary>
    /// Minimum value of delay time to suppress the device [msec]
    /// </summary>
    [DataMember]
    public uint DelayTimeMin { get; set; }

    /// <summary>
    /// Maximum value of delay time to suppress the device [msec]
    /// </summary>
    [DataMember]
    public uint DelayTimeMax { get; set; }

    /// <summary>
    /// Interval value of delay time to suppress the device [msec]
    /// </summary>
    [DataMember]
    public uint DelayTimeInterval { get; set; }

    /// <summary>
    /// [Ctor]
    /// </summary>
    /// <param name="min">Minimum value of delay time to suppress the device [msec]</param>
    /// <param name="max">Maximum value of delay time to suppress the device [msec]</param>
    /// <param name="interval">Interval value of delay time to suppress the device [msec]</param>
    public LowSpeedModeParameter(uint min, uint max, uint interval)
    {
      // Values are stored unchecked, so a caller has to make sure min <= max and interval > 0.
      DelayTimeMin = min;
      DelayTimeMax = max;
      DelayTimeInterval = interval;
    }
  }
}
