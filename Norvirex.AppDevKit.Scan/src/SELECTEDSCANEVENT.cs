/*
 * Scan button actions: image, OCR, email or file, valued 0 to 3.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum SELECTEDSCANEVENT
    {
        SCANTOIMAGE,
        SCANTOOCR,
        SCANTOEMAIL,
        SCANTOFILE,
    }
}
