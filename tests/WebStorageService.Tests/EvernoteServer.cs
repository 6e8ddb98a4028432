// Test stand-in for Evernote on 127.0.0.1: the UserStore and NoteStore calls EvernoteService makes, answered over
// Thrift binary on HTTP from the notebooks and notes the test put in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Evernote.EDAM.Error;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.Type;
using Thrift.Protocol;
using Thrift.Transport;

sealed class EvernoteServer : LoopbackServer
{
    /// <summary>Server side of a Thrift exchange: reads the request body, collects the reply.</summary>
    sealed class BufferTransport : TTransport
    {
        /// <summary>
        /// One stream serves both directions: built over the request body it is read from position
        /// 0, and built empty it grows as the reply is written.
        /// </summary>
        readonly MemoryStream stream;

        public BufferTransport(byte[] data = null)
        {
            stream = data == null ? new MemoryStream() : new MemoryStream(data);
        }

        public override int Read(byte[] buf, int off, int len) => stream.Read(buf, off, len);
        public override void Write(byte[] buf, int off, int len) => stream.Write(buf, off, len);
        public override void Flush() { }
        /// <summary>
        /// ToArray copies the whole buffer whatever the position, so the reply needs no rewind
        /// before it is sent.
        /// </summary>
        public byte[] ToArray() => stream.ToArray();
    }

    /// <summary>
    /// Notebooks stay in the order AddNote first named them, and listNotebooks writes them in that
    /// order.
    /// </summary>
    readonly List<Notebook> notebooks = new List<Notebook>();
    /// <summary>
    /// Maps each note guid to its notebook guid. Matching and findNoteCounts index it for every
    /// note, so AddNote writes an entry together with each note.
    /// </summary>
    readonly ConcurrentDictionary<string, string> noteNotebook = new ConcurrentDictionary<string, string>();
    readonly List<Note> notes = new List<Note>();

    protected override string AuthorizePath => "/OAuth.action";
    protected override string TokenPath => "/oauth";

    /// <summary>
    /// Reuses the notebook that already has the name, so two AddNote("Receipts", ...) calls put two
    /// notes under one notebook guid; a new name appends a notebook.
    /// </summary>
    public void AddNote(string notebookName, string title, string content)
    {
        var notebook = notebooks.FirstOrDefault(n => n.Name == notebookName);
        if (notebook == null)
        {
            notebook = new Notebook { Guid = NewId("notebook-"), Name = notebookName, ServiceUpdated = 1767323045000 };
            notebooks.Add(notebook);
        }
        var note = new Note { Guid = NewId("note-"), Title = title, Content = content, Updated = 1767323045000 };
        notes.Add(note);
        noteNotebook[note.Guid] = notebook.Guid;
    }

    /// <summary>The token travels inside each call, not in a header.</summary>
    protected override bool IsSignedIn(HttpListenerRequest request) => true;

    protected override void Route(HttpListenerContext context, string method, string path, byte[] body)
    {
        // Only POSTs to the UserStore path and to the NoteStore path of shard s1 are answered; s1
        // is also the ShardId that getUser reports.
        if (method != "POST" || (path != "/edam/user" && path != "/edam/note/s1"))
        {
            Send(context, 404, "text/plain", "");
            return;
        }
        // Arguments go into a map keyed by Thrift field ID. Any struct argument is read as a
        // NoteFilter, because findNoteCounts and findNotes are the only calls here that take one.
        var iprot = new TBinaryProtocol(new BufferTransport(body));
        TMessage call = iprot.ReadMessageBegin();
        var args = new Dictionary<short, object>();
        TFields.ReadFields(iprot, f =>
        {
            switch (f.Type)
            {
                case TType.String: args[f.ID] = iprot.ReadString(); return true;
                case TType.Bool: args[f.ID] = iprot.ReadBool(); return true;
                case TType.I16: args[f.ID] = iprot.ReadI16(); return true;
                case TType.I32: args[f.ID] = iprot.ReadI32(); return true;
                case TType.Struct: args[f.ID] = TFields.ReadStruct<NoteFilter>(iprot); return true;
                default: return false;
            }
        });

        var reply = new BufferTransport();
        var oprot = new TBinaryProtocol(reply);
        // The reply repeats the call's name and sequence ID, and the result struct is named after
        // the call with _result appended.
        oprot.WriteMessageBegin(new TMessage(call.Name, TMessageType.Reply, call.SeqID));
        oprot.WriteStructBegin(new TStruct(call.Name + "_result"));
        // Every call except checkVersion carries the token as field 1. An unknown token gets an
        // EDAMUserException with AUTH_EXPIRED in result field 1 instead of an answer.
        if (call.Name != "checkVersion" && !AccessTokens.ContainsKey((string)args[1]))
        {
            TFields.WriteStruct(oprot, 1, new EDAMUserException { ErrorCode = EDAMErrorCode.AUTH_EXPIRED, Parameter = "authenticationToken" });
        }
        else
        {
            Answer(call.Name, args, oprot);
        }
        TFields.WriteStructEnd(oprot);
        oprot.WriteMessageEnd();
        Send(context, 200, "application/x-thrift", reply.ToArray());
    }

    void Answer(string name, Dictionary<short, object> args, TProtocol oprot)
    {
        switch (name)
        {
            case "checkVersion":
                // Field 2 is the client's major version; the answer is true only when it equals
                // the library's EDAM_VERSION_MAJOR.
                TFields.WriteBool(oprot, 0, (short)args[2] == Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MAJOR);
                break;
            case "getUser":
                TFields.WriteStruct(oprot, 0, new User { Id = 7, Username = "note.user", Email = "note.user@example.test", ShardId = "s1" });
                break;
            case "getNoteStoreUrl":
                TFields.WriteString(oprot, 0, BaseAddress + "/edam/note/s1");
                break;
            case "listNotebooks":
                TFields.WriteList(oprot, 0, notebooks);
                break;
            case "findNoteCounts":
                // Counts the matching notes per notebook guid. With Dinner and Taxi in Receipts,
                // Kyoto in Trips and an empty filter, Receipts maps to 2 and Trips to 1.
                var counts = Matching((NoteFilter)args[2]).GroupBy(n => noteNotebook[n.Guid]).ToDictionary(g => g.Key, g => g.Count());
                TFields.WriteStruct(oprot, 0, new NoteCollectionCounts { NotebookCounts = counts });
                break;
            case "findNotes":
                var found = Matching((NoteFilter)args[2]);
                // Fields 3 and 4 are the offset and the maximum. The page copies guid, title and
                // update value without content. TotalNotes counts all matches before paging, so
                // offset 1 over two matches gives one note and a total of 2.
                var page = found.Skip((int)args[3]).Take((int)args[4]).Select(n => new Note { Guid = n.Guid, Title = n.Title, Updated = n.Updated }).ToList();
                TFields.WriteStruct(oprot, 0, new NoteList { TotalNotes = found.Count, Notes = page });
                break;
            case "getNote":
                var note = notes.FirstOrDefault(n => n.Guid == (string)args[2]);
                if (note == null)
                {
                    // An unknown guid is answered in result field 3, with the guid as the key.
                    TFields.WriteStruct(oprot, 3, new EDAMNotFoundException { Identifier = "Note.guid", Key = (string)args[2] });
                }
                else
                {
                    // Field 3 says whether the caller wants the content; when it is false the note
                    // comes back without it.
                    TFields.WriteStruct(oprot, 0, new Note { Guid = note.Guid, Title = note.Title, Updated = note.Updated, Content = (bool)args[3] ? note.Content : null });
                }
                break;
        }
    }

    List<Note> Matching(NoteFilter filter)
    {
        // A null notebook guid or null Words lets every note pass that test. Words must occur in
        // the title, a space and the content, ignoring case, so "temples" matches Kyoto.
        return notes.Where(n => (filter.NotebookGuid == null || noteNotebook[n.Guid] == filter.NotebookGuid)
            && (filter.Words == null || (n.Title + " " + n.Content).Contains(filter.Words, StringComparison.OrdinalIgnoreCase))).ToList();
    }
}
