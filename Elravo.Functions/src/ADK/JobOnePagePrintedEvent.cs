/*
 * An empty type that SerioEvent holds as a property; it carries no data.
 */
namespace Elravo.Functions.ADK
{
    public class JobOnePagePrintedEvent
    {
    }
}
