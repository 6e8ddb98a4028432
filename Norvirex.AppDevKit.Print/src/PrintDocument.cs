namespace Norvirex.AppDevKit.Print
{
  using System.Collections.Generic;
  using System.IO;

  /// <summary>
  /// PrintDocument
  /// </summary>
  public class PrintDocument
  {
    /// <summary>
    /// Gets or sets a PrintTicket for this document.
    /// </summary>
    public PrintTicket Ticket { get; set; }

    /// <summary>
    /// Gets or sets a source document files.
    /// </summary>
    public List<FileInfo> Document { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="PrintDocument"/> class.
    /// </summary>
    public PrintDocument()
    {
      // Ticket starts null, so a document carries no ticket of its own unless one is set. Document
      // starts as an empty list, not null.
      this.Ticket = null;
      this.Document = new List<FileInfo>();
    }
  }
}
