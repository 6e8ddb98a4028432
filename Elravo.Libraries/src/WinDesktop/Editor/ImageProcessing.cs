/*
 * Draws one overlay image onto each of a list of source images and saves each result as a new
 * file. The list overloads handle files one at a time, awaiting the per-file overload before
 * moving on. The alignment overload measures both images, turns alignment and margins into a
 * top-left pixel offset, then passes it to the offset overload, which draws and saves. The
 * returned result always carries EditorSuccess; a failure on any file surfaces as an exception
 * instead, and files already written stay on disk.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Editor;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Drawing;

namespace Elravo.Libraries.WinDesktop.Editor {
  public class ImageProcessing : IImageProcessing {

    public List<ImageFileType> SupportedFileType { get { return new List<ImageFileType> { ImageFileType.TIFF, ImageFileType.JPG }; } }

    public async Task<CompositeResult> Composite (List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, int x, int y)
    {
      var destFileList = new List<string> ();

      foreach (var srcFile in srcFileList) {
        var destFile = await Composite (srcFile, compositeFile, destDir, destFileRule, x, y).ConfigureAwait (false);

        destFileList.Add (destFile); 
      }

      // Only reached once every file has been composited, so destFileList follows the order of
      // srcFileList.
      return await Task.FromResult (new CompositeResult (destFileList, new ElravoErrorInfo (ElravoCoreErrorCode.EditorSuccess))).ConfigureAwait (false);
    }

    public async Task<CompositeResult> Composite (List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, CompositingPosition position)
    {
      var destFileList = new List<string>();

      foreach (var srcFile in srcFileList) {
        var destFile = await Composite (srcFile, compositeFile, destDir, destFileRule, position).ConfigureAwait (false);

        destFileList.Add (destFile);
      }

      return await Task.FromResult (new CompositeResult (destFileList, new ElravoErrorInfo (ElravoCoreErrorCode.EditorSuccess))).ConfigureAwait (false);
    }

    private async Task<string> Composite (string srcFile, string compositeFile, string destDir, FileNameRule destFileRule, int x, int y)    
    {
      var destFile = await ImageEditor.GetDestFilePath (destDir, destFileRule).ConfigureAwait (false);
      // The overlay is drawn straight onto the loaded source bitmap, which is then saved to
      // destFile; the file at srcFile itself is not changed.
      using (var srcBitMap = new Bitmap (srcFile))
      using (var compBitMap = new Bitmap (compositeFile))
      using (var dest = Graphics.FromImage (srcBitMap)) {
        // The offset is the overlay's top-left corner in source pixels; any part outside the
        // source bounds is clipped.
        dest.DrawImage (compBitMap, new Point (x, y));
        srcBitMap.Save (destFile);
      }

      return await Task.FromResult (destFile).ConfigureAwait (false);
    }

    private async Task<string> Composite (string srcFile, string compositeFile, string destDir, FileNameRule destFileRule, CompositingPosition position)
    {
      var srcWidth  = 0;
      var srcHeight = 0;
      var compWidth = 0;
      var compHeight = 0;

      // Both files are opened here only to read their sizes and are disposed before the offset
      // overload opens them again.
      using (var srcBitMap = new Bitmap(srcFile))
      using (var compBitMap = new Bitmap(compositeFile)) {
        srcWidth    = srcBitMap.Width;
        srcHeight   = srcBitMap.Height;
        compWidth   = compBitMap.Width;
        compHeight  = compBitMap.Height;
      }

      var x = 0;
      switch (position.HorizontalDirection) {
        case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_LEFT:
          x += position.LeftMargin;
          break;
        case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_RIGHT:
          // Right alignment, e.g. source width 1000, overlay 200, margin 50: x = 1000 - 200 - 50 =
          // 750.
          x = srcWidth - compWidth - position.RightMargin;
          break;
        case CompositingPosition.Types.HorizontalDirection.HORIZONTAL_CENTER: // No Change is also treated as default (Center) setting because it does not have the option.
        default:
          // Centring, e.g. (1000 - 200) / 2 = 400; an overlay wider than the source gives a
          // negative x, so it overhangs both edges.
          x = (srcWidth - compWidth) / 2;
          break;
      }

      var y = 0;
      switch (position.VerticalDirection) {
        case CompositingPosition.Types.VerticalDirection.VERTICAL_TOP:
          y += position.TopMargin;
          break;
        case CompositingPosition.Types.VerticalDirection.VERTICAL_BOTTOM:
          y = srcHeight - compHeight - position.BottomMargin;
          break;
        case CompositingPosition.Types.VerticalDirection.VERTICAL_CENTER: // No Change is also treated is default (Middle) setting because it does not have the option.
        default:
          y = (srcHeight - compHeight) / 2;
          break;
     }

     return await Composite (srcFile, compositeFile, destDir, destFileRule, x, y).ConfigureAwait (false);
    }
  }
}
