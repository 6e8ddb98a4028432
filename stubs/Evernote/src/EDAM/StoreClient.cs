// Stand-in for the Evernote SDK's generated store clients: one Thrift call (send the args, read the reply or the declared exception).
using System;
using Evernote.EDAM.Error;
using Thrift;
using Thrift.Protocol;

namespace Evernote.EDAM
{
    public abstract class StoreClient
    {
        readonly TProtocol iprot;
        readonly TProtocol oprot;
        int seqid;

        protected StoreClient(TProtocol prot)
        {
            iprot = prot;
            oprot = prot;
        }

        /// <summary>
        /// Field 0 of the reply holds the result; fields 1, 2, 3 the user, system and not-found exceptions.
        /// </summary>
        protected T Call<T>(string method, Action<TProtocol> writeArgs, Func<TProtocol, T> readResult, TType resultType)
        {
            oprot.WriteMessageBegin(new TMessage(method, TMessageType.Call, ++seqid));
            oprot.WriteStructBegin(new TStruct(method + "_args"));
            writeArgs(oprot);
            TFields.WriteStructEnd(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();

            TMessage message = iprot.ReadMessageBegin();
            if (message.Type == TMessageType.Exception)
            {
                var error = TApplicationException.Read(iprot);
                iprot.ReadMessageEnd();
                throw error;
            }
            T result = default(T);
            bool hasResult = false;
            Exception declared = null;
            TFields.ReadFields(iprot, f =>
            {
                switch (f.ID)
                {
                    case 0 when f.Type == resultType: result = readResult(iprot); hasResult = true; return true;
                    case 1 when f.Type == TType.Struct: declared = TFields.ReadStruct<EDAMUserException>(iprot); return true;
                    case 2 when f.Type == TType.Struct: declared = TFields.ReadStruct<EDAMSystemException>(iprot); return true;
                    case 3 when f.Type == TType.Struct: declared = TFields.ReadStruct<EDAMNotFoundException>(iprot); return true;
                    default: return false;
                }
            });
            iprot.ReadMessageEnd();
            // When a reply holds both a result in field 0 and a declared exception, this stub
            // throws the exception, unlike the SDK's generated clients, which check the result
            // first and return it.
            if (declared != null)
            {
                throw declared;
            }
            if (!hasResult)
            {
                throw new TApplicationException(method + " failed: unknown result", 5);
            }
            return result;
        }
    }
}
