/*
 * Holds the recipients, attachments, subject and body of one mail. Static helpers turn an address
 * list into one semicolon-separated string and split such a string back into addresses.
 */
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Email {

  /// <summary>
  /// 送信先リスト編集用
  /// </summary>
  public class MailItem {

    public  List<string> To { get; set; }
    public  List<string> CC { get; set; }

    public  List<string> BCC { get; set; }

    public  List<string> AttachFiles { get; set; }

    public  string Subject { get; set; }
    public  string MessageBody { get; set; }

    /// <summary>
    /// 送信先を；区切りの文字列に
    /// </summary>
    public static string GetAddressesString(List<string> addresses) {

      // Each address is followed by "; ", including the last one, so ["a", "b"] gives "a; b; ".
      var wk = "";
      foreach (var img in addresses)
        wk += img + "; ";

      return wk;
    }

    public static string[] GetReceiversStringArray(string addresses) {

      // Every space is removed, not only the outer ones. For example, "a; b; " splits into "a",
      // "b" and a trailing empty entry.
      var mails = addresses.Split(';'); // 記号でSplitしつつ配列にぶち込む
      for (var i = 0; i < mails.Length; i++)
        mails[i] = mails[i].Replace(" ", ""); // もし空白があったら消す

      return mails;
    }

  }
}
