// Device kit lower layer (written from the kit's calls): the SNMP community names that the kit's requests carry.
namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// The community names for SNMP get and set requests; InjectCommunityNameContainer replaces them for every later request.
    /// </summary>
    public static class BrSnmpPacket
    {
        public static string GetCommunity { get; private set; } = BrSnmpClient.DefaultCommunity;

        public static string SetCommunity { get; private set; } = "internal";

        public static void InjectCommunityNameContainer(string get, string set)
        {
            GetCommunity = get;
            SetCommunity = set;
        }
    }
}
