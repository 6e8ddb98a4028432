using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Parameter of EdgeCut adjustments.
    /// </summary>
    [DataContract]
    public class EdgeCutParameter
    {
        /// <summary>
        /// The range and maximum value to the left hand side
        /// </summary>
        [DataMember]
        public ParameterRange LeftMm { get; set; }
        /// <summary>
        /// The range, and maximum value to the right hand side
        /// </summary>
        [DataMember]
        public ParameterRange RightMm { get; set; }
        /// <summary>
        /// The range, and maximum value to the top
        /// </summary>
        [DataMember]
        public ParameterRange TopMm { get; set; }
        /// <summary>
        /// The range, and maximum value to the bottom
        /// </summary>
        [DataMember]
        public ParameterRange BottomMm { get; set; }
        /// <summary>
        /// Indicates if setting value is reversed
        /// </summary>
        [DataMember]
        public bool IsReversedSignOfDevicePanel { get; set; }
        /// <summary>
        /// Available papersource that can set Edge Cut. 
        /// </summary>
        [DataMember]
        public List<ScanPaperSource> AvailableEdgeCutPaperSources { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="leftMm"><see cref="LeftMm"/></param>
        /// <param name="rightMm"><see cref="RightMm"/></param>
        /// <param name="topMm"><see cref="TopMm"/></param>
        /// <param name="bottomMm"><see cref="BottomMm"/></param>
        /// <param name="isReversedSignOfDevicePanel">True if the sign of integer value in Device CQ is reversed</param>
        /// <param name="availableEdgeCutPaperSources"><see cref="AvailableEdgeCutPaperSources"/></param>
        public EdgeCutParameter(ParameterRange leftMm, ParameterRange rightMm, ParameterRange topMm, ParameterRange bottomMm, bool isReversedSignOfDevicePanel, List<ScanPaperSource> availableEdgeCutPaperSources)
        {
            // Ranges and the list are stored by reference, so later changes to the passed list
            // show up here.
            this.LeftMm = leftMm;
            this.RightMm = rightMm;
            this.TopMm = topMm;
            this.BottomMm = bottomMm;
            this.IsReversedSignOfDevicePanel = isReversedSignOfDevicePanel;
            this.AvailableEdgeCutPaperSources = availableEdgeCutPaperSources;
        }
    }
}
