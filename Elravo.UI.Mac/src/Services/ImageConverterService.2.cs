using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class ImageConverterService : IImageConverterService
    {
        /// <summary>
        /// Resolves a converter from the Elravo DI container on each call.
        /// </summary>
        public IImageConverter GetImageConverter()
        {
            return RDI.Resolve<IImageConverter>();
        }
    }
}
