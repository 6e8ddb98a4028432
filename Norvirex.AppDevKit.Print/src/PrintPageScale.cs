namespace Norvirex.AppDevKit.Print
{
  /// <summary>
  /// <para>If you want to scale multiple pages to one page, use PrintCapabilities.Layouts, PrintTicket.Layout.</para>
  /// </summary>
  public class PrintPageScale
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintPageScale"/> class."/> class.
    /// </summary>
    public PrintPageScale()
    {
      // The page is not scaled by default. CustomScaling stays null and applies only when a custom
      // scaling type is chosen.
      this.ScalingType = PrintScalingType.NoScalingAtOrigin;
      this.CustomScaling = null;
    }

    /// <summary>
    /// Gets or sets Scaling type.
    /// </summary>
    public PrintScalingType ScalingType { get; set; }

    /// <summary>
    /// Gets or sets Custom scaling.
    /// </summary>
    public PrintCustomScaling CustomScaling { get; set; }
  }
}
