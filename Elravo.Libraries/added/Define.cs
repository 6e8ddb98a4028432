// Missing class: the native library that NativeMethods' BrImgPDF imports name (on Linux the stand-in stubs/BrImgPDF, libBrImgPDF.so).
namespace Elravo.Libraries.Converter
{
    internal static class Define
    {
        internal const string BrImgPdfWrapperFileName = "BrImgPDF";
    }
}
