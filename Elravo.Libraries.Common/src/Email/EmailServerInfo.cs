/*
 * Holds the settings for one mail server connection: the destination type, address and port,
 * credentials, authentication and encryption flags, and a login token. Values can be set only
 * through a constructor or reset by ClearAll. Copy produces a separate instance with the same
 * values.
 */
using Elravo.Common.Descriptor.Application;

namespace Elravo.Libraries.Common.Email {

  /// <summary>
  /// サーバ情報
  /// </summary>
  public class EmailServerInfo {
    public EmailServerSetting.Types.SendToEmailType Type { get; private set; }            // 送信テストメール先のタイプ
    // メールサーバ情報
    public string Address { get; private set; }
    public int Port { get; private set; }
    public string UserName { get; private set; }
    public string Password { get; private set; }
    public bool ShouldUseAuth { get; private set; }                     // true:認証を常に使う
    public bool ShouldUseCertificate { get; private set; }              // true:暗号化する
    public string LoginToken { get; private set; }                      // OutLook認証用

    public EmailServerInfo(EmailServerSetting.Types.SendToEmailType type,
                           string address,
                           int port,
                           string userName,
                           string password,
                           bool shouldUseAuth,
                           bool shouldUseCertificate,
                           string loginToken) {

      // Resets everything first, then assigns every property from the arguments.
      ClearAll();
      Type = type;
      Address = address;
      UserName = userName;
      Password = password;
      LoginToken = loginToken;
      Port = port;
      ShouldUseAuth = shouldUseAuth;
      ShouldUseCertificate = shouldUseCertificate;
    }

    public EmailServerInfo() {
      this.ClearAll();
    }

    /// <summary>
    /// 値のクリア
    /// </summary>
    public void ClearAll() {
      // The defaults are type NoChange, empty strings, port 25 and both flags off. The
      // parameterless constructor relies on these values.
      Type = EmailServerSetting.Types.SendToEmailType.NoChange;
      Address = "";
      UserName = "";
      Password = "";
      LoginToken = "";
      Port = 25;
      ShouldUseAuth = false;
      ShouldUseCertificate = false;
    }

    public EmailServerInfo Copy() {
      // Passes each current value to the full constructor, so calling ClearAll on one instance
      // later leaves the other unchanged.
      return new EmailServerInfo(Type, Address, Port, UserName, Password, ShouldUseAuth, ShouldUseCertificate, LoginToken);
    }
  }

}
