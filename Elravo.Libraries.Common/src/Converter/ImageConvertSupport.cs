/*
 * Describes what an image converter accepts and produces. ImageConvertCapability bundles a set of
 * supported types with an OCR language list and an auto-rotate flag. SupportedImageConvertFileType
 * keeps its input and output types internally as FileType and converts between FileType and
 * ImageFileType through two private switch mappings. Its support checks first convert the
 * requested type and then look it up, returning false instead of throwing when the type has no
 * mapping or the list is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Converter
{
    public class ImageConvertCapability
    {
        public ImageConvertCapability(SupportedImageConvertFileType fileType, List<string> OCRLanguages = null, bool isAutoRotate = false)
        {
            this.supportedFileTypes = fileType;
            // A null language list is replaced by an empty one, so supportedOCRLanguages is never
            // null.
            this.supportedOCRLanguages = OCRLanguages ?? new List<string>();
            this.IsAutoRotateSupported = isAutoRotate;
        }
        public SupportedImageConvertFileType supportedFileTypes { get; }
        public List<string> supportedOCRLanguages { get; }
        public bool IsAutoRotateSupported { get; }
    }

    /// <summary>
    ///  描述图片格式转换工具支持的文件格式
    /// </summary>
    public class SupportedImageConvertFileType
    {
        /// <summary>
        /// Stored as FileType; the ImageFileType constructor fills these with mapped values, while
        /// the FileType constructor keeps the caller's own lists, which may be null.
        /// </summary>
        List<FileType> InputImages;
        List<FileType> OutputImages;

        /// <summary>
        /// Maps ImageFileType to FileType. Any value without a case throws ElravoCoreException
        /// with UNDEFINED.
        /// </summary>
        FileType ImageFileType2FileTypeConverter(ImageFileType fileType)
        {
            // Aliases collapse here: JPG and JPEG both become FileType.JPEG, and JP2K and J2K both
            // become FileType.JP2K.
            switch (fileType)
            {
                case ImageFileType.PNG:
                    return FileType.PNG;
                case ImageFileType.TIFF:
                    return FileType.TIFF;
                case ImageFileType.JPG:
                    return FileType.JPEG;
                case ImageFileType.JP2K:
                    return FileType.JP2K;
                case ImageFileType.BMP:
                    return FileType.BMP;
                case ImageFileType.GIF:
                    return FileType.GIF;
                case ImageFileType.PDF:
                    return FileType.PDF;
                case ImageFileType.JPEG:
                    return FileType.JPEG;
                case ImageFileType.J2K:
                    return FileType.JP2K;
                default:
                    break;
            }
            throw new ElravoCoreException(ElravoCoreErrorCode.UNDEFINED);
        }

        /// <summary>
        /// Reverse mapping used by the ImageFileType list properties; FileType.JPEG comes back as
        /// JPG, and PDF or any other unlisted value falls through to JPG, so ImageFileType.PDF read
        /// back through InputImageFileTypes appears as JPG.
        /// </summary>
        ImageFileType FileType2ImageFileTypeConverter(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.PNG:
                    return ImageFileType.PNG;
                case FileType.TIFF:
                    return ImageFileType.TIFF;
                case FileType.JPEG:
                    return ImageFileType.JPG;
                case FileType.JP2K:
                    return ImageFileType.JP2K;
                case FileType.BMP:
                    return ImageFileType.BMP;
                case FileType.GIF:
                    return ImageFileType.GIF;
                default:
                    break;
            }
            return ImageFileType.JPG;
        }

        public SupportedImageConvertFileType(List<ImageFileType> input, List<ImageFileType> output)
        {
            InputImages = new List<FileType>();
            OutputImages = new List<FileType>();
            // An unmapped ImageFileType makes the constructor throw ElravoCoreException, and a
            // null list throws from the foreach.
            foreach (var inputImageFileType in input)
            {
                InputImages.Add(this.ImageFileType2FileTypeConverter(inputImageFileType));
            }
            foreach (var outputImageFileType in output)
            {
                OutputImages.Add(this.ImageFileType2FileTypeConverter(outputImageFileType));
            }
        }

        public SupportedImageConvertFileType(List<FileType> input, List<FileType> output)
        {
            InputImages = input;
            OutputImages = output;
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that edits it changes what the support
        /// checks report.
        /// </summary>
        public List<FileType> Input
        {
            get { return this.InputImages; }
        }

        public List<FileType> Output
        {
            get { return this.OutputImages; }
        }

        /// <summary>
        /// Builds a fresh list on each read, so edits to the returned list do not affect the stored
        /// types.
        /// </summary>
        public List<ImageFileType> InputImageFileTypes
        {
            get
            {
                var list = new List<ImageFileType>();
                foreach (var inputImageFileType in this.InputImages)
                {
                    list.Add(this.FileType2ImageFileTypeConverter(inputImageFileType));
                }
                return list;
            }
        }

        public List<ImageFileType> OutputImageFIleTypes
        {
            get
            {
                var list = new List<ImageFileType>();
                foreach (var outputImageFileType in this.OutputImages)
                {
                    list.Add(this.FileType2ImageFileTypeConverter(outputImageFileType));
                }
                return list;
            }
        }

        public bool IsSupportedInput(ImageFileType fileType)
        {
            try
            {
                // The exception the mapping throws for an unmapped type is caught here and turned
                // into false.
                return this.IsSupportedInput(this.ImageFileType2FileTypeConverter(fileType));
            }
            catch
            {
                return false;
            }
        }

        public bool IsSupportedOutput(ImageFileType fileType)
        {
            try
            {
                // Same conversion and fallback as IsSupportedInput, checked against the output
                // list.
                return this.IsSupportedOutput(this.ImageFileType2FileTypeConverter(fileType));
            }
            catch
            {
                return false;
            }
        }

        public bool IsSupportedInput(FileType fileType)
        {
            try
            {
                // The catch covers a null list, which can only come from the FileType constructor.
                return this.InputImages.Contains(fileType);
            }
            catch
            {
                return false;
            }
        }

        public bool IsSupportedOutput(FileType fileType)
        {
            try
            {
                return this.OutputImages.Contains(fileType);
            }
            catch
            {
                return false;
            }
        }
    }
}
