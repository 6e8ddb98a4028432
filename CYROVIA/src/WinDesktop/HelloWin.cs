/*
 * Returns a fixed greeting string.
 */
namespace CYROVIA.WinDesktop
{
  public class HelloWin
  {
    public string Get()
    {
      return "HelloWin";
    }
  }
}
