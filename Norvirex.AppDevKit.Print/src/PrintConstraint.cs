namespace Norvirex.AppDevKit.Print
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// Printer usage and media compatibility info" JSON structure.
  /// </summary>
  [DataContract]
  public class PrintConstraint
  {
    /// <summary>
    /// Tray name.
    /// </summary>
#pragma warning disable SA1600 // Elements should be documented
    [DataMember]
    public Dictionary<PrintInputTray, MediaConstraint> TrayConstraint { get; set; }

    /// <summary>
    /// Type name.
    /// </summary>
    public enum DuplexConstraintType
    {
      /// <summary>PCPrint</summary>
      PCPrint,
      /// <summary>BorderlessPCPrint</summary>
      BorderlessPCPrint,
      /// <summary>CopyPrint</summary>
      CopyPrint,
      // Named by Elravo.ADK (037/048) and not held above
      Default = 3,
      Edge = 4,
      Off = 5,

    }

    /// <summary>
    /// Duplex name.
    /// </summary>
    [DataMember]
    public Dictionary<DuplexConstraintType, MediaConstraint> DuplexConstraint { get; set; }

    /// <summary>
    /// Borderless name.
    /// </summary>
    [DataMember]
    public MediaConstraint BorderlessConstraint { get; set; }
#pragma warning restore SA1600 // Elements should be documented

    /// <summary>
    /// Media constraint.
    /// </summary>
    [DataContract]
    public class MediaConstraint
    {
      /// <summary>
      /// Support mediasizes.
      /// </summary>
      [DataMember]
      public List<MediaSize> SupportMediaSizes { get; set; }

      /// <summary>
      /// Support types.
      /// </summary>
      [DataMember]
      public List<PrintMediaType> SupportMediaTypes { get; set; }
    }
  }
}
