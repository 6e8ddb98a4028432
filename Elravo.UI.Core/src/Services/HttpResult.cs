/*
 * Pairs a value with an HTTP status code; Dispose disposes the value when it is IDisposable and
 * otherwise, including for null, does nothing.
 */
using System;
using System.Net;

namespace Elravo.UI.Core.Services {
  public struct HttpResult<T>:IDisposable {
    public HttpStatusCode StatusCode {
      get {
        return this.statusCode;
      }
      private set {
        this.statusCode = value;
      }
    }
    private HttpStatusCode statusCode;

    public T Value {
      get {
        return this.v;
      }
      private set {
        this.v = value;
      }
    }

    public HttpResult(T value, HttpStatusCode statusCode) {
      this.v = value;
      this.statusCode = statusCode;
    }

    private T v;

    /// <summary>
    /// Copies of the struct share one Value object.
    /// </summary>
    public void Dispose() {
      var d = this.v as IDisposable;
      if (d != null) { d.Dispose(); }
    }
  }
}
