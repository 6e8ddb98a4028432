namespace Norvirex.AppDevKit.Print
{
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// Print Scaling is specified when scaling type is custom.
  /// </summary>
  public class PrintCustomScaling
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintCustomScaling"/> class.
    /// </summary>
    public PrintCustomScaling()
    {
      // A factor of 1 on both axes leaves the page unscaled, and Left/Top alignment anchors it at
      // the top-left corner.
      this.XScaling = 1;
      this.YScaling = 1;
      this.HAlign = HorizontalAlignment.Left;
      this.VAlign = VerticalAlignment.Top;
    }

    /// <summary>
    /// Gets or sets Specifies the width to scale a page
    /// </summary>
    public double XScaling { get; set; }

    /// <summary>
    /// Gets or sets Specifies the height to scale a page,
    /// </summary>
    public double YScaling { get; set; }

    /// <summary>
    /// Gets or sets Horizontal align type.
    /// </summary>
    public HorizontalAlignment HAlign { get; set; }

    /// <summary>
    /// Gets or sets Vertical align type.
    /// </summary>
    public VerticalAlignment VAlign { get; set; }
  }
}
