using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
  /// <summary>
  /// Parameters that relate edge cut scan
  /// </summary>
  [DataContract]
  public class EdgeCutParameter
  {
    /// <summary>
    /// Edge cut left [mm]
    /// </summary>
    [DataMember]
    public ParameterRange LeftMm { get; set; }

    /// <summary>
    /// Edge cut right [mm]
    /// </summary>
    [DataMember]
    public ParameterRange RightMm { get; set; }

    /// <summary>
    /// Edge cut top [mm]
    /// </summary>
    [DataMember]
    public ParameterRange TopMm { get; set; }

    /// <summary>
    /// Edge cut bottom [mm]
    /// </summary>
    [DataMember]
    public ParameterRange BottomMm { get; set; }

    /// <summary>
    /// Whether to reverse sign of left and right because the sign of DevicePanel and the direction of image are the opposite.
    /// </summary>
    [DataMember]
    public bool IsReversedSignOfDevicePanel { get; set; }

    /// <summary>
    /// Paper sources that device can edge cut
    /// </summary>
    [DataMember]
    public List<ScanPaperSource> AvailableEdgeCutPaperSources { get; set; }

    /// <summary>
    /// [Ctor]
    /// </summary>
    /// <param name="leftMm">Edge cut left [mm]</param>
    /// <param name="rightMm">Edge cut right [mm]</param>
    /// <param name="topMm">Edge cut top [mm]</param>
    /// <param name="bottomMm">Edge cut bottom [mm]</param>
    /// <param name="isReversedSignOfDevicePanel">Whether to reverse sign of left and right because the sign of DevicePanel and the direction of image are the opposite.</param>
    /// <param name="availableEdgeCutPaperSources">Paper sources that device can edge cut</param>
    public EdgeCutParameter(ParameterRange leftMm, ParameterRange rightMm, ParameterRange topMm, ParameterRange bottomMm, bool isReversedSignOfDevicePanel,
       List<ScanPaperSource> availableEdgeCutPaperSources)
    {
      // Values are stored as given; nothing checks that left, right, top or bottom are in order or
      // non-null.
      LeftMm = leftMm;
      RightMm = rightMm;
      TopMm = topMm;
      BottomMm = bottomMm;
      // When true, callers have to negate the left and right values before applying them to the
      // image.
      IsReversedSignOfDevicePanel = isReversedSignOfDevicePanel;
      // The list is stored by reference, so later changes by the caller show up here.
      AvailableEdgeCutPaperSources = availableEdgeCutPaperSources;
    }
  }
}
