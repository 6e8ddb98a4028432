/*
 * Two reminder email choices: DO_NOT_SEND as 1 and SEND_DAILY_EMAIL as 2; 0 matches neither.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Evernote.EDAM.Type {
  public enum ReminderEmailConfig
    : int {
    DO_NOT_SEND = 1,
    SEND_DAILY_EMAIL = 2,
  }
}
