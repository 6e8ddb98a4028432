/*
 * Six order states numbered 0 to 5; NONE is 0, so an unset field or default value reads as NONE.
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
  public enum PremiumOrderStatus
    : int {
    NONE = 0,
    PENDING = 1,
    ACTIVE = 2,
    FAILED = 3,
    CANCELLATION_PENDING = 4,
    CANCELED = 5,
  }
}
