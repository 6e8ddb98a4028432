/*
 * Three group roles numbered 1 to 3: member, admin and owner; the default value 0 names none of
 * them.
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
  public enum SponsoredGroupRole
    : int {
    GROUP_MEMBER = 1,
    GROUP_ADMIN = 2,
    GROUP_OWNER = 3,
  }
}
