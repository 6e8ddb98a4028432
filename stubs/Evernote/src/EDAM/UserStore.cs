// Stand-in for the Evernote SDK (Evernote.EDAM.UserStore): the UserStore calls EvernoteService makes.
using Evernote.EDAM.Type;
using Thrift.Protocol;

namespace Evernote.EDAM.UserStore
{
    public static class Constants
    {
        public const short EDAM_VERSION_MAJOR = 1;
        public const short EDAM_VERSION_MINOR = 28;
    }

    public static class UserStore
    {
        public class Client : StoreClient
        {
            public Client(TProtocol prot) : base(prot)
            {
            }

            public bool checkVersion(string clientName, short edamVersionMajor, short edamVersionMinor)
            {
                return Call("checkVersion", o =>
                {
                    TFields.WriteString(o, 1, clientName);
                    TFields.WriteI16(o, 2, edamVersionMajor);
                    TFields.WriteI16(o, 3, edamVersionMinor);
                }, i => i.ReadBool(), TType.Bool);
            }

            public User getUser(string authenticationToken)
            {
                return Call("getUser", o => TFields.WriteString(o, 1, authenticationToken),
                    i => TFields.ReadStruct<User>(i), TType.Struct);
            }

            public string getNoteStoreUrl(string authenticationToken)
            {
                return Call("getNoteStoreUrl", o => TFields.WriteString(o, 1, authenticationToken),
                    i => i.ReadString(), TType.String);
            }
        }
    }
}
