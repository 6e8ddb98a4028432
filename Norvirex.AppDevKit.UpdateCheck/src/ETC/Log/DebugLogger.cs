/*
 * Echoes outgoing request XML to the debug output between banner lines tagged with the title;
 * Debug.WriteLine calls run only in builds that define DEBUG.
 */
using System.Diagnostics;

namespace Norvirex.AppDevKit.UpdateCheck.ETC.Log
{
    /// <summary>
    /// Logs the debug messages.
    /// </summary>
    class DebugLogger : ILogger
    {
        #region ILogger implementation

        public void WriteXML(string xml, string title)
        {
            Debug.WriteLine("======= XML ({0}) to Server =======", title);
            Debug.WriteLine(xml);
            Debug.WriteLine("======= End of XML ({0}) to Server =======", title);
        }

        #endregion
    }

}
