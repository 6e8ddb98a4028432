/*
 * Gives the Xamarin.Mac linker static references to platform types so that it keeps them when
 * trimming the app. Each private Include overload names a group of option and settings types as
 * parameters. The first overload reads properties by name, and the others reflect over each
 * argument's properties. No method in this class calls any Include overload, so what counts is the
 * types and members the code names.
 */
using Elravo.Common;

namespace Elravo.UI.Mac
{
    /// <summary>
    /// Preserve with AllMembers = true keeps this class and every Include overload, even though
    /// none of them is called from within the class.
    /// </summary>
    [Foundation.Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        /// <summary>
        /// Each read names a CGImageProperties getter directly, so that getter gets a static
        /// reference; the discards throw the values away.
        /// </summary>
        void Include(CoreGraphics.CGImageProperties cGImageProperties)
        {
            _ = cGImageProperties.Tiff;
            _ = cGImageProperties.Jfif;
            _ = cGImageProperties.Exif;
            _ = cGImageProperties.Png;
            _ = cGImageProperties.Iptc;
            _ = cGImageProperties.Gps;
        }

        /// <summary>
        /// The IOSurfaceOptions type is referenced by the signature. The loop reaches the
        /// properties only through GetType on the argument, which needs a non-null argument.
        /// </summary>
        void Include(IOSurface.IOSurfaceOptions iOSurfaceOptions)
        {
            // GetProperties returns only public properties, so non-public members get no reference
            // from these loops.
            foreach (System.Reflection.PropertyInfo field in iOSurfaceOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Groups the VideoToolbox option and specification types with two AVFoundation video
        /// settings types. To keep another type, add a parameter here or write a new overload; each
        /// overload needs its own list of parameter types to compile.
        /// </summary>
        void Include(VideoToolbox.VTCompressionProperties vTCompressionProperties,
                    VideoToolbox.VTVideoEncoderSpecification vTVideoEncoderSpecification,
                    VideoToolbox.VTEncodeFrameOptions vTEncodeFrameOptions,
                    VideoToolbox.VTDecompressionProperties vTDecompressionProperties,
                    VideoToolbox.VTPixelTransferProperties vTPixelTransferProperties,
                    VideoToolbox.VTVideoDecoderSpecification vTVideoDecoderSpecification,
                    VideoToolbox.VTDecompressionResolutionOptions vTDecompressionResolutionOptions,
                    VideoToolbox.VTPropertyOptions vTPropertyOptions,
                    VideoToolbox.VTMultiPassStorageCreationOptions vTMultiPassStorageCreationOptions,
                    AVFoundation.AVVideoCleanApertureSettings aVVideoCleanApertureSettings,
                    AVFoundation.AVVideoPixelAspectRatioSettings aVVideoPixelAspectRatioSettings)
        {
            // vTVideoEncoderSpecification appears only in the signature, while every other
            // parameter of this overload also gets a loop over its properties.
            foreach (System.Reflection.PropertyInfo field in vTCompressionProperties.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            // Each loop repeats the same pattern for one argument; their order has no effect.
            foreach (System.Reflection.PropertyInfo field in vTVideoDecoderSpecification.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in vTEncodeFrameOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in vTDecompressionProperties.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in vTDecompressionResolutionOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in vTPropertyOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in vTMultiPassStorageCreationOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in aVVideoCleanApertureSettings.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in aVVideoPixelAspectRatioSettings.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in vTPixelTransferProperties.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers CoreMedia's sample-buffer attachment settings and HEVC temporal-level info
        /// settings, with one loop per argument.
        /// </summary>
        void Include(CoreMedia.CMSampleBufferAttachmentSettings cMSampleBufferAttachmentSettings,
                CoreMedia.CMHevcTemporalLevelInfoSettings cMHevcTemporalLevelInfoSettings)
        {
            foreach (System.Reflection.PropertyInfo field in cMSampleBufferAttachmentSettings.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }

            foreach (System.Reflection.PropertyInfo field in cMHevcTemporalLevelInfoSettings.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers SearchKit's text analysis type through a single argument and loop.
        /// </summary>
        void Include(SearchKit.SKTextAnalysis sKTextAnalysis)
        {
            foreach (System.Reflection.PropertyInfo field in sKTextAnalysis.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers two CoreGraphics types: color conversion options and PDF outline options.
        /// </summary>
        void Include(CoreGraphics.CGColorConversionOptions cGColorConversionOptions, CoreGraphics.CGPDFOutlineOptions cGPDFOutlineOptions)
        {
            foreach (System.Reflection.PropertyInfo field in cGColorConversionOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in cGPDFOutlineOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers the Security key exchange parameter type.
        /// </summary>
        void Include(Security.SecKeyKeyExchangeParameter secKeyKeyExchangeParameter)
        {
            foreach (System.Reflection.PropertyInfo field in secKeyKeyExchangeParameter.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }
        /// <summary>
        /// Covers four CoreBluetooth types. advertisementData is referenced only by the signature;
        /// the other three also get loops.
        /// </summary>
        void Include(CoreBluetooth.CBCentralInitOptions cBCentralInitOptions,
                    CoreBluetooth.AdvertisementData advertisementData,
                    CoreBluetooth.PeripheralScanningOptions peripheralScanningOptions,
                    CoreBluetooth.RestoredState restoredState)
        {
            foreach (System.Reflection.PropertyInfo field in cBCentralInitOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in peripheralScanningOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in restoredState.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }


        /// <summary>
        /// Covers CoreML model metadata.
        /// </summary>
        void Include(CoreML.MLModelMetadata mLModelMetadata)
        {
            foreach (System.Reflection.PropertyInfo field in mLModelMetadata.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers CoreVideo's Metal texture attributes.
        /// </summary>
        void Include(CoreVideo.CVMetalTextureAttributes cVMetalTextureAttributes)
        {
            foreach (System.Reflection.PropertyInfo field in cVMetalTextureAttributes.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers MetalKit's texture loader options.
        /// </summary>
        void Include(MetalKit.MTKTextureLoaderOptions mTKTextureLoaderOptions)
        {
            foreach (System.Reflection.PropertyInfo field in mTKTextureLoaderOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers five SceneKit option types, each with its own loop in the order of the
        /// parameters.
        /// </summary>
        void Include(SceneKit.SCNProgramSemanticOptions sCNProgramSemanticOptions,
                    SceneKit.SCNHitTestOptions sCNHitTestOptions,
                    SceneKit.SCNSceneLoadingOptions sCNSceneLoadingOptions,
                    SceneKit.SCNRenderingOptions sCNRenderingOptions,
                    SceneKit.SCNShaderModifiers sCNShaderModifiers)
        {
            foreach (System.Reflection.PropertyInfo field in sCNProgramSemanticOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in sCNHitTestOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in sCNSceneLoadingOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in sCNRenderingOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in sCNShaderModifiers.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers PdfKit's document attributes and document write options.
        /// </summary>
        void Include(PdfKit.PdfDocumentAttributes pdfDocumentAttributes, PdfKit.PdfDocumentWriteOptions pdfDocumentWriteOptions)
        {
            foreach (System.Reflection.PropertyInfo field in pdfDocumentAttributes.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in pdfDocumentWriteOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers Vision's image options.
        /// </summary>
        void Include(Vision.VNImageOptions vNImageOptions)
        {
            foreach (System.Reflection.PropertyInfo field in vNImageOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers three CoreImage option types: image representation, raw filter and image provider
        /// options.
        /// </summary>
        void Include(CoreImage.CIImageRepresentationOptions cIImageRepresentationOptions,
                    CoreImage.CIRawFilterOptions cIRawFilterOptions,
                     CoreImage.CIImageProviderOptions cIImageProviderOptions)
        {
            foreach (System.Reflection.PropertyInfo field in cIImageRepresentationOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in cIRawFilterOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
            foreach (System.Reflection.PropertyInfo field in cIImageProviderOptions.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers the Photos live photo editing option type.
        /// </summary>
        void Include(Photos.PHLivePhotoEditingOption pHLivePhotoEditingOption)
        {
            foreach (System.Reflection.PropertyInfo field in pHLivePhotoEditingOption.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers CoreData's UserInfo type.
        /// </summary>
        void Include(CoreData.UserInfo userInfo)
        {
            foreach (System.Reflection.PropertyInfo field in userInfo.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

        /// <summary>
        /// Covers ScriptingBridge's SBApplication, the one parameter here that is an application
        /// object rather than an options type.
        /// </summary>
        void Include(ScriptingBridge.SBApplication sBApplication)
        {
            foreach (System.Reflection.PropertyInfo field in sBApplication.GetType().GetProperties())
            {
                field.SetValue(new object(), new object());
            }
        }

    }
}
