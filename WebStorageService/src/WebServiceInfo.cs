/*
 * Carries a service's client id and secret, its stored tokens and its redirect URL. The setters
 * are protected, so only derived classes assign the values, while any code can read them.
 */
namespace WebStorageService
{
    public class WebServiceInfo
    {
        public string ClientId
        {
            get;
            protected set;
        }

        public string ClientSecret
        {
            get;
            protected set;
        }

        public string RefreshToken
        {
            get;
            protected set;
        }

        public string AccessToken
        {
            get;
            protected set;
        }

        public string RedirectURL
        {
            get;
            protected set;
        }
    }


}
