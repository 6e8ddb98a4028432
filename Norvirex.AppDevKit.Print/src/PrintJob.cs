namespace Norvirex.AppDevKit.Print
{
  using System.Collections.Generic;
  using System.IO;
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// PrintJob
  /// </summary>
  public class PrintJob
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintJob"/> class.
    /// </summary>
    /// <param name="cache">Cache directory.</param>
    public PrintJob(DirectoryInfo cache)
    {
      // CacheDir has a private setter, so it is fixed for the life of the job.
      this.CacheDir = cache;
      // Every new job gets its own DefaultTicket instance rather than a shared one.
      this.DefaultTicket = new PrintTicket();
      this.JobName = "ADK Print Job";
      this.Documents = new List<PrintDocument>();
      this.PrintDuplex = Duplex.Off;
      // One copy is the default. Per the property doc, Collate only has an effect when Copy is
      // above 1.
      this.Copy = 1;
      this.Collate = true;
      this.EconoMode = false;
      // SecurePrint starts as an empty string, not null. Per its doc, a value is a four-digit
      // string and depends on PrintCapabilities.SecurePrintSupport.
      this.SecurePrint = string.Empty;
      this.Encoding = PrintEncoding.Auto;
      this.OutputBin = PrintOutputBin.AutoSelect;
      // UserName is not set here, so it starts null.
      this.UseStandardOutputBinWhenFull = false;
    }

    /// <summary>
    /// Gets Print Cache directory.
    /// </summary>
    internal DirectoryInfo CacheDir { get; private set; }

    /// <summary>
    /// Gets or sets a default ticket.
    /// </summary>
    public PrintTicket DefaultTicket { get; set; }

    /// <summary>
    /// Gets or sets Print User Name.
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// Gets or sets a PrintJob Name.
    /// </summary>
    public string JobName { get; set; }

    /// <summary>
    /// Gets or sets a print document objects.
    /// </summary>
    public List<PrintDocument> Documents { get; set; }

    /// <summary>
    /// Gets or sets a Duplex.
    /// </summary>
    public Duplex PrintDuplex { get; set; }

    /// <summary>
    /// Gets or sets a output bin.
    /// </summary>
    public PrintOutputBin OutputBin { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether device uses standard output bin when standard output bin is full.
    /// </summary>
    public bool UseStandardOutputBinWhenFull { get; set; }

    /// <summary>
    /// Gets or sets the value which indicates number of copy.
    /// </summary>
    public int Copy { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to collate when printing multiple copies.
    /// </summary>
    public bool Collate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to print with Laser toner save mode.
    /// </summary>
    public bool EconoMode { get; set; }

    /// <summary>
    /// Gets or sets a 4 digit character string specifying the Hold Key or password required for securely printing a job. If the value is 0000 to 9999, please specify “1234” for example.
    /// <see cref="PrintCapabilities.SecurePrintSupport"/>
    /// </summary>
    public string SecurePrint { get; set; }

    /// <summary>
    /// Gets or sets a Print encoding.
    /// </summary>
    public PrintEncoding Encoding { get; set; }
  }
}
