/*
 * No merging, or which side the front page takes in a merge.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum IMAGEMERGETYPE
    {
        MERGE_NONE,
        MERGE_FRONTPAGEONLEFT,
        MERGE_FRONTPAGEONTOP,
        MERGE_FRONTPAGEONRIGHT,
        MERGE_FRONTPAGEONBOTTOM,
    }
}
