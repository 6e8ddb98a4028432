// Query2 (written from its callers): marks the classes that are written out as query XML.
namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    public interface IXml
    {
    }
}
