// Device kit scan-command client (written from the kit's calls): the scan commands and how each reads its answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Norvirex.Common.Device;
using Norvirex.IO;
using P = Norvirex.Common.DeviceControl.BrScanCommandParameters;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// One command of the scan protocol (see BrScanCommandClient for the wire format).
    /// </summary>
    public abstract class BrScanCommand
    {
        /// <summary>
        /// The single letter that names the command on the wire.
        /// </summary>
        internal abstract string Code { get; }

        /// <summary>
        /// Adds the command's key/value parameters; the base adds none.
        /// </summary>
        internal virtual void AppendParameters(Dictionary<string, string> parameters)
        {
        }

        /// <summary>
        /// Reads what follows the answer line; the state of the answer is returned unless the command learns another.
        /// </summary>
        internal virtual BrScanState OnAnswer(BrScanState state, Dictionary<string, string> values, BrScanCommandChannel channel)
        {
            // The default for commands whose answer line says all there is.
            return state;
        }

        /// <summary>
        /// Writes the whole scan setting under one fixed set of keys. Numbers use the invariant
        /// culture, so separators do not change with the machine's locale. Enums are sent through
        /// ToString, which gives the member name.
        /// </summary>
        internal static void AppendContext(Dictionary<string, string> p, BrScanCommandContext context)
        {
            p["res"] = Pair(context.resolution.Width, context.resolution.Height);
            p["mode"] = context.Mode.ToString();
            p["source"] = context.paperSource.ToString();
            p["duplex"] = context.duplex.ToString();
            p["brightness"] = context.brightness.ToString(CultureInfo.InvariantCulture);
            p["contrast"] = context.contrast.ToString(CultureInfo.InvariantCulture);
            p["compression"] = context.Compression.ToString();
            p["jpeg"] = context.Jpeg.ToString();
            p["special"] = context.Special.ToString();
            p["size"] = context.documentSize.ToString();
            p["region"] = context.Region.ToString();
            // The detect key is left out entirely when there are no error checks, rather than sent
            // empty.
            if (context.detectErrors != null && context.detectErrors.Count > 0)
            {
                p["detect"] = string.Join(",", context.detectErrors);
            }
        }

        /// <summary>
        /// Example: Pair(300, 600) gives "300,600".
        /// </summary>
        internal static string Pair(int a, int b)
        {
            return a.ToString(CultureInfo.InvariantCulture) + "," + b.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Always returns count slots. A missing key, too few parts or an unparsable part leaves
        /// zeros. Example: "300" with count 2 gives [300, 0].
        /// </summary>
        internal static int[] Ints(Dictionary<string, string> values, string key, int count)
        {
            var result = new int[count];
            string text;
            if (values.TryGetValue(key, out text))
            {
                var parts = text.Split(',');
                for (int i = 0; i < count && i < parts.Length; i++)
                {
                    // On failure TryParse writes 0 into the slot, which matches the array's
                    // default.
                    int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// A missing or bad value reads as 0, so Bool reads it as false.
        /// </summary>
        internal static int Int(Dictionary<string, string> values, string key)
        {
            return Ints(values, key, 1)[0];
        }

        internal static bool Bool(Dictionary<string, string> values, string key)
        {
            return Int(values, key) != 0;
        }

        /// <summary>
        /// Parses member names without regard to case; a missing or unknown value gives fallback.
        /// Enum.TryParse also accepts numeric text, even a number without a member.
        /// </summary>
        internal static T Enum<T>(Dictionary<string, string> values, string key, T fallback) where T : struct
        {
            string text;
            T result;
            if (values.TryGetValue(key, out text) && System.Enum.TryParse(text, true, out result))
            {
                return result;
            }
            return fallback;
        }

        /// <summary>
        /// Turns a comma list into enums, dropping empty and unknown parts, so the list can be
        /// shorter than the text. A missing key gives an empty list, never null.
        /// </summary>
        internal static List<T> Enums<T>(Dictionary<string, string> values, string key) where T : struct
        {
            string text;
            var result = new List<T>();
            if (values.TryGetValue(key, out text))
            {
                foreach (var part in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    T item;
                    if (System.Enum.TryParse(part, true, out item))
                    {
                        result.Add(item);
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Q: the scanner's configuration.
    /// </summary>
    public class BrScanCommandQueryDeviceConfiguration : BrScanCommand
    {
        /// <summary>
        /// Null until a StatusOk answer has been read.
        /// </summary>
        private BrScanCommandDeviceConfiguration _result;

        internal override string Code => "Q";

        public BrScanCommandDeviceConfiguration getResult() => _result;

        /// <summary>
        /// Only a StatusOk answer fills the result; any other state passes through unchanged.
        /// </summary>
        internal override BrScanState OnAnswer(BrScanState state, Dictionary<string, string> v, BrScanCommandChannel channel)
        {
            if (state != BrScanState.StatusOk)
            {
                return state;
            }
            var fbMax = Ints(v, "fbmax", 2);
            var adfMax = Ints(v, "adfmax", 2);
            var adfMin = Ints(v, "adfmin", 2);
            var adfDuplexMax = Ints(v, "adfdupmax", 2);
            var fbOptical = Ints(v, "fbopt", 2);
            var adfOptical = Ints(v, "adfopt", 2);
            // align carries four numbers: flatbed horizontal and vertical, then ADF horizontal and
            // vertical.
            var align = Ints(v, "align", 4);
            var margin = Ints(v, "margin", 2);
            // Missing keys leave zeros and enum fallbacks, so every field is set even when the
            // device sent little.
            _result = new BrScanCommandDeviceConfiguration()
            {
                ScanProtocol = Enum(v, "protocol", P.BrScanProtocolGeneration.Basic),
                modelSize = Enum(v, "modelsize", P.BrScannerModelSize.Unknown),
                FB_H = align[0],
                FB_V = align[1],
                ADF_H = align[2],
                ADF_V = align[3],
                ScanModes = Enums<P.BrScanMode>(v, "modes"),
                SpecialScanModes = Enums<P.BrScanSpecialMode>(v, "special"),
                ErrorDetects = Enums<P.BrScanErrorDetect>(v, "detect"),
                AutoDocumentSizeScanSupport = Bool(v, "autosize"),
                DPIType = Enum(v, "dpitype", P.BrScanDPIType.UseOpticalResolution),
                FBMaxScanWidth = fbMax[0],
                FBMaxScanHeight = fbMax[1],
                ADFSimplexMaxScanWidth = adfMax[0],
                ADFSimplexMaxScanHeight = adfMax[1],
                ADFSimplexMinScanWidth = adfMin[0],
                ADFSimplexMinScanHeight = adfMin[1],
                ADFDuplexMaxScanWidth = adfDuplexMax[0],
                ADFDuplexMaxScanHeight = adfDuplexMax[1],
                FBOpticalResolutionWidth = fbOptical[0],
                FBOpticalResolutionHeight = fbOptical[1],
                ADFSimplexOpticalResolutionWidth = adfOptical[0],
                ADFSimplexOpticalResolutionHeight = adfOptical[1],
                SideMargin = new P.BrScanDocumentSideMargin() { Width = margin[0], Height = margin[1] },
            };
            return state;
        }
    }

    /// <summary>
    /// S: selects the paper source; the device refuses a source it lacks.
    /// </summary>
    public class BrScanCommandSelectPaperSource : BrScanCommand
    {
        private readonly P.BrScanPaperSource _source;

        /// <summary>
        /// The source travels only as a parameter; the answer's state tells whether the device took
        /// it.
        /// </summary>
        public BrScanCommandSelectPaperSource(P.BrScanPaperSource source)
        {
            _source = source;
        }

        internal override string Code => "S";

        internal override void AppendParameters(Dictionary<string, string> p)
        {
            p["source"] = _source.ToString();
        }
    }

    /// <summary>
    /// D: asks whether a document lies on the source (ErrorNoPapers when none).
    /// </summary>
    public class BrScanCommandCheckDocument : BrScanCommand
    {
        private readonly P.BrScanPaperSource _source;

        public BrScanCommandCheckDocument(P.BrScanPaperSource source)
        {
            _source = source;
        }

        internal override string Code => "D";

        internal override void AppendParameters(Dictionary<string, string> p)
        {
            p["source"] = _source.ToString();
        }
    }

    /// <summary>
    /// K: the settings made on the device's panel for a push scan.
    /// </summary>
    public class BrScanCommandGetScanKeyInformation : BrScanCommand
    {
        private P.BrScanKeyInformation _result;

        internal override string Code => "K";

        public P.BrScanKeyInformation getResult() => _result;

        /// <summary>
        /// Resolution stays null unless both numbers are positive; every other field has a fallback
        /// when its key is missing.
        /// </summary>
        internal override BrScanState OnAnswer(BrScanState state, Dictionary<string, string> v, BrScanCommandChannel channel)
        {
            if (state == BrScanState.StatusOk)
            {
                var res = Ints(v, "res", 2);
                _result = new P.BrScanKeyInformation()
                {
                    UseDeviceParameter = Bool(v, "device"),
                    DocumentSize = Enum(v, "size", BrMediaSize.A4),
                    FileType = Enum(v, "filetype", P.BrScanKeyInformation.BrScanKeyFileType.JPG),
                    BlankPageRemoval = Bool(v, "blank"),
                    AutoCrop = Bool(v, "crop"),
                    BackNoiseRemoval = Bool(v, "noise"),
                    DocumentOrientation = Enum(v, "orientation", P.BrScanKeyInformation.BrScanKeyPaperOrientation.Auto),
                    Resolution = res[0] > 0 && res[1] > 0 ? new P.BrScanResolution(res[0], res[1]) : null,
                    Mode = Enum(v, "mode", P.BrScanMode.Color24bit),
                    Duplex = Enum(v, "duplex", BrDuplex.Simplex),
                };
            }
            return state;
        }
    }

    /// <summary>
    /// I: the resolution and source the device will use for the context, and its widest scan line.
    /// </summary>
    public class BrScanCommandGetScannerInformation : BrScanCommand
    {
        private readonly BrScanCommandContext _context;
        private P.BrScannerInformation _result;

        public BrScanCommandGetScannerInformation(BrScanCommandContext context)
        {
            _context = context;
        }

        internal override string Code => "I";

        public P.BrScannerInformation getResult() => _result;

        internal override void AppendParameters(Dictionary<string, string> p)
        {
            AppendContext(p, _context);
        }

        /// <summary>
        /// The source falls back to the one asked for when the answer omits it. The resolution is
        /// kept even when it reads 0,0.
        /// </summary>
        internal override BrScanState OnAnswer(BrScanState state, Dictionary<string, string> v, BrScanCommandChannel channel)
        {
            if (state == BrScanState.StatusOk)
            {
                var res = Ints(v, "res", 2);
                var maxPixel = Ints(v, "maxpixel", 2);
                var maxMM = Ints(v, "maxmm", 1);
                // maxmm carries one number, the width; no height in millimetres is read.
                _result = new P.BrScannerInformation()
                {
                    mResolution = new P.BrScanResolution(res[0], res[1]),
                    mSource = Enum(v, "source", _context.paperSource),
                    mMaxWidthPixel = maxPixel[0],
                    mMaxHeightPixel = maxPixel[1],
                    mMaxWidthMM = maxMM[0],
                };
            }
            return state;
        }
    }

    /// <summary>
    /// E: the size of the document the device finds on the flatbed.
    /// </summary>
    public class BrScanCommandEstimateDocumentSize : BrScanCommand
    {
        private readonly BrScanCommandContext _context;
        private BrMediaSize _result = BrMediaSize.Custom;

        public BrScanCommandEstimateDocumentSize(BrScanCommandContext context)
        {
            _context = context;
        }

        internal override string Code => "E";

        public BrMediaSize getResult() => _result;

        internal override void AppendParameters(Dictionary<string, string> p)
        {
            AppendContext(p, _context);
        }

        /// <summary>
        /// Reads the size whatever the state, so a failed answer without a size leaves Custom.
        /// </summary>
        internal override BrScanState OnAnswer(BrScanState state, Dictionary<string, string> v, BrScanCommandChannel channel)
        {
            _result = Enum(v, "size", BrMediaSize.Custom);
            return state;
        }
    }

    /// <summary>
    /// X: scans; each side comes as a PAGE record with its data, then END with the final state.
    /// </summary>
    public class BrScanCommandExecuteScan : BrScanCommand
    {
        private readonly BrScanCommandContext _context;
        private readonly BrScanCommandCallback _callback;
        private readonly IBrDirectoryInfo _cacheDir;

        /// <summary>
        /// callback and cacheDir may be null; callbacks are then skipped and CacheDirectory is left
        /// null.
        /// </summary>
        public BrScanCommandExecuteScan(BrScanCommandContext context, BrScanCommandCallback callback, IBrDirectoryInfo cacheDir)
        {
            _context = context;
            _callback = callback;
            _cacheDir = cacheDir;
        }

        internal override string Code => "X";

        /// <summary>
        /// area is sent as XStart,YStart,XEnd,YEnd, comma-separated, and only when an area is set.
        /// </summary>
        internal override void AppendParameters(Dictionary<string, string> p)
        {
            AppendContext(p, _context);
            if (_context.Area != null)
            {
                p["area"] = string.Join(",", new[] { _context.Area.XStart, _context.Area.YStart, _context.Area.XEnd, _context.Area.YEnd });
            }
        }

        /// <summary>
        /// On StatusOk, keeps reading records from the same channel until END. Each PAGE record is
        /// followed by exactly length raw bytes, and any other record only signals that the device
        /// is still working. The state in END replaces the answer's state; pages counts the PAGE
        /// records seen in this answer.
        /// </summary>
        internal override BrScanState OnAnswer(BrScanState state, Dictionary<string, string> v, BrScanCommandChannel channel)
        {
            if (state != BrScanState.StatusOk)
            {
                return state;
            }

            int pages = 0;
            while (true)
            {
                string code;
                // ReadRecord returns the record's values and gives its code through the out
                // parameter.
                var record = channel.ReadRecord(out code);
                if (code == "PAGE")
                {
                    // The bytes must be read here, in full, before the next ReadRecord, or the
                    // image data would be read as a record.
                    var data = channel.ReadBytes(Int(record, "length"));
                    // The real scan size prefers the context's realScanSize and falls back to the
                    // reported pixel size.
                    var image = new BrScanImage()
                    {
                        Data = data,
                        Format = Enum(record, "format", P.BrScanImageDataFormat.RGB_24bit),
                        Width = Int(record, "width"),
                        Height = Int(record, "height"),
                        Stride = Int(record, "stride"),
                        LineCount = Int(record, "lines"),
                        PageIndex = Int(record, "index"),
                        RealScanWidth = _context.realScanSize != null ? _context.realScanSize.Width : Int(record, "width"),
                        RealScanHeight = _context.realScanSize != null ? _context.realScanSize.Height : Int(record, "height"),
                        documentSize = _context.documentSize,
                        CacheDirectory = _cacheDir?.GetAbsolutePath(),
                    };
                    // Corners are optional. When the key is present, eight numbers are read,
                    // missing ones as 0, in the order left-top, right-top, left-bottom,
                    // right-bottom, x before y.
                    if (record.ContainsKey("corners"))
                    {
                        var c = Ints(record, "corners", 8);
                        image.CornerInfo = new BrScanImage.ImageCornerInfo()
                        {
                            LeftTopX = c[0], LeftTopY = c[1], RightTopX = c[2], RightTopY = c[3],
                            LeftBottomX = c[4], LeftBottomY = c[5], RightBottomX = c[6], RightBottomY = c[7],
                        };
                    }
                    // Each PAGE record is one side, and this count is what OnScanAllPagesEnd
                    // receives.
                    pages++;
                    // The image goes to the callback before progress is reported for it.
                    _callback?.OnScanImageRead(image);
                    // Progress is reported as 100 for each finished page, with the page's index.
                    _callback?.OnUpdateProcessProgress(100, image.PageIndex);
                }
                else if (code == "END")
                {
                    _callback?.OnScanAllPagesEnd(pages);
                    // A missing or unknown state in END gives StatusUnknown; by then the callback
                    // already has the page count.
                    return Enum(record, "state", BrScanState.StatusUnknown);
                }
                else
                {
                    // A record with any other code counts as a keep-alive and is otherwise
                    // ignored.
                    _callback?.OnNotifyProcessAlive();
                }
            }
        }
    }

    /// <summary>
    /// C: stops the scan in progress; the device then ends the X answer with the state Canceled.
    /// </summary>
    public class BrScanCommandCancelScan : BrScanCommand
    {
        /// <summary>
        /// Takes no parameters and uses the default answer handling.
        /// </summary>
        internal override string Code => "C";
    }
}
