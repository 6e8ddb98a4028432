/*
 * Two restriction values, 1 and 2; a default of 0 matches neither member.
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
  public enum SharedNotebookInstanceRestrictions
    : int {
    ONLY_JOINED_OR_PREVIEW = 1,
    NO_SHARED_NOTEBOOKS = 2,
  }
}
