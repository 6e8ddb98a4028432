/*
 * Immutable path-and-argument pair that compares by value, ignoring letter case ordinally in both
 * Equals and GetHashCode so that equal instances hash alike.
 */
using System;

namespace Elravo.UI.Core.Services {
  public class AssociatedFileInfo : IEquatable<AssociatedFileInfo> {
    /// <summary>
    /// 関連付けアプリケーションのパス
    /// </summary>
    public string Path {
      get;
    }

    /// <summary>
    /// アプリケーション起動に渡す引数
    /// </summary>
    public string Argument {
      get;
    }

    public AssociatedFileInfo(string path, string argument) {
      this.Path = path;
      this.Argument = argument;
    }

    public override bool Equals(object obj) {
      var other = obj as AssociatedFileInfo;
      if (other == null) {
        return false;
      }

      return this.Equals(other);
    }

    public override int GetHashCode() {
      // Null parts hash as empty, and XOR means swapping path and argument gives the same hash,
      // though Equals still tells them apart.
      return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Path ?? string.Empty)
          ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.Argument ?? string.Empty);
    }

    public bool Equals(AssociatedFileInfo info) {
      if (info == null) {
        return false;
      }

      // string.Equals counts two nulls as equal.
      return string.Equals(this.Path, info.Path, StringComparison.OrdinalIgnoreCase)
          && string.Equals(this.Argument, info.Argument, StringComparison.OrdinalIgnoreCase);
    }
  }

}
