/*
 * Combines several scanned page images into one file with the device kit's ScanImageUtil. It uses
 * a color profile looked up from the first path and the highest color depth among the inputs. The
 * output goes into the first non-empty input's directory under a random name. Any failure inside
 * the try block is logged and turned into a null result that callers need to check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Norvirex.AppDevKit.Scan;
using Norvirex.IO;

using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.ADK
{
    public class MergeImage : IMergeImage
    {
        /// <summary>
        /// Merge the scanned images by Norvirex's ScanImageUtil
        /// </summary>
        /// <param name="filePaths">The paths of the scanned images</param>
        /// <param name="scan2In1Method">The scan2in1 method</param>
        /// <param name="resolution">The resolution for X/Y sides</param>
        /// <returns>The file path of the scanned image</returns>
        public string MergeImages(List<(string, int)> filePaths, Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method scan2In1Method, int resolution)
        {
            var extraProfileService = new ExtraColorProfileService();
            // The profile lookup and depth calculation run before the try block. An exception
            // here, such as First on an empty list, therefore reaches the caller instead of
            // producing null.
            ExtraColorProfile extraColorProfile = extraProfileService.Get(filePaths.First().Item1);
            // Example: inputs with depths 8, 24 and 8 give 24; depth 1 is chosen only when every
            // input has depth 1.
            int colorDepth = filePaths.OrderByDescending(f => f.Item2).First().Item2;
            var files = new List<IBrFileInfo>();
            try
            {
                // Entries with null or empty paths are dropped here, so the output directory comes
                // from the first entry that has a path.
                files.AddRange(filePaths.Where(s => !string.IsNullOrEmpty(s.Item1)).Select(
                    f => Norvirex.Environment.Current.FileSystem.CreateBrFileInfo(f.Item1)));
                var destinationDir = Norvirex.Environment.Current.FileSystem.CreateBrDirectoryInfo(Path.GetDirectoryName(files.First().GetAbsolutePath()));
                // A depth of 1 yields a .tif file and any other depth a .jpg. The GUID in "N"
                // format is 32 hex digits without hyphens, so names do not collide in practice.
                IBrFileInfo outputFile = destinationDir.CreateNewFile(Guid.NewGuid().ToString("N") + (colorDepth == 1 ? ".tif" : ".jpg"));
                Scan2in1Method scan2In1MethodDevice = Scan2in1Method.Disable;
                // Maps the Elravo enum to the device kit's enum. Unlisted values throw, and the
                // catch below turns that into a null return.
                switch (scan2In1Method)
                {
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.Disable:
                        scan2In1MethodDevice = Scan2in1Method.Disable;
                        break;
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.Left2right:
                        scan2In1MethodDevice = Scan2in1Method.Left2Right;
                        break;
                    case Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.Top2bottom:
                        scan2In1MethodDevice = Scan2in1Method.Top2Bottom;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException($"{scan2In1MethodDevice} is not supported");
                }
                return ScanImageUtil.MergeImages(files, scan2In1MethodDevice, outputFile.GetAbsolutePath(),
                    resolution, resolution, colorDepth, extraColorProfile?.colorColorProfile,
                    extraColorProfile?.monoColorProfile);
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.DefectInElravo, $"{e} has occurred.", LogOutput.TypeDebug);
                return null;
            }
        }
    }
}
