/*
 * Holds a page range for a conversion request; the factory returns null for invalid bounds.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common
{
    /// <summary> 変換要求の指定範囲 </summary>
    public struct ConvertRange
    {
        /// <summary> 指定範囲・開始位置 </summary>
        public uint from { get; private set; }

        /// <summary> 指定範囲・終了位置 </summary>
        public uint to { get; private set; }

        /// <summary>
        /// 指定範囲オブジェクトを作ります
        /// <param name="From">指定された"From"。必ず1以上</param>
        /// <param name="To">指定された"To"。必ず1以上</param>
        /// </summary>
        public static ConvertRange? ConvertRangeFactory( uint From, uint To )
        {
            // Both bounds must be at least 1 and From must not exceed To. (3, 5) and (4, 4) give a
            // range, while (5, 3) or (0, 2) give null.
            if ( To >= From && To != 0 && From != 0 )
            {
                return new ConvertRange( From, To );
            }

            return null;
        }

        ConvertRange( uint From, uint To )
        {
            from = From;
            to = To;
        }
    }
}
