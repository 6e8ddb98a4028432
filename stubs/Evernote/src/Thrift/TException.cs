// Stand-in for the old Thrift C# runtime (namespace Thrift): the exception types a call can raise.
using System;
using Thrift.Protocol;

namespace Thrift
{
    public class TException : Exception
    {
        public TException()
        {
        }

        public TException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Error reply of the server itself (unknown method, bad arguments ...), read from an Exception message.
    /// </summary>
    public class TApplicationException : TException
    {
        public TApplicationException(string message, int type) : base(message)
        {
            Type = type;
        }

        public int Type { get; }

        public static TApplicationException Read(TProtocol iprot)
        {
            string message = null;
            int type = 0;
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                if (field.ID == 1 && field.Type == TType.String)
                {
                    message = iprot.ReadString();
                }
                else if (field.ID == 2 && field.Type == TType.I32)
                {
                    type = iprot.ReadI32();
                }
                else
                {
                    TProtocolUtil.Skip(iprot, field.Type);
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            return new TApplicationException(message, type);
        }
    }
}
