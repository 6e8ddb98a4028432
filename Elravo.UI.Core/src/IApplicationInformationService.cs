namespace Elravo.UI.Core
{
    /// <summary>
    /// Product facts shown to the user, each returned as a plain string.
    /// </summary>
    public interface IApplicationInformationService
    {
        string GetVersion ();
        string GetCopyright ();
        string GetProductName ();
        string GetCompanyName ();
    }
}
