/*
 * Returns one page of service-wide search results, with the notebooks from the constructor placed
 * before the notes. GetNoteItems treats notebooks and notes as one list: notebooks fill positions
 * 0 to notebookCount-1, and notes follow. Offset and length are split across the two parts, and
 * only the part that falls on notes is sent to the service's SearchAllNotes. Any failure returns
 * an empty NoteItems.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evernote.EDAM.Type;

namespace WebStorageService
{
    /// <summary>
    /// サービス全体を対象とした検索結果
    /// </summary>
    public class EvernoteServiceSearchResult : EvernoteSearchResult
    {
        /// <summary>
        /// 検索結果に含めるノートブック
        /// </summary>
        private List<Notebook> _notebooks;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="count">検索結果の件数</param>
        /// <param name="searchKey">検索キーワード</param>
        /// <param name="notebooks">検索結果に含めるノートブック</param>
        /// <param name="service">サービス</param>
        public EvernoteServiceSearchResult(int count, string searchKey, List<Notebook> notebooks, EvernoteService service)
            : base(count, searchKey, service)
        {
            _itemCount = count;
            _searchKey = searchKey;
            _notebooks = notebooks;
            _service = service;
        }

        /// <summary>
        /// ノートブックとノートを指定した範囲で取得する
        /// </summary>
        /// <param name="offset">取得開始位置</param>
        /// <param name="length">取得件数</param>
        /// <param name="cancelToken">キャンセルトークン</param>
        /// <returns>取得したアイテム。失敗した場合は空</returns>
        public override async Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken)
        {
            try
            {
                // A zero count skips all work through the catch and returns an empty NoteItems.
                if (_itemCount == 0)
                {
                    throw new Exception();
                }

                // These hold the window that remains for notes after the notebooks have taken
                // their share of the requested range.
                var currentOffset = offset;
                var currentLength = length;
                var addedCount = 0;
                var items = new NoteItems();

                // 先頭にノートブックを並べる
                if (_notebooks != null)
                {
                    var notebookCount = _notebooks.Count;
                    // The page starts inside the notebook part. Example: 3 notebooks, offset 1 and
                    // length 5 add notebooks 1 and 2, so addedCount is 2.
                    if (notebookCount > currentOffset)
                    {
                        for (var i = currentOffset; i < currentOffset + currentLength && i < notebookCount; i++)
                        {
                            items.Notebooks.Add(new EvernoteNotebook(_notebooks[i], _service));
                            addedCount++;
                        }
                        // When notebooks alone fill the page, the note search is skipped. A length
                        // of 0 also returns here, with nothing added.
                        if (addedCount == length)
                        {
                            return items;
                        }
                        // Notes start right after the last notebook. In the example above, notes
                        // are read from offset 0 with length 5-2=3.
                        currentOffset = 0;
                        currentLength -= addedCount;
                    }
                    else
                    {
                        // The page starts after every notebook. Example: 3 notebooks and offset 5
                        // give a note offset of 2, with the length unchanged.
                        currentOffset -= notebookCount;
                    }
                }

                // 残りをノートで埋める
                var notes = await Task.Run(() =>
                {
                    // If _notebooks is null, the original offset and length go to SearchAllNotes
                    // unchanged.
                    return _service.SearchAllNotes(_searchKey, currentOffset, currentLength, cancelToken);
                }).ConfigureAwait(false);
                items.Notes.AddRange(notes);
                return items;
            }
            catch (Exception)
            {
                // Any exception, including cancellation, yields an empty NoteItems rather than a
                // partial page.
                return new NoteItems();
            }
        }
    }
}
