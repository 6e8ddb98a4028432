// Stand-in for the Evernote SDK (Evernote.EDAM.Type): the fields of User, Notebook, Note and Resource that EvernoteService reads.
using System.Collections.Generic;
using Thrift.Protocol;

namespace Evernote.EDAM.Type
{
    public class User : TBase
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string ShardId { get; set; }

        /// <summary>
        /// Only the listed field ids with the expected wire type are stored. Any other field,
        /// including a known id sent with another type, leaves its property unchanged, while the
        /// SDK's User keeps many more fields.
        /// </summary>
        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.I32: Id = iprot.ReadI32(); return true;
                case 2 when f.Type == TType.String: Username = iprot.ReadString(); return true;
                case 3 when f.Type == TType.String: Email = iprot.ReadString(); return true;
                case 14 when f.Type == TType.String: ShardId = iprot.ReadString(); return true;
                default: return false;
            }
        });

        /// <summary>
        /// Every field is written whatever it holds, so an Id that was never set goes out as field
        /// 1 with the value 0. The SDK's generated Write sends only the fields marked as set.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("User"));
            TFields.WriteI32(oprot, 1, Id);
            TFields.WriteString(oprot, 2, Username);
            TFields.WriteString(oprot, 3, Email);
            TFields.WriteString(oprot, 14, ShardId);
            TFields.WriteStructEnd(oprot);
        }
    }

    public class Notebook : TBase
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        /// <summary>Milliseconds since the Unix epoch.</summary>
        public long ServiceUpdated { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.String: Guid = iprot.ReadString(); return true;
                case 2 when f.Type == TType.String: Name = iprot.ReadString(); return true;
                case 8 when f.Type == TType.I64: ServiceUpdated = iprot.ReadI64(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("Notebook"));
            TFields.WriteString(oprot, 1, Guid);
            TFields.WriteString(oprot, 2, Name);
            TFields.WriteI64(oprot, 8, ServiceUpdated);
            TFields.WriteStructEnd(oprot);
        }
    }

    public class Note : TBase
    {
        public string Guid { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        /// <summary>Milliseconds since the Unix epoch.</summary>
        public long Updated { get; set; }
        public List<Resource> Resources { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.String: Guid = iprot.ReadString(); return true;
                case 2 when f.Type == TType.String: Title = iprot.ReadString(); return true;
                case 3 when f.Type == TType.String: Content = iprot.ReadString(); return true;
                case 7 when f.Type == TType.I64: Updated = iprot.ReadI64(); return true;
                case 13 when f.Type == TType.List: Resources = TFields.ReadList<Resource>(iprot); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("Note"));
            TFields.WriteString(oprot, 1, Guid);
            TFields.WriteString(oprot, 2, Title);
            TFields.WriteString(oprot, 3, Content);
            // As with User, Updated is always written, so a note whose time was never set carries
            // 0 rather than leaving field 7 out.
            TFields.WriteI64(oprot, 7, Updated);
            TFields.WriteList(oprot, 13, Resources);
            TFields.WriteStructEnd(oprot);
        }
    }

    public class Resource : TBase
    {
        public string Guid { get; set; }
        public Data Data { get; set; }
        public string Mime { get; set; }
        public ResourceAttributes Attributes { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.String: Guid = iprot.ReadString(); return true;
                case 3 when f.Type == TType.Struct: Data = TFields.ReadStruct<Data>(iprot); return true;
                case 4 when f.Type == TType.String: Mime = iprot.ReadString(); return true;
                case 11 when f.Type == TType.Struct: Attributes = TFields.ReadStruct<ResourceAttributes>(iprot); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("Resource"));
            TFields.WriteString(oprot, 1, Guid);
            TFields.WriteStruct(oprot, 3, Data);
            TFields.WriteString(oprot, 4, Mime);
            TFields.WriteStruct(oprot, 11, Attributes);
            TFields.WriteStructEnd(oprot);
        }
    }

    public class Data : TBase
    {
        public byte[] BodyHash { get; set; }
        public int Size { get; set; }
        public byte[] Body { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 1 when f.Type == TType.String: BodyHash = iprot.ReadBinary(); return true;
                case 2 when f.Type == TType.I32: Size = iprot.ReadI32(); return true;
                case 3 when f.Type == TType.String: Body = iprot.ReadBinary(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("Data"));
            TFields.WriteBinary(oprot, 1, BodyHash);
            TFields.WriteI32(oprot, 2, Size);
            TFields.WriteBinary(oprot, 3, Body);
            TFields.WriteStructEnd(oprot);
        }
    }

    public class ResourceAttributes : TBase
    {
        /// <summary>Milliseconds since the Unix epoch.</summary>
        public long Timestamp { get; set; }
        public string FileName { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 2 when f.Type == TType.I64: Timestamp = iprot.ReadI64(); return true;
                case 10 when f.Type == TType.String: FileName = iprot.ReadString(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("ResourceAttributes"));
            TFields.WriteI64(oprot, 2, Timestamp);
            TFields.WriteString(oprot, 10, FileName);
            TFields.WriteStructEnd(oprot);
        }
    }
}
