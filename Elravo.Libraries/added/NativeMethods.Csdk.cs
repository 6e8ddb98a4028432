// Missing part of NativeMethods: the OCR engine's option-table structures that ImageConverter's OCR path
// (ImageConverter.OCR.cs) fills, and the calls that hand them to the engine's option table (SettingCollection).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Kofax.OmniPageCSDK.Objects;

namespace Elravo.Libraries.Converter
{
    internal static partial class NativeMethods
    {
        /// <summary>The exception code of an output file that another program holds open.</summary>
        internal const int DESCRIPTORINUSE = unchecked((int)0x80040052);

        /// <summary>
        /// Sequential layout keeps the fields in declared order, so Marshal.StructureToPtr writes
        /// them at fixed offsets. The field types fix each width: SKEWINFO is int 4 plus short 2,
        /// padded to 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SKEWINFO { public int wType; public short wSkewMaxValue; }
        /// <summary>
        /// Marshalled size 8: int 4 plus two ushort of 2 bytes each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct DROPOUTINFO { public int wType; public ushort wThreshold; public ushort wWidth; }
        /// <summary>
        /// Marshalled size 12: int 4 plus uint 4 plus byte 1, padded to a multiple of 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct IMAGEENHANCEMENT { public int lSize; public uint dwProcFlags; public byte bEnable; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct ROTATEINFO { public int wType; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct EXCLUSIONINFO { public int wType; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct ZONEINFO { public int wZoningType; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct MAINDOCMODE { public int wFormat; public ushort wColumnCount; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct MAINDOCMODEEX { public int wHyphenType; }
        /// <summary>
        /// Holds only two pointers, so the MAINDOCMODE and MAINDOCMODEEX blocks must already be in
        /// native memory; SetToOPTTable copies the pointer values, not the structures they point
        /// to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct MAINDOCMODE_DATA { public IntPtr lpMainDocMode; public IntPtr lpMainDocModeExt; }
        [StructLayout(LayoutKind.Sequential)]
        internal struct TILE12APPLYINGAREA { public byte bApplyByCoordinates; public ushort wPercentSurface; public ushort wLeft, wTop, wRight, wBottom; }
        /// <summary>
        /// Handles and string pointers are copied as raw values, so whatever they point to must
        /// already exist in native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct RECPDFMODE
        {
            /// <summary>
            /// With default alignment the byte fields sit at offsets 4 and 5 and
            /// wPictureCondensationType at 8. hFileMap follows at 16 in a 64-bit process and at 12
            /// in a 32-bit one.
            /// </summary>
            public int lSize;
            public byte bShowTextLayer;
            public byte bUseNativePDFData;
            public int wPictureCondensationType;
            public IntPtr hFileMap, hObjectMap, hStringToUnicodeMap, hStringToTagMap, hNativePDFMap;
            public IntPtr lpszApostrophString, lpszQuoteLeftString, lpszQuoteRighString, lpszEllipsisString;
        }
        /// <summary>
        /// Six pointers to strings, copied as raw addresses.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct PDFADDRESS { public IntPtr lpszTitle, lpszAuthor, lpszSubject, lpszKeywords, lpszProducer, lpszCreator; }

        /// <summary>Hands a structure to the engine: copied to native memory, its pointer set as the named option.</summary>
        private static void SetToOPTTable<T>(SettingCollection settings, string option, T value) where T : struct
        {
            // Each call takes a fresh block of the structure's marshalled size, for example 8
            // bytes for DROPOUTINFO.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            // fDeleteOld is false because the block is new and holds nothing to release first.
            Marshal.StructureToPtr(value, p, false);
            // The option receives the address of the copy, not the values, so later changes to the
            // managed struct do not reach the engine.
            settings[option].PointerValue = p;
        }

        /// <summary>
        /// Each extension writes to one fixed option name, and the string has to match the name the
        /// engine's table uses.
        /// </summary>
        internal static void SetSkewInfoToOPTTable(this SKEWINFO v, SettingCollection s) => SetToOPTTable(s, "SkewInfo", v);
        internal static void SetDropoutInfoToOPTTable(this DROPOUTINFO v, SettingCollection s) => SetToOPTTable(s, "DropoutInfo", v);
        internal static void SetImageEnhacementInfoToOPTTable(this IMAGEENHANCEMENT v, SettingCollection s) => SetToOPTTable(s, "ImageEnhancement", v);
        internal static void SetRotateInfoToOPTTable(this ROTATEINFO v, SettingCollection s) => SetToOPTTable(s, "RotateInfo", v);
        internal static void SetExclusionInfoToOPTTable(this EXCLUSIONINFO v, SettingCollection s) => SetToOPTTable(s, "ExclusionInfo", v);
        internal static void SetZoneInfoToOPTTable(this ZONEINFO v, SettingCollection s) => SetToOPTTable(s, "ZoneInfo", v);
        internal static void SetMainDocModeDataToOPTTable(this MAINDOCMODE_DATA v, SettingCollection s) => SetToOPTTable(s, "MainDocModeData", v);
        // The older engine's table ("2"): the same values under the older option names.
        internal static void SetSkewInfoToOPTTable2(this SKEWINFO v, SettingCollection s) => SetToOPTTable(s, "SkewInfo2", v);
        internal static void SetDropoutInfoToOPTTable2(this DROPOUTINFO v, SettingCollection s) => SetToOPTTable(s, "DropoutInfo2", v);
        internal static void SetImageEnhacementInfoToOPTTable2(this IMAGEENHANCEMENT v, SettingCollection s) => SetToOPTTable(s, "ImageEnhancement2", v);
        internal static void SetRotateInfoToOPTTable2(this ROTATEINFO v, SettingCollection s) => SetToOPTTable(s, "RotateInfo2", v);
        internal static void SetExclusionInfoToOPTTable2(this EXCLUSIONINFO v, SettingCollection s) => SetToOPTTable(s, "ExclusionInfo2", v);
        internal static void SetZoneInfoToOPTTable2(this ZONEINFO v, SettingCollection s) => SetToOPTTable(s, "ZoneInfo2", v);
        /// <summary>
        /// The older table takes a MAINDOCMODE directly, whereas the newer option takes
        /// MAINDOCMODE_DATA with its two pointers.
        /// </summary>
        internal static void SetMainDocModeToOPTTable2(this MAINDOCMODE v, SettingCollection s) => SetToOPTTable(s, "MainDocMode2", v);

        internal static void SetRecPDFModeToOPTTable(SettingCollection settings, RECPDFMODE current, RECPDFMODE mode, PDFADDRESS address, List<IntPtr> tags, CancellationToken token)
        {
            // A cancelled token throws before any option is written, so neither RecPDF option is
            // half set.
            token.ThrowIfCancellationRequested();
            // mode is a by-value copy, so this change affects only what is written, not the
            // caller's structure.
            mode.bUseNativePDFData = current.bUseNativePDFData;
            SetToOPTTable(settings, "RecPDFMode", mode);
            SetToOPTTable(settings, "RecPDFAddress", address);
        }

        internal static void SetPageProcessControlToOPTTable(SettingCollection settings)
        {
            // A plain integer option set directly, with no native block.
            settings["PageProcessControl"].IntValue = 1;
        }
    }
}
