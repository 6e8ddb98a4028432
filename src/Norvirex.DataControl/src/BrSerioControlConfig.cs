// Norvirex.DataControl: connection settings of a Serio/Phoenix session (device address, account, user agent).
namespace Norvirex.DataControl
{
    public interface IBrSerioControlConfig
    {
        void setNodeName(string nodeName);
        string getNodeName();
        void setUsername(string username);
        string getUsername();
        void setPassword(string password);
        string getPassword();
        void setUA(string userAgent);
        string getUA();
    }
}

namespace Norvirex.DataControl
{
    public partial class BrSerioControlImpl
    {
    /// <summary>
    /// The node name is the device authority: a host or address, optionally with ":port".
    /// </summary>
    public class Config : IBrSerioControlConfig
    {
        private string nodeName;
        private string username;
        private string password;
        private string userAgent;

        public void setNodeName(string nodeName) { this.nodeName = nodeName; }
        public string getNodeName() { return nodeName; }
        public void setUsername(string username) { this.username = username; }
        public string getUsername() { return username; }
        public void setPassword(string password) { this.password = password; }
        public string getPassword() { return password; }
        public void setUA(string userAgent) { this.userAgent = userAgent; }
        public string getUA() { return userAgent; }
    }
}
}
