/*
 * Word handling adds only a PDF support check to the base.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Common.MSOffice
{
    public interface IMSWord : IMSOfficeBase
    {
        bool IsPDFSupported();
    }
}
