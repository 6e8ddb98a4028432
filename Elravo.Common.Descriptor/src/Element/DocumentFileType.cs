/*
 * Names document file types, numbered 1 (PDF) through 9 (TXT).
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum DocumentFileType
    {
        PDF = 1,
        DOC,
        DOCX,
        XLS,
        XLSX,
        PPT,
        PPTX,
        XPS,
        TXT
    }
}
