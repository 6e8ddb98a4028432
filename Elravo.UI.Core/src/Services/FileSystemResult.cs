/*
 * Immutable struct pairing a value with a FileSystemError that outside code sets only through the
 * constructor; a default instance holds default values for both.
 */
namespace Elravo.UI.Core.Services {
  public struct FileSystemResult<T> {
    public FileSystemError Error {
      get {
        return this.e;
      }
      private set {
        this.e = value;
      }
    }
    public T Value {
      get {
        return this.v;
      }
      private set {
        this.v = value;
      }
    }

    public FileSystemResult(T result, FileSystemError error) {
      this.v = result;
      this.e = error;
    }

    private FileSystemError e;
    private T v;
  }
}
