namespace Norvirex.AppDevKit.Print
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// Print Capabilities stores printer specific information to create PrintTicket.
  /// </summary>
  [DataContract]
  public class PrintCapabilities
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintCapabilities"/> class.
    /// </summary>
    public PrintCapabilities()
    {
      // The defaults describe a minimal device: A4 and Letter paper, plain paper, one default
      // tray, automatic output bin, and JPG files only.
      this.MediaSizes = new List<MediaSize>
      {
        MediaSize.Iso_A4_210x297mm,
        MediaSize.Na_Letter_8_5x11in,
      };

      this.MaxCustomMediaSize = new RectSize
      {
        Width = 8500,
        Height = 11000,
        Unit = MeasurementUnit.Micron,
      };

      this.MinCustomMediaSize = new RectSize
      {
        Width = 8500,
        Height = 11000,
        Unit = MeasurementUnit.Micron,
      };

      this.MediaTypes = new List<PrintMediaType>()
      {
        PrintMediaType.PlainPaper,
      };

      this.Trays = new List<PrintInputTray>()
        {
          PrintInputTray.DefaultTray,
        };

      this.OutputBins = new List<PrintOutputBin>()
      {
        PrintOutputBin.AutoSelect,
      };

      this.PrintableFileTypes = new List<FileType>
      {
        FileType.JPG,
      };

      // All optional features start off, and a device must turn them on explicitly.
      this.DuplexSupport = false;
      this.BorderlessSupport = false;
      this.SecurePrintSupport = false;
      this.EconoModeSupport = false;
      // By the MaxCopyCount doc, 0 would mean no limit; 99 caps copies at 99.
      this.MaxCopyCount = 99;

      this.Colors = new List<PrintColor>()
        {
          PrintColor.FullColor,
        };

      this.Layouts = new List<PrintLayout>()
        {
          PrintLayout.Layout_1in1,
          PrintLayout.Layout_2in1,
          PrintLayout.Layout_4in1,
        };

      this.LayoutDirections = new List<PrintLayoutDirection>()
        {
          PrintLayoutDirection.RightThenBottom,
          PrintLayoutDirection.BottomThenRight,
        };

      this.PageOutputQualities = new List<PrintPageOutputQuality>
        {
          PrintPageOutputQuality.Draft,
          PrintPageOutputQuality.Document,
          PrintPageOutputQuality.Photo,
        };

      // Each listed resolution has equal X and Y dpi: 150, 300 and 600.
      this.Resolutions = new List<Resolution>
        {
          new Resolution() { XDpi = 150, YDpi = 150 },
          new Resolution() { XDpi = 300, YDpi = 300 },
          new Resolution() { XDpi = 600, YDpi = 600 },
        };

      this.ScalingTypes = new List<PrintScalingType>
        {
          PrintScalingType.FitToImageableArea,
          PrintScalingType.NoScalingAtOrigin,
          PrintScalingType.UniformFitToImageableArea,
        };

      this.Encodings = new List<PrintEncoding>()
        {
          PrintEncoding.Auto,
        };

      this.CopyPrintSupport = false;
      this.LabelPrintSupport = false;
      // Constraint starts null. DeviceOutputQualities, SupplyType, QueueName, PortName and
      // DriverName are not set here, so the reference-typed ones among them start null too, and
      // readers must check for null.
      this.Constraint = null;
    }

    /// <summary>
    /// Gets or sets supported media sizes.
    /// </summary>
    [DataMember]
    public List<MediaSize> MediaSizes { get; set; }

    /// <summary>
    /// Gets or sets maximum custom media size.
    /// </summary>
    [DataMember]
    public RectSize MaxCustomMediaSize { get; set; }

    /// <summary>
    /// Gets or sets minimum custom media size.
    /// </summary>
    [DataMember]
    public RectSize MinCustomMediaSize { get; set; }

    /// <summary>
    /// Gets or sets supported input trays.
    /// </summary>
    [DataMember]
    public List<PrintInputTray> Trays { get; set; }

    /// <summary>
    /// Gets or sets supported output trays.
    /// </summary>
    [DataMember]
    public List<PrintOutputBin> OutputBins { get; set; }

    /// <summary>
    /// Gets or sets supported media types.
    /// </summary>
    [DataMember]
    public List<PrintMediaType> MediaTypes { get; set; }

    /// <summary>
    /// Gets or sets whether printer supports duplex printing.
    /// </summary>
    [DataMember]
    public bool DuplexSupport { get; set; }

    /// <summary>
    /// Gets or sets whether support borderless printing.
    /// </summary>
    [DataMember]
    public bool BorderlessSupport { get; set; }

    /// <summary>
    /// Gets or sets supported file types.
    /// </summary>
    [DataMember]
    public List<FileType> PrintableFileTypes { get; set; }

    /// <summary>
    /// Gets or sets maximum media copy count. 0 means infinite.
    /// </summary>
    [DataMember]
    public int MaxCopyCount { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether supports secure printing.
    /// </summary>
    [DataMember]
    public bool SecurePrintSupport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether supports Economode.
    /// </summary>
    [DataMember]
    public bool EconoModeSupport { get; set; }

    /// <summary>
    /// Gets or sets supported print colors.
    /// </summary>
    [DataMember]
    public List<PrintColor> Colors { get; set; }

    /// <summary>
    /// Gets or sets supported page layouts.
    /// </summary>
    [DataMember]
    public List<PrintLayout> Layouts { get; set; }

    /// <summary>
    /// Gets or sets supported layout direction.
    /// </summary>
    [DataMember]
    public List<PrintLayoutDirection> LayoutDirections { get; set; }

    /// <summary>
    /// Gets or sets supported page outputqualities.
    /// </summary>
    [DataMember]
    public List<PrintPageOutputQuality> PageOutputQualities { get; set; }

    /// <summary>
    /// Gets or sets supported device outputqualities.
    /// </summary>
    [DataMember]
    public Dictionary<PrintMediaType, List<PrintPageOutputQuality>> DeviceOutputQualities { get; set; }

    /// <summary>
    /// Gets or sets supported resolutions.
    /// </summary>
    [DataMember]
    public List<Resolution> Resolutions { get; set; }

    /// <summary>
    /// Gets or sets supported scaling types.
    /// </summary>
    [DataMember]
    public List<PrintScalingType> ScalingTypes { get; set; }

    /// <summary>
    /// Gets or sets supported print encodings.
    /// </summary>
    [DataMember]
    public List<PrintEncoding> Encodings { get; set; }

    /// <summary>
    /// Gets or sets serialized data.
    /// </summary>
    internal PrintSerializableObject SerializedData { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether support copyprint feature.
    /// </summary>
    [DataMember]
    public bool CopyPrintSupport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether supports label printing.
    /// </summary>
    [DataMember]
    public bool LabelPrintSupport { get; set; }

    /// <summary>
    /// Gets or sets printer constraint.
    /// </summary>
    [DataMember]
    public PrintConstraint Constraint { get; set; }

    /// <summary>
    /// Gets or sets supported supply type
    /// </summary>
    [DataMember]
    public PrintSupplyType SupplyType { get; set; }

    /// <summary>
    /// Gets or sets the printer queue.
    /// </summary>
    [DataMember]
    public string QueueName { get; set; }

    /// <summary>
    /// Gets or sets the printer queue port, TCP/IP or USB
    /// </summary>
    [DataMember]
    public string PortName { get; set; }

    /// <summary>
    /// Gets or sets the printer queue driver name.
    /// </summary>
    [DataMember]
    public string DriverName { get; set; }

    /// <summary>
    /// GetSerializableObject method.
    /// </summary>
    /// <returns>Serializable object.</returns>
    public SerializableObject GetSerializableObject()
    {
      // This returns null for a newly constructed instance until SerializedData is assigned, which
      // RestoreCapabilities does.
      return this.SerializedData;
    }

    /// <summary>
    /// RestoreCapabilities method.
    /// </summary>
    /// <param name="obj">Serialized object.</param>
    /// <returns>Print capabilities instance.</returns>
    public static PrintCapabilities RestoreCapabilities(SerializableObject obj)
    {
      // Restoring takes two stages: first the outer wrapper, then the capabilities held in its
      // Capabilities member.
      PrintSerializableObject psObj = SerializableObject.DeserializeFrom<PrintSerializableObject>(obj);
      var props = SerializableObject.DeserializeFrom<PrintCapabilities>(psObj.Capabilities);
      // SerializedData is not a DataMember, so the wrapper is kept here. GetSerializableObject
      // then returns the same object that was restored.
      props.SerializedData = psObj;
      return props;
    }
  }
}
