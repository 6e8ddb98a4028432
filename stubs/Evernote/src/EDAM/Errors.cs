// Stand-in for the Evernote SDK (Evernote.EDAM.Error): the exceptions the stores declare.
using Thrift;
using Thrift.Protocol;

namespace Evernote.EDAM.Error
{
    /// <summary>
    /// The request was refused: bad data, permission, expired or invalid authentication.
    /// </summary>
    public class EDAMUserException : TException, TBase
    {
        public EDAMErrorCode ErrorCode { get; set; }
        public string Parameter { get; set; }

        public override string Message => ErrorCode + (Parameter != null ? " (" + Parameter + ")" : "");

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.I32: ErrorCode = (EDAMErrorCode)iprot.ReadI32(); return true;
                case 2 when f.Type == TType.String: Parameter = iprot.ReadString(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("EDAMUserException"));
            TFields.WriteI32(oprot, 1, (int)ErrorCode);
            TFields.WriteString(oprot, 2, Parameter);
            TFields.WriteStructEnd(oprot);
        }
    }

    /// <summary>
    /// The service failed or limits the caller; RateLimitDuration is the wait in seconds.
    /// </summary>
    public class EDAMSystemException : TException, TBase
    {
        string message;

        public EDAMErrorCode ErrorCode { get; set; }
        public int RateLimitDuration { get; set; }

        public override string Message => message ?? ErrorCode.ToString();

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.I32: ErrorCode = (EDAMErrorCode)iprot.ReadI32(); return true;
                case 2 when f.Type == TType.String: message = iprot.ReadString(); return true;
                case 3 when f.Type == TType.I32: RateLimitDuration = iprot.ReadI32(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("EDAMSystemException"));
            TFields.WriteI32(oprot, 1, (int)ErrorCode);
            TFields.WriteString(oprot, 2, message);
            // Field 3 is written even when RateLimitDuration was never set, so it goes out as 0.
            // The SDK's EDAMSystemException writes this optional field only once it has been set.
            TFields.WriteI32(oprot, 3, RateLimitDuration);
            TFields.WriteStructEnd(oprot);
        }
    }

    /// <summary>
    /// A guid named in the request does not exist.
    /// </summary>
    public class EDAMNotFoundException : TException, TBase
    {
        public string Identifier { get; set; }
        public string Key { get; set; }

        public override string Message => "Not found: " + Identifier + " " + Key;

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.String: Identifier = iprot.ReadString(); return true;
                case 2 when f.Type == TType.String: Key = iprot.ReadString(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("EDAMNotFoundException"));
            TFields.WriteString(oprot, 1, Identifier);
            TFields.WriteString(oprot, 2, Key);
            TFields.WriteStructEnd(oprot);
        }
    }
}
