/*
 * Declares a conversion that takes a source string and a destination string and completes as a
 * Task.
 */
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Converter
{
    public interface IFileConverter
    {
        Task ConvertFileName(string src, string dst);
    }
}
