namespace Norvirex.AppDevKit.Print
{
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// PrintPaper
  /// </summary>
  public class PrintPaper
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintPaper"/> class.
    /// </summary>
    public PrintPaper()
    {
      // Letter is the default size. CustomSize stays null until a custom size is given, and
      // Borderless should be paired with PrintCapabilities.BorderlessSupport.
      this.SizeType = MediaSize.Na_Letter_8_5x11in;
      this.CustomSize = null;
      this.Borderless = false;
    }

    /// <summary>
    /// Gets or sets Size Type of Paper.
    /// </summary>
    public MediaSize SizeType { get; set; }

    /// <summary>
    /// Gets or sets Custom size.
    /// </summary>
    public RectSize CustomSize { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether borderless print.
    /// </summary>
    public bool Borderless { get; set; }
  }
}
