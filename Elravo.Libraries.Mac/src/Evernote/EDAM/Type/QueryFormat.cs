using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Evernote.EDAM.Type {
  /// <summary>
  /// <p>DEPRECATED field -  The <code>SEXP</code> format is being retired. Queries in SEXP format are now parsed on the server and no longer have access to extended syntax. API clients are encouraged to translate their queries to use this updated syntax.</p>
  /// </summary>
  public enum QueryFormat
    : int {
    /// <summary>
    /// Fixed Thrift wire values. SEXP stays listed only so that existing serialized values can
    /// still be decoded.
    /// </summary>
    USER = 1,
    SEXP = 2,
  }
}
