/*
 * Passes SNMP get and set community names to BrSnmpPacket, either as two strings or taken from the
 * Get and Set of a CommunityNameInfo.
 */
using Elravo.Functions.ADK;

using Norvirex.Common.DeviceControl;

namespace Elravo.ADK.Utility
{
    public class ADKCommunityName : IADKCommunityName
    {
        public void InjectCommunityNameContainer(string get, string set)
        {
            BrSnmpPacket.InjectCommunityNameContainer(get, set);
        }

        public void InjectCommunityNameContainer(CommunityNameInfo communityNameInfo)
        {
            BrSnmpPacket.InjectCommunityNameContainer(communityNameInfo.Get, communityNameInfo.Set);
        }
    }
}
