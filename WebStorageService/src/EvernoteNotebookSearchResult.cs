/*
 * Fetches one page of the notes in a single Evernote notebook that match the stored search key.
 * The synchronous service call runs on a worker thread. Any failure returns an empty NoteItems
 * instead of throwing, and so does an item count of zero.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;

namespace WebStorageService
{
    public class EvernoteNotebookSearchResult : EvernoteSearchResult
    {
        private Evernote.EDAM.Type.Notebook _notebook;

        public override async Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken)
        {
            try
            {
                // This throw only routes the empty case into the catch below, which returns an
                // empty NoteItems without calling the service.
                if (_itemCount == 0)
                {
                    throw new Exception();
                }
                NoteItems noteItems = new NoteItems();
                // GetNotes returns a List directly, so Task.Run keeps that blocking call off the
                // caller's thread. The continuation runs without the captured context.
                List<IWebNote> noteList =
                    await Task.Run(() => { return _service.GetNotes(_notebook, offset, length, cancelToken, _searchKey); })
                    .ConfigureAwait(false);

                noteItems.Notes.AddRange(noteList);
                return noteItems;
            }
            catch(Exception)
            {
                return new NoteItems();
            }
        }

        public EvernoteNotebookSearchResult(int count, string searchKey, Evernote.EDAM.Type.Notebook notebook, EvernoteService service)
            : base(count, searchKey, service)
        {
            _notebook = notebook;
        }
    }
}
