/*
 * Merges several scanned page images into one 2-in-1 output file and returns its path, or null if
 * merging fails. MergeImages reads a color profile from the first entry and picks the deepest bit
 * depth among the entries. It then creates a uniquely named file beside the first non-empty path,
 * maps the layout enum onto the device kit's own enum and hands everything to
 * ScanImageUtil.MergeImages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.Scan;
using Norvirex.IO;
using Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Util;
using Scan2in1Method = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method;

namespace Elravo.ADK
{
    public class MergeImage : IMergeImage
    {
        public string MergeImages(List<(string, int)> filePaths, Scan2in1Method scan2In1Method, int resolution)
        {
            var service = new ExtraColorProfileService();
            // filePaths must hold at least one entry, because First() here runs outside the try,
            // so an empty list throws instead of returning null.
            var profile = service.Get(filePaths.First().Item1);

            // Item2 is the bit depth. For entries (a,24) and (b,1) the highest is 24, which also
            // makes the temporary file a .jpg, while input that is all 1-bit gives .tif.
            var bitPerPixel = filePaths.OrderByDescending(i => i.Item2).First().Item2;
            var targetFilePaths = new List<IBrFileInfo>();
            IBrFileInfo temporaryFile;
            try
            {
                targetFilePaths.AddRange(filePaths.Where(s => !string.IsNullOrEmpty(s.Item1)).Select(f => Norvirex.Environment.Current.FileSystem.CreateBrFileInfo(f.Item1)));
                var tempDirInfo = Norvirex.Environment.Current.FileSystem.CreateBrDirectoryInfo(Path.GetDirectoryName(targetFilePaths.First().GetAbsolutePath()));
                temporaryFile = tempDirInfo.CreateNewFile($"{Guid.NewGuid().ToString("N")}{(bitPerPixel == 1 ? ".tif" : ".jpg")}");
                Norvirex.AppDevKit.Scan.Scan2in1Method scan2In1 = Norvirex.AppDevKit.Scan.Scan2in1Method.None;
                switch (scan2In1Method)
                {
                    case Scan2in1Method.None: scan2In1 = Norvirex.AppDevKit.Scan.Scan2in1Method.None; break;
                    case Scan2in1Method.Left2in1: scan2In1 = Norvirex.AppDevKit.Scan.Scan2in1Method.Left2in1; break;
                    case Scan2in1Method.Right2in1: scan2In1 = Norvirex.AppDevKit.Scan.Scan2in1Method.Right2in1; break;
                    default: throw new ArgumentOutOfRangeException($"{scan2In1} is not supported");
                }
                var resultPath = ScanImageUtil.MergeImages(targetFilePaths, scan2In1, temporaryFile.GetAbsolutePath(), resolution, resolution, bitPerPixel, profile?.colorColorProfile, profile?.monoColorProfile);
                return resultPath;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, $"{ex} has occurred.").Wait();
                return null;
            }
        }
    }
}
