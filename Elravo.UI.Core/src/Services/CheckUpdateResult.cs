/*
 * Wraps an update URL, and an update counts as present only when that URL is neither null nor
 * empty.
 */
namespace Elravo.UI.Core.Services {
  public class CheckUpdateResult  {
    public string URL {
      get;
    }
    
    public bool UpdateExists {
      get {
        return string.IsNullOrEmpty(this.URL) == false;
      }
    }

    public CheckUpdateResult(string url) {
      this.URL = url;
    }
  }
}
