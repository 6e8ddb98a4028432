/*
 * One page of note search results. Notes and notebooks start as empty lists, so callers can append
 * to them without null checks.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    public class NoteItems
    {
        public List<IWebNote> Notes
        {
            get;
            set;
        } = new List<IWebNote>();

        public List<IWebNotebook> Notebooks
        {
            get;
            set;
        } = new List<IWebNotebook>();
    }
}
