/*
 * Returns the HTML for the redirect page that matches a success, error or cancel outcome.
 */
namespace Elravo.Libraries.Common.Cloud
{
    public interface ICloudRedirectHTMLHandler
    {
        string GetRedirectHTML(MessageType type);
    }
}
