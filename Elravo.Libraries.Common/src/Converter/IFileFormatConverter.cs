/*
 * Converts src to dst asynchronously and returns a string. The quality value defaults to 100.
 */
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Converter
{
    public interface IFileFormatConverter
    {
        Task<string> ConvertFormat(string src, string dst, long quality = 100);
    }
}
