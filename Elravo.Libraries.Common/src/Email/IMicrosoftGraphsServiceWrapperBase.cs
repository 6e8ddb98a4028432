/*
 * Initializes with scopes and a login token, signs in under an owner handle that defaults to
 * IntPtr.Zero, signs out, and reads the login token.
 */
using Elravo.Libraries.Common.Cloud;
using System;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Email
{
    public interface IMicrosoftGraphsServiceWrapperBase
    {
        string GetLoginToken();
        void Initialize(String[] Scopes, String logintoken = "");
        Task<OAuthResult> Signin(IntPtr owner = new IntPtr());
        Task Signout();
    }
}
