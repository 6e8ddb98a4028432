/*
 * Immutable holder for four icon path strings, background, body, frame and mark, which are drawn
 * stacked as one icon; the constructor sets them once and nothing changes them afterwards.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// 重ね合わせて表示するアイコンの表示オブジェクト。
    /// </summary>
    public class LayeredIconDisplayObject
    {
        /// <summary>
        /// 背景アイコン
        /// </summary>
        public string Background { get; private set; }

        /// <summary>
        /// 本体アイコン
        /// </summary>
        public string Body { get; private set; }

        /// <summary>
        /// 枠アイコン
        /// </summary>
        public string Frame { get; private set; }

        /// <summary>
        /// マーク
        /// </summary>
        public string Mark { get; private set; }

        public LayeredIconDisplayObject(string background, string body, string frame, string mark)
        {
            // No argument is checked, so null or empty strings are stored as given.
            this.Background = background;
            this.Body = body;
            this.Frame = frame;
            this.Mark = mark;
        }
    }
}
