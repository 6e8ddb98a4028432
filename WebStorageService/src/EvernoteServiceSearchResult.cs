/*
 * Serves one page of a combined search listing in which all notebooks come first and the matching
 * notes follow. The offset and length index into that combined sequence. Notebooks inside the
 * window are wrapped as EvernoteNotebook objects. The rest of the window is requested from
 * SearchAllNotes, with the offset moved past the notebooks. Any exception, including a zero item
 * count, yields an empty NoteItems.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    public class EvernoteServiceSearchResult : EvernoteSearchResult
    {
        private List<Evernote.EDAM.Type.Notebook> _notebooks;

        public override async Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken)
        {
            try
            {
                if (_itemCount == 0)
                {
                    throw new Exception();
                }

                // These copies are adjusted as notebooks use up part of the window. The original
                // length is kept for the full-page check below.
                int tempOff = offset;
                int tempLength = length;
                int notebookCount = 0;
                NoteItems noteItems = new NoteItems();

                if (_notebooks != null)
                {
                    int notebookIndex = _notebooks.Count;
                    // Example: with 3 notebooks, offset 1 and length 5, notebooks 1 and 2 are
                    // added (count 2). Notes are then requested at offset 0 with length 3.
                    if (notebookIndex > tempOff)
                    {
                        for (int i = tempOff; i < tempOff + tempLength && i < notebookIndex; i++)
                        {
                            noteItems.Notebooks.Add(
                                new EvernoteNotebook(_notebooks[i], _service)
                            );
                            notebookCount++;
                        }

                        // When notebooks alone fill the requested length, no note search is made.
                        if (notebookCount == length)
                        {
                            return noteItems;
                        }
                        tempOff = 0;
                        tempLength -= notebookCount;
                    }
                    else
                    {
                        // The window starts after all notebooks, so the note offset skips them.
                        // With 3 notebooks, offset 5 becomes note offset 2 and the length is
                        // unchanged.
                        tempOff -= notebookIndex;
                    }
                }

                // The notebook list may be null; then the offset and length pass to the note
                // search unchanged.
                List<IWebNote> noteList =
                    await Task.Run(() => { return _service.SearchAllNotes(_searchKey, tempOff, tempLength, cancelToken); })
                    .ConfigureAwait(false);
                noteItems.Notes.AddRange(noteList);
                return noteItems;
            }
            catch (Exception)
            {
                return new NoteItems();
            }
        }

        public EvernoteServiceSearchResult(int count, string searchKey, List<Evernote.EDAM.Type.Notebook> notebooks, EvernoteService service)
            :base(count, searchKey, service)
        {
            _itemCount = count;
            _searchKey = searchKey;
            _notebooks = notebooks;
            _service = service;
        }
    }
}
