/*
 * Bundles OAuth client settings with a note-service kind, then a factory turns that bundle into a
 * concrete service.
 */
using AuthController;

namespace WebStorageService
{
  public class WebNoteServiceInfo : WebServiceInfo
  {
    public NoteServiceKind Kind { get; }
    public WebNoteServiceInfo(NoteServiceKind kind
      , string clientId, string clientSecret, string redirectURL, string refreshToken = null, string accessToken = null)
    {
      // Credentials go into inherited WebServiceInfo properties; tokens default to null.
      this.Kind = kind;
      ClientId = clientId;
      ClientSecret = clientSecret;
      RedirectURL = redirectURL;
      RefreshToken = refreshToken;
      AccessToken = accessToken;
    }
  }

  public class NoteService
  {
    public static IWebNoteService CreateService(WebNoteServiceInfo serviceInfo, ProxySettings proxy)
    {
      IWebNoteService service = null;
      // Only Evernote is handled; other kinds return null, and a null serviceInfo throws here.
      if (serviceInfo.Kind == NoteServiceKind.Evernote)
      {
        service = new EvernoteService(serviceInfo, proxy);
      }
      return service;
    }
  }
}
