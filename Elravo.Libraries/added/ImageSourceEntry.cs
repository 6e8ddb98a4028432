// Missing class: one source image of ImageConverter's split input, as ImageConverter.SingleImagesAndPDF.cs and ImageConverter.Contexts.cs use it.
namespace Elravo.Libraries.Converter
{
    internal sealed class ImageSourceEntry<TFile, TImage, TCount, TTemp, TInfo>
    {
        public readonly TFile filename;
        public readonly TImage image;
        public readonly TCount count;
        public readonly TTemp tempFile;
        public readonly TInfo originalFileInfo;

        public ImageSourceEntry(TFile filename, TImage image, TCount count, TTemp tempFile, TInfo originalFileInfo)
        {
            this.filename = filename;
            this.image = image;
            this.count = count;
            this.tempFile = tempFile;
            this.originalFileInfo = originalFileInfo;
        }
    }
}
