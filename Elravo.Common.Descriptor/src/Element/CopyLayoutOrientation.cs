/*
 * Names copy layout orientations. Landscape and Portrait alias the first two members, while
 * LandLay and PortLay take new values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum CopyLayoutOrientation {
    LAYOUTORIENTATION_PORTRAIT = 1,
    LAYOUTORIENTATION_LANDSCAPE = 2,
    // Named by Elravo.ADK (037/048) and not held above
    Landscape = LAYOUTORIENTATION_LANDSCAPE,
    Portrait = LAYOUTORIENTATION_PORTRAIT,
    /// <summary>
    /// The values 3 and 4 are distinct from the aliases above, so LandLay is never equal to
    /// Landscape.
    /// </summary>
    LandLay = 3,
    PortLay = 4,
  }
  
  #endregion
  
}

#endregion Designer generated code
