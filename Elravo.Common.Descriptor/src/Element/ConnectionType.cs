/*
 * Names connection kinds. Many of the aliases fold onto a few values, while other names get values
 * of their own.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  public enum ConnectionType {
    IPV4_NETWORK = 0,
    USB = 1,
    BLUETOOTH = 2,
    NFC = 3,
    REMOTE_GCP = 4,
    Ews = 7,
    USB_DIRECT = 9,
    // Named by Elravo.ADK (037/048) and not held above
    Bluetooth = BLUETOOTH,
    /// <summary>
    /// IF_LAN, Lan, Network, Ethernet and ConnectionType_Net all equal IPV4_NETWORK, which is 0.
    /// Comparing any of them to another succeeds, and ToString on 0 may return any of these names.
    /// </summary>
    IF_LAN = IPV4_NETWORK,
    Lan = IPV4_NETWORK,
    Mfp = 5,
    Msp = 6,
    Network = IPV4_NETWORK,
    Remote = 10,
    Usb = USB,
    // Named by Elravo.ADK (037/048) and not held above
    ConnectionType_Bluetooth = BLUETOOTH,
    ConnectionType_Net = IPV4_NETWORK,
    ConnectionType_Usb = USB,
    Ethernet = IPV4_NETWORK,
    /// <summary>
    /// This name is 11, not 0, so a default-initialized value equals IPV4_NETWORK rather than none.
    /// </summary>
    none = 11,
    COMMON_TYPE_COMMON_NETWORK = 12,
    COMMON_TYPE_USB = 13,
    CT_Network = 14,
    CT_USB = 15,
    LPD = 16,
    /// <summary>
    /// The values run from 0 to 18, and only 8 is unnamed.
    /// </summary>
    WSD = 17,
    // named by the Mac push scan (006 PushScanInfo)
    WIFI = 18,
  }
  
  #endregion
  
}

#endregion Designer generated code
