/*
 * Builds a device kit FaxTxJob from the core's fax send parameters. The constructor keeps the
 * parameter object after refusing null. GetFaxTxJob then reads its FaxParam to fill the addresses,
 * dial prefix, source image files and image settings. The image settings and the optional header
 * are built by the two static helpers, which turn each core enum into its device counterpart
 * through the element converters.
 */
using System;
using System.Globalization;
using System.IO;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Error;
using System.Linq;
using Elravo.ADK.Connector;

namespace Elravo.ADK.Connector
{
    internal class FaxTxProviderParamToFaxTxJob
    {
        private readonly FaxTxProviderParam faxTxProviderParam;

        public FaxTxProviderParamToFaxTxJob(FaxTxProviderParam faxTxProviderParam)
        {
            // A null argument is reported at once as an ElravoCoreException with
            // ADK_FAX_SEND_PARAM_IS_INVALID, so it does not fail later inside GetFaxTxJob. Nested
            // members such as FaxParam are not checked here.
            if (faxTxProviderParam == null)
            {
                throw new ElravoCoreException(
                    "FaxTxProviderParamToFaxTxJob is called with null",
                    ElravoCoreErrorCode.ADK_FAX_SEND_PARAM_IS_INVALID);
            }

            this.faxTxProviderParam = faxTxProviderParam;
        }

        public FaxTxJob GetFaxTxJob()
        {
            // The job and its image params each get their own DirectoryInfo, both built from the
            // same ImageParam.CacheDir path.
            var binCacheDir = new DirectoryInfo(this.faxTxProviderParam.FaxParam.ImageParam.CacheDir);
            // Addresses are copied into a new list, so the job does not share the parameter's list
            // object. Source paths become FileInfo objects, which ToList builds at once.
            var faxTxJob = new FaxTxJob(binCacheDir)
            {
                Addresses = this.faxTxProviderParam.FaxParam.AddressesList.ToCopiedList(),
                Prefix = FaxTxDialPrefixModeElementConverter.Convert(this.faxTxProviderParam.FaxParam.DialPrefixMode),
                SourceImages =
                    this.faxTxProviderParam.FaxParam.SourceImagesList
                                           .Select(path => new FileInfo(path))
                                           .ToList(),
                ImageParams = CreateImageParams(this.faxTxProviderParam.FaxParam.ImageParam),
            };

            return faxTxJob;
        }

        /// <summary>
        /// Static, so it can be called without a FaxTxProviderParam. BwThreshold is copied
        /// unchanged, while the other settings go through their converters.
        /// </summary>
        public static FaxTxImageParams CreateImageParams(FaxTxParam.Types.FaxTxImageParam elravoCoreFaxTxImageParam)
        {
            var adkCacheDir = new DirectoryInfo(elravoCoreFaxTxImageParam.CacheDir);
            // CustomHeader stays null unless a header is present and its IsInitialized is true.
            var adkFaxTxImageParams = new FaxTxImageParams(adkCacheDir)
            {
                CustomHeader = elravoCoreFaxTxImageParam.HasHeaderInfo && 
                                elravoCoreFaxTxImageParam.HeaderInfo.IsInitialized
                                   ? CreateHeaderInfo(elravoCoreFaxTxImageParam.HeaderInfo)
                                   : null,
                SizeType = DocumentSizeElementConverter.Convert(elravoCoreFaxTxImageParam.DocumentSize),
                ScalingType = FaxTxPageScalingElementConverter.Convert(elravoCoreFaxTxImageParam.PageScaling),
                Resolution = FaxTxResolutionElementConverter.Convert(elravoCoreFaxTxImageParam.Resolution),
                BWThreshold = elravoCoreFaxTxImageParam.BwThreshold,
                BinarizationPattern = FaxTxBinarizedPatternElementConverter.Convert(elravoCoreFaxTxImageParam.BinarizedPattern)
            };

            return adkFaxTxImageParams;
        }

        private static FaxTxImageParams.HeaderInfo CreateHeaderInfo(
            FaxTxParam.Types.FaxTxHeaderInfo elravoCoreHeaderInfo)
        {
            // The format string becomes the FullDateTimePattern of a new DateTimeFormatInfo. That
            // instance starts from invariant-culture settings, so every other pattern keeps its
            // invariant default.
            var adkHeaderInfo = new FaxTxImageParams.HeaderInfo
            {
                DateFormat = new DateTimeFormatInfo { FullDateTimePattern = elravoCoreHeaderInfo.DateTimeFormat },
                SenderAddress = elravoCoreHeaderInfo.SenderAddress,
                SenderName = elravoCoreHeaderInfo.SenderName
            };

            // Without a page number format, PageNumberForm is not assigned here.
            if (elravoCoreHeaderInfo.HasPageNumberFormat)
            {
                adkHeaderInfo.PageNumberForm = new FaxTxImageParams.HeaderInfo.PageNumberFormat
                {
                    PageFormat = elravoCoreHeaderInfo.PageNumberFormat
                };
            }

            return adkHeaderInfo;
        }
    }
}
