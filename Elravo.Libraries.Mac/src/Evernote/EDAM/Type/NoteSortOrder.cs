/*
 * Names five ways to order notes, numbered 1 to 5; the default value 0 matches none of them.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Evernote.EDAM.Type {
  /// <summary>
  /// 노트 정렬 순서
  /// </summary>
  public enum NoteSortOrder
    : int {
    CREATED = 1,
    UPDATED = 2,
    RELEVANCE = 3,
    UPDATE_SEQUENCE_NUMBER = 4,
    TITLE = 5,
  }
}
