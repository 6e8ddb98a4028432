/*
 * Six sharing levels numbered 0 to 5; READ_NOTEBOOK is 0, so a default or unset value reads as
 * READ_NOTEBOOK.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Evernote.EDAM.Type {
  public enum SharedNotebookPrivilegeLevel
    : int {
    READ_NOTEBOOK = 0,
    MODIFY_NOTEBOOK_PLUS_ACTIVITY = 1,
    READ_NOTEBOOK_PLUS_ACTIVITY = 2,
    GROUP = 3,
    FULL_ACCESS = 4,
    BUSINESS_FULL_ACCESS = 5,
  }
}
