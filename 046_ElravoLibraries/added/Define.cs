// Missing class: the native library that NativeMethods' BrImgPDF imports name (Windows only; absent here).
namespace Elravo.Libraries.Converter
{
    internal static class Define
    {
        internal const string BrImgPdfWrapperFileName = "BrImgPDF";
    }
}
