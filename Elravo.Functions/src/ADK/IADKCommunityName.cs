/*
 * Takes the get and set community names, as two strings or one object.
 */
namespace Elravo.Functions.ADK
{
    public interface IADKCommunityName
    {
        void InjectCommunityNameContainer(string _get, string _set);

        void InjectCommunityNameContainer(CommunityNameInfo communityNameInfo);
    }
}
