// Missing class: the PDF types that ImageConverter's PDF path hands to the native BrImgPDF library's setup call
// (NativeMethods.BrImgPdfSetup: 0 default, 2 high compression, 3 password, 4 PDF/A with colour profiles).
namespace Elravo.Libraries.Converter
{
    internal static class BsCsdk
    {
        internal enum CsdkBrpdfType : uint
        {
            Brpdf_type_normal = NativeMethods.PDF_DEF,
            Brpdf_type_high_comp = NativeMethods.PDF_HIGH_COMP,
            Brpdf_type_password = NativeMethods.PDF_AES_256,
            Brpdf_type_pdfa = NativeMethods.PDF_A,
        }
    }
}
