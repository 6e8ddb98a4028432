namespace Norvirex.AppDevKit.UpdateCheck.ETC.Log
{
    /// <summary>
    /// Receives the XML exchanged with the update server.
    /// </summary>
    public interface ILogger
    {
        void WriteXML(string xml, string title);
    }
}
