/*
 * Six privilege levels with gaps in their numbers (1, 3, 5, 7, 8, 9); casting 2, 4 or 6 gives an
 * unnamed value.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Evernote.EDAM.Type {
  /// <summary>
  /// <p>DEPRECATED</p>
  /// </summary>
  public enum PrivilegeLevel
    : int {
    NORMAL = 1,
    PREMIUM = 3,
    VIP = 5,
    MANAGER = 7,
    SUPPORT = 8,
    ADMIN = 9,
  }
}
