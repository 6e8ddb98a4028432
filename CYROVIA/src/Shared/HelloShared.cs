/*
 * Returns a fixed greeting string.
 */
namespace CYROVIA.Shared
{
  public class HelloShared
  {
    public string Get()
    {
      return "HelloShared";
    }
  }
}
