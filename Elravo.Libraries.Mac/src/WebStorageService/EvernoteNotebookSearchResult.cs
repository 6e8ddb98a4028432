/*
 * Returns one page of notes from a single notebook for a search keyword. The notebook comes from
 * the constructor, and the count, keyword and service are inherited from EvernoteSearchResult.
 * GetNoteItems hands the notebook, offset, length and keyword to the service's GetNotes on a
 * thread-pool thread. Any failure comes back as an empty NoteItems.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evernote.EDAM.Type;

namespace WebStorageService
{
    /// <summary>
    /// ノートブックを対象とした検索結果
    /// </summary>
    public class EvernoteNotebookSearchResult : EvernoteSearchResult
    {
        /// <summary>
        /// 検索対象のノートブック
        /// </summary>
        private Notebook _notebook;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="count">検索結果の件数</param>
        /// <param name="searchKey">検索キーワード</param>
        /// <param name="notebook">検索対象のノートブック</param>
        /// <param name="service">サービス</param>
        public EvernoteNotebookSearchResult(int count, string searchKey, Notebook notebook, EvernoteService service)
            : base(count, searchKey, service)
        {
            _notebook = notebook;
        }

        /// <summary>
        /// ノートを指定した範囲で取得する
        /// </summary>
        /// <param name="offset">取得開始位置</param>
        /// <param name="length">取得件数</param>
        /// <param name="cancelToken">キャンセルトークン</param>
        /// <returns>取得したアイテム。失敗した場合は空</returns>
        public override async Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken)
        {
            try
            {
                // With a zero result count, this throw jumps straight to the catch, so an empty
                // NoteItems is returned without calling the service.
                if (_itemCount == 0)
                {
                    throw new Exception();
                }

                var items = new NoteItems();
                // GetNotes runs on a thread-pool thread, and ConfigureAwait(false) lets the
                // continuation run without the captured context.
                var notes = await Task.Run(() =>
                {
                    return _service.GetNotes(_notebook, offset, length, cancelToken, _searchKey);
                }).ConfigureAwait(false);
                items.Notes.AddRange(notes);
                return items;
            }
            catch (Exception)
            {
                // Every exception, cancellation included, ends here, so callers cannot tell a
                // failure from a page with no notes.
                return new NoteItems();
            }
        }
    }
}
