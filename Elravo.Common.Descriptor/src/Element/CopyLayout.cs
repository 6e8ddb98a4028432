/*
 * Names copy page layouts. Every member has its own value from 1 to 28 with no aliases, and 0 is
 * unnamed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum CopyLayout {
    LAYOUT_NORMAL = 1,
    LAYOUT_2IN1 = 2,
    LAYOUT_2IN1ID = 3,
    LAYOUT_2IN1ID_LR = 4,
    LAYOUT_4IN1 = 5,
    LAYOUT_POSTER1TO3X3 = 6,
    /// <summary>
    /// Layout1 is 7, not LAYOUT_NORMAL (1), so the two are never equal.
    /// </summary>
    Layout1 = 7,
    SingleSide_3in1 = 8,
    SingleSide_4in1 = 9,
    // Named by Elravo.ADK (037/048) and not held above
    Centering = 10,
    CornerUpperLeft = 11,
    Fit = 12,
    Free = 13,
    ImageRepeat = 14,
    MarginErasure = 15,
    Bit1 = 16,
    Bit2 = 17,
    Bit2IdLandscape = 18,
    Bit2IdPortrait = 19,
    Bit4 = 20,
    Bit9Enlarged4 = 21,
    ICopyOrientedLandscape = 22,
    IdCopyOrientedPortraitHorizontally = 23,
    IdCopyOrientedPortraitVertically = 24,
    Off = 25,
    PosterPortrai3x3 = 26,
    PosterPortrait = 27,
    // named by the Mac front end's services (006)
    PAGE9_IN_ONEPAGE = 28,
  }
  
  #endregion
  
}

#endregion Designer generated code
