namespace Elravo.Libraries.Windows.Converter;

using System.IO;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Converter;

/// <summary>
/// Definition of a class that copies the file to the destination.
/// </summary>
public class FileConverter : IFileConverter
{
    /// <inheritdoc />
    public async Task ConvertFileName(string src, string dst)
    {
        await Task.Run(() =>
        {
            // File.Copy without overwrite throws if dst already exists.
            File.Copy(src, dst);
        });
    }
}
