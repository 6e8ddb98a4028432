/*
 * Keeps the OAuth sign-in state for one cloud service account: its type, display name, refresh and
 * access tokens, and whether it is signed in. Properties change only through a constructor or
 * ClearAll. Copy builds a new instance with the same values.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.Email {
  /// <summary>
  /// oauth 認証情報
  /// </summary>
  public class OutLookServiceinfo {
    /// <summary>
    /// Stays OUTLOOK when the parameterless constructor is used.
    /// </summary>
    public CloudServiceType Type { get; private set; } = CloudServiceType.OUTLOOK;    // クラウドタイプ

    // 認証情報
    public string DisplayName { get; private set; }
    public string RefreshToken { get; private set; }
    public string AccessToken { get; private set; }
    public bool IsSignIn { get; private set; }


    public OutLookServiceinfo() {
      this.ClearAll();
    }

    public OutLookServiceinfo(CloudServiceType type,
                         string displayName,
                         string refreshToken,
                         string accessToken,
                         bool isSignIn) {
      this.ClearAll();
      this.Type = type;
      this.DisplayName = displayName;
      this.RefreshToken = refreshToken;
      this.AccessToken = accessToken;
      this.IsSignIn = isSignIn;

    }

    /// <summary>
    /// 値のクリア
    /// </summary>
    public void ClearAll() {
      // Type is left unchanged; only the sign-in details are emptied.
      DisplayName = "";
      RefreshToken = "";
      AccessToken = "";
      IsSignIn = false;
    }

    public OutLookServiceinfo Copy() {
      // The copy keeps Type along with every sign-in detail.
      return new OutLookServiceinfo(Type, DisplayName, RefreshToken, AccessToken,IsSignIn);
    }

  }
}
