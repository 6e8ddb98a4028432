// Device kit scan-command client (written from the kit's calls): what the device reports about its scanner (QueryDeviceConfiguration).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// Sizes are in tenths of a millimetre, optical resolutions in dpi. Saved with the capabilities (DataContract).
    /// </summary>
    [DataContract]
    public class BrScanCommandDeviceConfiguration
    {
        [DataMember] public BrScanCommandParameters.BrScanProtocolGeneration ScanProtocol { get; set; }
        [DataMember] public BrScanCommandParameters.BrScannerModelSize modelSize { get; set; }
        [DataMember] public int FB_H { get; set; }
        [DataMember] public int FB_V { get; set; }
        [DataMember] public int ADF_H { get; set; }
        [DataMember] public int ADF_V { get; set; }
        /// <summary>
        /// The lists start empty, but DataContract deserialization does not run field initializers,
        /// so a loaded configuration can hold null lists; validate checks each list for null before
        /// use.
        /// </summary>
        [DataMember] public List<BrScanCommandParameters.BrScanMode> ScanModes { get; set; } = new List<BrScanCommandParameters.BrScanMode>();
        [DataMember] public List<BrScanCommandParameters.BrScanSpecialMode> SpecialScanModes { get; set; } = new List<BrScanCommandParameters.BrScanSpecialMode>();
        [DataMember] public List<BrScanCommandParameters.BrScanErrorDetect> ErrorDetects { get; set; } = new List<BrScanCommandParameters.BrScanErrorDetect>();
        [DataMember] public bool AutoDocumentSizeScanSupport { get; set; }
        [DataMember] public BrScanCommandParameters.BrScanDPIType DPIType { get; set; }
        [DataMember] public int FBMaxScanWidth { get; set; }
        [DataMember] public int FBMaxScanHeight { get; set; }
        [DataMember] public int ADFSimplexMaxScanWidth { get; set; }
        [DataMember] public int ADFSimplexMaxScanHeight { get; set; }
        [DataMember] public int ADFSimplexMinScanWidth { get; set; }
        [DataMember] public int ADFSimplexMinScanHeight { get; set; }
        [DataMember] public int ADFDuplexMaxScanWidth { get; set; }
        [DataMember] public int ADFDuplexMaxScanHeight { get; set; }
        [DataMember] public int FBOpticalResolutionWidth { get; set; }
        [DataMember] public int FBOpticalResolutionHeight { get; set; }
        [DataMember] public int ADFSimplexOpticalResolutionWidth { get; set; }
        [DataMember] public int ADFSimplexOpticalResolutionHeight { get; set; }
        [DataMember] public BrScanCommandParameters.BrScanDocumentSideMargin SideMargin { get; set; } = new BrScanCommandParameters.BrScanDocumentSideMargin();

        /// <summary>
        /// Brings the context within what this device does: a mode, special mode or error detection it lacks is
        /// dropped, brightness and contrast are kept within 0-100. The same context is returned.
        /// </summary>
        public BrScanCommandContext validate(BrScanCommandContext context)
        {
            // A null or empty ScanModes list places no limit on the mode. Otherwise an unsupported
            // mode becomes Gray when the device lists it, else the first listed mode. For example,
            // a list that lacks both the requested mode and Gray yields ScanModes[0].
            if (ScanModes != null && ScanModes.Count > 0 && !ScanModes.Contains(context.Mode))
            {
                context.Mode = ScanModes.Contains(BrScanCommandParameters.BrScanMode.Gray) ? BrScanCommandParameters.BrScanMode.Gray : ScanModes[0];
            }

            // None always passes. Unlike ScanModes, a null SpecialScanModes list here rejects
            // every other special mode instead of allowing all of them.
            if (context.Special != BrScanCommandParameters.BrScanSpecialMode.None
                && (SpecialScanModes == null || !SpecialScanModes.Contains(context.Special)))
            {
                context.Special = BrScanCommandParameters.BrScanSpecialMode.None;
            }

            if (context.detectErrors != null)
            {
                // Keeps the requested detections in their order and drops those the device lacks.
                // A null ErrorDetects list empties the request, and a null request is left null.
                context.detectErrors = context.detectErrors.Where(e => ErrorDetects != null && ErrorDetects.Contains(e)).ToList();
            }

            // Automatic size detection stays on only when it was both requested and supported.
            context.AutoDocumentSizeScan = context.AutoDocumentSizeScan && AutoDocumentSizeScanSupport;
            // Clamps brightness and contrast to 0..100: for example, 120 becomes 100 and -5
            // becomes 0.
            context.brightness = Math.Max(0, Math.Min(100, context.brightness));
            context.contrast = Math.Max(0, Math.Min(100, context.contrast));
            // The device's margin always replaces the context's own. A null SideMargin gives a
            // default-constructed margin, so the context never ends up with null.
            context.sideMargin = SideMargin ?? new BrScanCommandParameters.BrScanDocumentSideMargin();
            return context;
        }
    }
}
