/*
 * Names copy enlarge and reduce types. Only EnlargeReduceType_Ratio aliases an earlier member, and
 * 0 is unnamed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum CopyEnlargeReduceType {
    COPYENLARGEREDUCETYPE_RATIO = 1,
    COPYENLARGEREDUCETYPE_FITTOPAGE = 2,
    COPYENLARGEREDUCETYPE_PAPERSIZESCALE = 3,
    // Named by Elravo.ADK (037/048) and not held above
    EnlargeReduceType_Fit = 4,
    EnlargeReduceType_Ratio = COPYENLARGEREDUCETYPE_RATIO,
    Invalid = 5,
    Percent_100 = 6,
    Percent_Fit = 7,
    FitToPage = 8,
    /// <summary>
    /// The highest value is 9. Numbers above it have no name.
    /// </summary>
    Reduce = 9,
  }
  
  #endregion
  
}

#endregion Designer generated code
