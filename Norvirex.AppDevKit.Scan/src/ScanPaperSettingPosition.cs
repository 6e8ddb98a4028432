using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Position of the paper for each paper source.
    /// </summary>
    [DataContract]
    public class ScanPaperSettingPosition
    {
        /// <summary>
        /// Paper position
        /// </summary>
        public enum ScanPaperPotision
        {
            /// <summary>
            /// left.
            /// </summary>
            LEFT,
            /// <summary>
            /// center.
            /// </summary>
            CENTER,
            /// <summary>
            /// right.
            /// </summary>
            RIGHT,
            /// <summary>
            /// top.
            /// </summary>
            TOP,
            /// <summary>
            /// bottom.
            /// </summary>
            BOTTOM,
            // Named by Elravo.ADK (037/048) and not held above
            Bottom = BOTTOM,
            Center = CENTER,
            Left = LEFT,
            Right = RIGHT,
            Top = TOP,

        }
        /// <summary>
        /// Horizontal position on the flatbed
        /// </summary>
        [DataMember]
        public ScanPaperPotision FlatbedX;
        /// <summary>
        /// Vertical position on the flatbed
        /// </summary>
        [DataMember]
        public ScanPaperPotision FlatbedY;
        /// <summary>
        /// Horizontal position in the ADF
        /// </summary>
        [DataMember]
        public ScanPaperPotision AdfX;
        /// <summary>
        /// Vertical position in the ADF
        /// </summary>
        [DataMember]
        public ScanPaperPotision AdfY;
        /// <summary>
        /// Horizontal position in the card slot
        /// </summary>
        [DataMember]
        public ScanPaperPotision CardslotX;
        /// <summary>
        /// Vertical position in the card slot
        /// </summary>
        [DataMember]
        public ScanPaperPotision CardslotY;
    }

}
