namespace Elravo.Libraries.Common.Email
{
    /// <summary>
    /// Outlook (Microsoft Graph) mail sender that OutlookEmailServiceProvider resolves through RDI.
    /// </summary>
    public interface IOutLookServiceWrapper : IMicrosoftGraphsServiceWrapperBase, IEmailSender
    {
    }
}
