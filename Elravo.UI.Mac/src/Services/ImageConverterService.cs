/*
 * Hands out the IImageConverter registered in the RDI container, looking it up on every call.
 */
using Elravo.Common.DI;
using Elravo.UI.Core.Services;
using Elravo.Libraries.Common.Converter;

namespace Elravo.UI.Mac.Services;

public class ImageConverterService : IImageConverterService
{
    public IImageConverter GetImageConverter()
    {
        return RDI.Resolve<IImageConverter>();
    }
}
