/*
 * Two integer roles, ADMIN as 1 and NORMAL as 2; a default value of 0 matches neither of them.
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
  public enum BusinessUserRole
    : int {
    ADMIN = 1,
    NORMAL = 2,
  }
}
