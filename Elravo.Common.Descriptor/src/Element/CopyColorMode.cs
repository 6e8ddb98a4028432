/*
 * Names copy color modes. Only ColorModeColor aliases an earlier value, and 0 has no name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum CopyColorMode {
    COLORMODE_COLOR = 1,
    COLORMODE_MONO = 2,
    AutoDetect = 3,
    // Named by Elravo.ADK (037/048) and not held above
    ColorModeColor = COLORMODE_COLOR,
    /// <summary>
    /// This is 4, not COLORMODE_MONO (2), and Color (5) and Mono (6) are likewise separate values,
    /// so they never compare equal to the first two.
    /// </summary>
    ColorModeMonochrome = 4,
    Color = 5,
    Mono = 6,
  }
  
  #endregion
  
}

#endregion Designer generated code
