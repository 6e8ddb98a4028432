/*
 * Passes SNMP get and set community names into BrSnmpPacket's static container, either as two
 * strings or unpacked from a CommunityNameInfo.
 */
using Norvirex.Common.DeviceControl;
using Elravo.Functions.ADK;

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
