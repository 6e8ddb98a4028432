/*
 * Names two scan color tone modes with the values 0 and 1, plus alias names that reuse those same
 * two values. Because aliases share values, a switch cannot list both COLORTONEMODE_PHOTO and
 * ColorMode as separate cases.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {

  #region Enums
  public enum ScanColorToneMode {
    COLORTONEMODE_DOCUMENT = 0,
    COLORTONEMODE_PHOTO = 1,
    ColorMode = COLORTONEMODE_PHOTO,
    Highlight = COLORTONEMODE_DOCUMENT,
    // Named by Elravo.ADK (037/048) and not held above
    TruenGray = COLORTONEMODE_PHOTO,
    /// <summary>
    /// This is 0, like COLORTONEMODE_DOCUMENT and the enum's default, so an unset field reads as
    /// document mode.
    /// </summary>
    Undefined = COLORTONEMODE_DOCUMENT,

  }
  
  #endregion
  
}

#endregion Designer generated code
