// Stand-in for the Evernote SDK (Evernote.EDAM.NoteStore): the NoteStore calls and structs EvernoteService uses.
using System.Collections.Generic;
using Evernote.EDAM.Type;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore
{
    /// <summary>
    /// Only words (field 3) and notebookGuid (field 4) are kept, unlike the SDK's NoteFilter, which
    /// also carries order, ascending, tag guids and more; in this stub those other fields are
    /// skipped when read and never written.
    /// </summary>
    public class NoteFilter : TBase
    {
        public string Words { get; set; }
        public string NotebookGuid { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 3 when f.Type == TType.String: Words = iprot.ReadString(); return true;
                case 4 when f.Type == TType.String: NotebookGuid = iprot.ReadString(); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("NoteFilter"));
            TFields.WriteString(oprot, 3, Words);
            TFields.WriteString(oprot, 4, NotebookGuid);
            TFields.WriteStructEnd(oprot);
        }
    }

    /// <summary>
    /// Only totalNotes (field 2) and notes (field 3) are kept, unlike the SDK's NoteList, which
    /// also has startIndex and further fields; in this stub those are skipped on read and never
    /// written.
    /// </summary>
    public class NoteList : TBase
    {
        public int TotalNotes { get; set; }
        public List<Note> Notes { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            switch (f.ID)
            {
                case 2 when f.Type == TType.I32: TotalNotes = iprot.ReadI32(); return true;
                case 3 when f.Type == TType.List: Notes = TFields.ReadList<Note>(iprot); return true;
                default: return false;
            }
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("NoteList"));
            TFields.WriteI32(oprot, 2, TotalNotes);
            TFields.WriteList(oprot, 3, Notes);
            TFields.WriteStructEnd(oprot);
        }
    }

    /// <summary>
    /// Only notebookCounts (field 1) is kept, unlike the SDK struct, which also has tag counts and
    /// a trash count; in this stub those fields are skipped on read and never written.
    /// </summary>
    public class NoteCollectionCounts : TBase
    {
        /// <summary>Notebook guid to number of notes.</summary>
        public Dictionary<string, int> NotebookCounts { get; set; }

        public void Read(TProtocol iprot) => TFields.ReadFields(iprot, f =>
        {
            if (f.ID != 1 || f.Type != TType.Map)
            {
                return false;
            }
            TMap map = iprot.ReadMapBegin();
            NotebookCounts = new Dictionary<string, int>();
            for (int n = 0; n < map.Count; n++)
            {
                var key = iprot.ReadString();
                NotebookCounts[key] = iprot.ReadI32();
            }
            iprot.ReadMapEnd();
            return true;
        });

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("NoteCollectionCounts"));
            if (NotebookCounts != null)
            {
                oprot.WriteFieldBegin(new TField("notebookCounts", TType.Map, 1));
                oprot.WriteMapBegin(new TMap(TType.String, TType.I32, NotebookCounts.Count));
                foreach (var pair in NotebookCounts)
                {
                    oprot.WriteString(pair.Key);
                    oprot.WriteI32(pair.Value);
                }
                oprot.WriteMapEnd();
                oprot.WriteFieldEnd();
            }
            TFields.WriteStructEnd(oprot);
        }
    }

    public static class NoteStore
    {
        public class Client : StoreClient
        {
            public Client(TProtocol prot) : base(prot)
            {
            }

            public List<Notebook> listNotebooks(string authenticationToken)
            {
                return Call("listNotebooks", o => TFields.WriteString(o, 1, authenticationToken),
                    i => TFields.ReadList<Notebook>(i), TType.List);
            }

            public NoteCollectionCounts findNoteCounts(string authenticationToken, NoteFilter filter, bool withTrash)
            {
                return Call("findNoteCounts", o =>
                {
                    TFields.WriteString(o, 1, authenticationToken);
                    TFields.WriteStruct(o, 2, filter);
                    TFields.WriteBool(o, 3, withTrash);
                }, i => TFields.ReadStruct<NoteCollectionCounts>(i), TType.Struct);
            }

            public NoteList findNotes(string authenticationToken, NoteFilter filter, int offset, int maxNotes)
            {
                return Call("findNotes", o =>
                {
                    TFields.WriteString(o, 1, authenticationToken);
                    TFields.WriteStruct(o, 2, filter);
                    TFields.WriteI32(o, 3, offset);
                    TFields.WriteI32(o, 4, maxNotes);
                }, i => TFields.ReadStruct<NoteList>(i), TType.Struct);
            }

            public Note getNote(string authenticationToken, string guid, bool withContent, bool withResourcesData,
                bool withResourcesRecognition, bool withResourcesAlternateData)
            {
                return Call("getNote", o =>
                {
                    TFields.WriteString(o, 1, authenticationToken);
                    TFields.WriteString(o, 2, guid);
                    TFields.WriteBool(o, 3, withContent);
                    TFields.WriteBool(o, 4, withResourcesData);
                    TFields.WriteBool(o, 5, withResourcesRecognition);
                    TFields.WriteBool(o, 6, withResourcesAlternateData);
                }, i => TFields.ReadStruct<Note>(i), TType.Struct);
            }

            public Resource getResource(string authenticationToken, string guid, bool withData, bool withRecognition,
                bool withAttributes, bool withAlternateData)
            {
                return Call("getResource", o =>
                {
                    TFields.WriteString(o, 1, authenticationToken);
                    TFields.WriteString(o, 2, guid);
                    TFields.WriteBool(o, 3, withData);
                    TFields.WriteBool(o, 4, withRecognition);
                    TFields.WriteBool(o, 5, withAttributes);
                    TFields.WriteBool(o, 6, withAlternateData);
                }, i => TFields.ReadStruct<Resource>(i), TType.Struct);
            }
        }
    }
}
