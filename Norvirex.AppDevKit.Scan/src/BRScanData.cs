using System.Runtime.InteropServices;
using System.Drawing;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Unit is 1/1200 inch.
    /// </summary>
    public struct AXIS
    {
        /// <summary>
        /// The unit is 1/1200 inch: 8.5 inches is 10200, and 1 mm is about 47. Unsigned, so
        /// positions cannot be negative.
        /// </summary>
        public uint x;              //!< X-axis coordinate
        public uint y;              //!< Y-axis coordinate
    }

    /// <summary>
    /// Unit is 1/1200 inch.
    /// </summary>
    public struct AXIS_SIGNED
    {
        /// <summary>
        /// The same 1/1200-inch unit as AXIS, but signed, so offsets can be negative.
        /// </summary>
        public int x;                   //!< X-axis coordinate
        public int y;                   //!< Y-axis coordinate
    }

    /// <summary>
    /// Display execution priority
    /// </summary>
    public struct AXIS_BOOL
    {
        /// <summary>
        /// Marshaled as one byte each, matching a native one-byte bool instead of the default
        /// four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool x;              //!< X-axis coordinate
        [MarshalAs(UnmanagedType.U1)]
        public bool y;              //!< Y-axis coordinate
    }

    /// <summary>
    /// "BACKGROUNDREMOVALPARAM" structure defines the parameter to use the background noise removal filter.
    /// </summary>
    public struct BACKGROUNDREMOVALPARAM
    {
        /// <summary>
        /// "true",background noise removal filter is applied
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool remove;         
        /// <summary>
        /// Background noise removal level(0 - 9)
        /// </summary>
        public uint level;           
    };

    /// <summary>
    /// Blank page removal system(detection method).
    /// </summary>
    public enum BLANKREMOVALSYSTEM
    {
        /// <summary>
        /// Blank page detection only
        /// </summary>
        DETECTONLY,
        /// <summary>
        /// Blank page detection and removal
        /// </summary>
        DETECTANDREMOVE
    }

    /// <summary>
    /// "BLANKREMOVALLEVEL" structure defines the detection level of the blank page removal filter.
    /// </summary>
    public struct BLANKREMOVALLEVEL
    {
        /// <summary>
        /// support
        /// </summary>
        public CAPSUPPORT cap;
        /// <summary>
        /// blank page removal value default
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool blankRemovDef;
        /// <summary>
        /// the maximum adjustment value
        /// </summary>
        public int levelMax;
        /// <summary>
        /// the minimum adjustment value
        /// </summary>
        public int levelMin;
        /// <summary>
        /// the default adjustment value
        /// </summary>
        public int levelDef;        
    }

    /// <summary>
    /// "BLANKREMOVALSUPPORT" structure defines the detection method of the blank page removal filter.
    /// </summary>
    public struct BLANKREMOVALSUPPORT
    {
        /// <summary>
        /// support
        /// </summary>
        public CAPSUPPORT cap;
        /// <summary>
        /// blank page removal system(detection method)
        /// </summary>
        public BLANKREMOVALSYSTEM systemType;
        /// <summary>
        /// blank page removal level
        /// </summary>
        public BLANKREMOVALLEVEL blankLevel;

    }             

    /// <summary>
    /// "BLANKREMOVEPARAM" structure defines the parameter to use the blank page removal filter.
    /// </summary>
    public struct BLANKREMOVEPARAM
    {
        /// <summary>
        /// "executed"
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool remove;        
        /// <summary>
        /// blank page removal level
        /// </summary>
        public int level;           
    }

    /// <summary>
    /// "BREEDTHROUGHREMOVALSUPPORT" structure defines the setting range of background show through removal filter
    /// </summary>
    public struct BREEDTHROUGHREMOVALSUPPORT
    {
        /// <summary>
        /// Adjustment level for Black &amp; White
        /// </summary>
        public SUPPORTADJUSTLEVEL blackAndWhite; 
        /// <summary>
        /// Adjustment level for Error diffusion
        /// </summary>
        public SUPPORTADJUSTLEVEL errorDiffusion;
        /// <summary>
        /// Adjustment level for True gray
        /// </summary>
        public SUPPORTADJUSTLEVEL trueGray;      
        /// <summary>
        /// Adjustment level for 24bit Color
        /// </summary>
        public SUPPORTADJUSTLEVEL color24bit;        
    }

    /// <summary>
    /// "AUTOCOLORLEVELSUPPORT" structure defines the setting range of auto color adjustment
    /// </summary>
    public struct AUTOCOLORLEVELSUPPORT
    {
        /// <summary>
        /// Support
        /// </summary>
        public CAPSUPPORT cap;                 
        /// <summary>
        /// Detection level of mono color page(Maximum value)
        /// </summary>
        public int monoColorDetectLevelMax;        
        /// <summary>
        /// Minimum value
        /// </summary>
        public int monoColorDetectLevelMin;       
        /// <summary>
        /// Default value 
        /// </summary>
        public int monoColorDetectLevelDef;       
        /// <summary>
        /// Detection level of mono gray scale page(Maximum value)
        /// </summary>
        public int monoGrayDetectLevelMax;        
        /// <summary>
        /// Minimum value
        /// </summary>
        public int monoGrayDetectLevelMin;        
        /// <summary>
        /// Default value
        /// </summary>
        public int monoGrayDetectLevelDef;        
    }

    /// <summary>
    /// "AUTOCOLORLEVELPARAM" structure defines the setting for auto color adjustment
    /// </summary>
    public struct AUTOCOLORLEVELPARAM
    {
        /// <summary>
        /// Detection level of mono color page(0-9)
        /// </summary>
        public int monoColorDetectLevel;          
        /// <summary>
        /// Detection level of mono gray scale page(0-9)
        /// </summary>
        public int monoGrayDetectLevel;           
    }
}
