/*
 * Converts the kit's public fax options and file objects into the Br-prefixed types used by the
 * lower layer, and Br file wrappers back into FileInfo. ToBrFaxImageParameters builds a whole
 * parameter set by calling the single-value converters below it. Each enum converter is a switch,
 * and any value it does not list throws NotImplementedException. File and directory wrappers are
 * all created through Environment.Current.FileSystem, so they come from whatever environment is
 * current when the call is made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Environment;
using Norvirex.IO;

namespace Norvirex.AppDevKit.FaxTx
{
    internal static class ADKCoreFaxTxUtils
    {
        /// <summary>
        /// Both Scale and Orientation are derived from the one ScalingType. For example,
        /// FitToPageWithAutoRotation gives Rotate with Landscape, while FitToPageRotate gives
        /// Rotate with Portrait. If any field holds a value a helper does not list, the whole
        /// conversion throws.
        /// </summary>
        internal static BrFaxImageParameters ToBrFaxImageParameters(this FaxTxImageParams faxTxImageParams)
        {
            return new BrFaxImageParameters
            {
                BWThreshold = faxTxImageParams.BWThreshold,
                PaperSize = faxTxImageParams.SizeType.ToBrMediaSize(),
                Quality = faxTxImageParams.Resolution.ToBrFaxResolution(),
                Scale = faxTxImageParams.ScalingType.ToBrFaxScaling(),
                Orientation = faxTxImageParams.ScalingType.ToFenveNiaOrientation(),
                BinarizationPattern = faxTxImageParams.BinarizationPattern.ToBrFaxImageBinarizationPattern()
            };
        }

        internal static BrFaxResolution ToBrFaxResolution(this FaxTxResolution faxTxResolution)
        {
            switch (faxTxResolution)
            {
                case FaxTxResolution.Standard:
                    return BrFaxResolution.Standard;
                case FaxTxResolution.Fine:
                    return BrFaxResolution.Fine;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// FitToPageRotate and FitToPageWithAutoRotation both become Rotate here; only
        /// ToFenveNiaOrientation tells them apart.
        /// </summary>
        internal static BrFaxScaling ToBrFaxScaling(this FaxTxPageScaling faxTxPageScaling)
        {
            switch (faxTxPageScaling)
            {
                case FaxTxPageScaling.FitToPage:
                    return BrFaxScaling.Shrink;
                case FaxTxPageScaling.FitToPageRotate:
                case FaxTxPageScaling.FitToPageWithAutoRotation:
                    return BrFaxScaling.Rotate;
                default:
                    throw new NotImplementedException();
            }
        }

        internal static FenveNiaOrientation ToFenveNiaOrientation(this FaxTxPageScaling faxTxPageScaling)
        {
            switch (faxTxPageScaling)
            {
                case FaxTxPageScaling.FitToPage:
                case FaxTxPageScaling.FitToPageRotate:
                    return FenveNiaOrientation.Portrait;
                case FaxTxPageScaling.FitToPageWithAutoRotation:
                    return FenveNiaOrientation.Landscape;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps each of the six listed sizes to the Br value of the same name; any other
        /// DocumentSize throws.
        /// </summary>
        internal static BrMediaSize ToBrMediaSize(this AppDevKit.Common.DocumentSize documentSize)
        {
            switch (documentSize)
            {
                case AppDevKit.Common.DocumentSize.A4:
                    return BrMediaSize.A4;
                case AppDevKit.Common.DocumentSize.A5:
                    return BrMediaSize.A5;
                case AppDevKit.Common.DocumentSize.B5:
                    return BrMediaSize.B5;
                case AppDevKit.Common.DocumentSize.HLT:
                    return BrMediaSize.HLT;
                case AppDevKit.Common.DocumentSize.LT:
                    return BrMediaSize.LT;
                case AppDevKit.Common.DocumentSize.MTP:
                    return BrMediaSize.MTP;
                default:
                    throw new NotImplementedException();
            }
        }

        internal static BrFaxImageBinarizationPattern ToBrFaxImageBinarizationPattern(
            this FaxImageBinarizationPattern binarizedPattern)
        {
            switch (binarizedPattern)
            {
                case FaxImageBinarizationPattern.Simple:
                    return BrFaxImageBinarizationPattern.Simple;
                case FaxImageBinarizationPattern.Halftone:
                    return BrFaxImageBinarizationPattern.Halftone;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Builds the FileInfo from the wrapper's absolute path; constructing a FileInfo does not
        /// require the file to exist.
        /// </summary>
        internal static FileInfo ToNativeObject(this IBrFileInfo brFileInfo)
        {
            return new FileInfo(brFileInfo.GetAbsolutePath());
        }

        internal static IBrDirectoryInfo ToIBrDirectoryInfo(this DirectoryInfo directoryInfo)
        {
            return Environment.Current.FileSystem.CreateBrDirectoryInfo(directoryInfo);
        }

        /// <summary>
        /// ConvertAll keeps count and order, so the i-th wrapper matches the i-th input file.
        /// </summary>
        internal static List<IBrFileInfo> ToIBrFileInfoList(this List<FileInfo> fileInfoList)
        {
            return fileInfoList.ConvertAll((aFileInfo) => aFileInfo.ToIBrFileInfo());
        }

        internal static IBrFileInfo ToIBrFileInfo(this FileInfo fileInfo)
        {
            return Environment.Current.FileSystem.CreateBrFileInfo(fileInfo);
        }

        /// <summary>
        /// Same as the FileInfo overload, but each wrapper is created from a path string.
        /// </summary>
        internal static List<IBrFileInfo> ToIBrFileInfoList(this List<string> filePathList)
        {
            return filePathList.ConvertAll((aFilePath) => aFilePath.ToIBrFileInfo());
        }

        internal static IBrFileInfo ToIBrFileInfo(this string filePath)
        {
            return Environment.Current.FileSystem.CreateBrFileInfo(filePath);
        }

        /// <summary>
        /// Despite the parameter name, the string is handed to the factory as a directory path.
        /// </summary>
        internal static IBrDirectoryInfo ToIBrDirectoryInfo(this string filePath)
        {
            return Environment.Current.FileSystem.CreateBrDirectoryInfo(filePath);
        }
    }
}
