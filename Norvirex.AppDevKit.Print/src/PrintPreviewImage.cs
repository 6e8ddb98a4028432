namespace Norvirex.AppDevKit.Print
{
  using System.Collections.Generic;
  using System.IO;
  using Norvirex.AppDevKit.Common;

  /// <summary>
  /// PrintPreviewImage
  /// </summary>
  public class PrintPreviewImage
  {
    /// <summary>
    /// Gets or sets Preview Image width in pixel assumed 96dpi.
    /// </summary>
    public int WidthPixel { get; set; }

    /// <summary>
    /// Gets or sets Preview image pixel in pixel assumed 96dpi.
    /// </summary>
    public int HeightPixel { get; set; }

    /// <summary>
    /// Gets or sets Preview file type.
    /// </summary>
    public FileType PreviewFileType { get; set; }

    /// <summary>
    /// Gets or sets Preview image file.
    /// </summary>
    public FileInfo PreviewImage { get; set; }

    /// <summary>
    /// Gets or sets All of Source Image files.
    /// </summary>
    public List<FileInfo> SourceImages { get; set; }

    /// <summary>
    /// Gets or sets Source image index.
    /// </summary>
    public int PageIndex { get; set; }

    /// <summary>
    /// Gets or sets TopSide Angle.
    /// </summary>
    public RotateDegree TopSideAngle { get; set; }
  }
}
