/*
 * Runs an image composite of a list of source files with one composite file through an
 * image-processing service resolved from the DI container, after validating the arguments, file
 * types and file existence. The constructor keeps any resolution failure instead of throwing, and
 * Composite later reports it as not initialized. Composite chooses between a whole-image composite
 * at X/Y and one at a given Position. It turns every exception into a CompositeResult with a null
 * file list and error info, so callers check the error instead of catching.
 */
using System;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Error;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.Common.Editor
{
  public class ImageEditor
  {
    private IImageProcessing imageProcessing;
    /// <summary>
    /// Holds the exception from resolving the service so that CheckInitialize can wrap it as the
    /// inner exception; it stays null when resolution succeeds.
    /// </summary>
    private Exception constructorException = null;

    /// <summary>
    /// Maps each image type to its accepted extensions. Matching is case-sensitive, so ".JPG" is
    /// not found and that file is reported as unsupported.
    /// </summary>
    private static readonly Dictionary<ImageFileType, List<string>> extensionDic =
      new Dictionary<ImageFileType, List<string>>()
      {
        { ImageFileType.JPG, new List<string>{".jpg", ".jpeg" } },
        { ImageFileType.PNG, new List<string>{".png" } },
        { ImageFileType.BMP, new List<string>{".bmp" } },
        { ImageFileType.GIF, new List<string>{".gif" } },
      };

    public ImageEditor()
    {
      try
      {
        this.imageProcessing = RDI.Resolve<IImageProcessing>();
      }
      catch (Exception ex)
      {
        this.constructorException = ex;
      }
    }

    public async Task<CompositeResult> Composite(ImageCompositingParam param)
    {
      try
      {
        this.CheckInitialize();
        if (param == null || param.SrcFileList == null || param.SrcFileList.Count == 0 || param.CompositeFile == null || param.OutputDirectory == null)
        {
          throw new ElravoCoreException(ElravoCoreErrorCode.InvalidArgumentException);
        }

        // File types are checked only after CheckInitialize, because IsSupportedFile reads the
        // service's supported types.
        this.CheckSupportedFile(param.SrcFileList);
        this.CheckSupportedFile(param.CompositeFile);

        return await Task.Run(async () =>
        {
          var fileIO = RDI.Resolve<IFileIO>();
          // A missing source file, a missing composite file and a missing output directory all
          // report the same CompositeFileNotFound code.
          if (!await this.ExistsFiles(param.SrcFileList).ConfigureAwait(false) ||
              !await fileIO.FileExists(param.CompositeFile).ConfigureAwait(false) ||
              !await fileIO.DirectoryExists(param.OutputDirectory).ConfigureAwait(false))
          {
            throw new ElravoCoreException(ElravoCoreErrorCode.CompositeFileNotFound);
          }

          // 範囲指定なし（全体合成）
          if (param.Position == null || !param.HasPosition)
          {
            // X and Y are passed only on this branch; when a Position is given they are not used.
            return await this.imageProcessing.Composite(
            param.SrcFileList.ToList(),
            param.CompositeFile,
            param.OutputDirectory,
            param.OutputFileNameRule,
            param.X,
            param.Y).ConfigureAwait(false);
          }

          // 範囲指定あり（指定した座標に合成する）
          return await this.imageProcessing.Composite(
          param.SrcFileList.ToList(),
          param.CompositeFile,
          param.OutputDirectory,
          param.OutputFileNameRule,
          param.Position).ConfigureAwait(false);

        }).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        // Every exception that escapes the block is tagged with this editor's function code,
        // including the argument, initialization and file-type errors thrown above.
        ElravoCoreException elravoEx = ElravoCoreException.ConvertToElravoCoreException(
          ex,
          FunctionCode.Editor_Common_ImageEditor,
          MajorCode.Generic,
          MinorCode.Generic);
        return new CompositeResult(null, new ElravoErrorInfo(elravoEx));
      }
    }

    private void CheckInitialize()
    {
      if (this.imageProcessing == null)
      {
        throw new ElravoCoreException(this.constructorException, ElravoCoreErrorCode.NotInitializedException);
      }
    }

    private void CheckSupportedFile(IEnumerable<string> list)
    {
      foreach (var f in list)
      {
        this.CheckSupportedFile(f);
      }
    }

    private void CheckSupportedFile(string file)
    {
      if (!this.IsSupportedFile(file))
      {
        throw new ElravoCoreException(ElravoCoreErrorCode.FileTypeNotSupported);
      }
    }

    /// <summary>
    /// Stops at the first missing file. An empty list yields false, though Composite already
    /// rejects empty source lists.
    /// </summary>
    private async Task<bool> ExistsFiles(IEnumerable<string> list)
    {
      var fileIO = RDI.Resolve<IFileIO>();
      var exists = false;
      foreach (var f in list)
      {
        exists = await fileIO.FileExists(f).ConfigureAwait(false);
        if (!exists)
        {
          break;
        }
      }

      return exists;
    }

    private bool IsSupportedFile(string file)
    {
      var ext = Path.GetExtension(file);

      // Rejecting unknown extensions here keeps GetImageFileType from calling First with no
      // matching entry.
      if (extensionDic.Values.Where(list => list.Contains(ext)).Count() == 0)
      {
        return false;
      }

      var f = GetImageFileType(file);
      // An extension found in the table can still be rejected, for example .gif when the service's
      // SupportedFileType lacks GIF.
      return this.imageProcessing.SupportedFileType.Contains(f);
    }

    public static async Task<string> GetDestFilePath(string dir, FileNameRule fileNameRule)
    {
      // The file name is built from the rule, the directory and the current local time.
      var createdFileName = await FileNameUtility.CreateFileNameAsync(fileNameRule, dir, DateTime.Now).ConfigureAwait(false);
      return Path.Combine(dir, createdFileName);
    }

    public static ImageFileType GetImageFileType(string file)
    {
      var ext = Path.GetExtension(file);
      // Throws InvalidOperationException for an extension outside the table, such as ".tiff";
      // public callers get no prior check.
      return extensionDic.First((item) => item.Value.Contains(ext)).Key;
    }
  }
}
