using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    using ADKMediaSize = Norvirex.AppDevKit.Common.MediaSize;
    using MediaSize = Elravo.Common.Descriptor.Element.MediaSize;

    /// <summary>
    /// Maps paper sizes both ways. The two enums share the name MediaSize, so aliases are used to
    /// tell them apart. Sizes not in the table throw ArgumentException instead of falling back to a
    /// default.
    /// </summary>
    internal class MediaSizeElementConverter
    {
        public static ADKMediaSize Convert(MediaSize size)
        {
            return GenericConverter.Convert(convertTable, size);
        }

        public static MediaSize Convert(ADKMediaSize size)
        {
            return GenericConverter.Convert(convertTable, size);
        }

        /// <summary>
        /// Entries pair values of the same name, except JapanAEnvelope, which maps to the SDK's
        /// JapanASize. The reverse lookup finds the SDK value by scanning, so each SDK size may
        /// appear only once. A second key mapped to one SDK size would make the reverse direction
        /// return whichever comes first. Many SDK sizes have no row here, and converting them back
        /// throws ArgumentException.
        /// </summary>
        private static readonly Dictionary<MediaSize, ADKMediaSize> convertTable = new Dictionary<MediaSize, ADKMediaSize>
        {
            { MediaSize.AEnvelope, ADKMediaSize.AEnvelope },
            { MediaSize.AFourSize, ADKMediaSize.AFourSize },
            { MediaSize.AFourTab, ADKMediaSize.AFourTab },
            { MediaSize.AOneSize, ADKMediaSize.AOneSize },
            { MediaSize.ATenSize, ADKMediaSize.ATenSize },
            { MediaSize.ATwoSize, ADKMediaSize.ATwoSize },
            { MediaSize.AZeroSize, ADKMediaSize.AZeroSize },
            { MediaSize.BEnvelope, ADKMediaSize.BEnvelope },
            { MediaSize.BFiveSize, ADKMediaSize.BFiveSize },
            { MediaSize.BFourSize, ADKMediaSize.BFourSize },
            { MediaSize.BOneSize, ADKMediaSize.BOneSize },
            { MediaSize.BSixSize, ADKMediaSize.BSixSize },
            { MediaSize.BThreeSize, ADKMediaSize.BThreeSize },
            { MediaSize.BTwoSize, ADKMediaSize.BTwoSize },
            { MediaSize.BZeroSize, ADKMediaSize.BZeroSize },
            { MediaSize.C3Envelope, ADKMediaSize.C3Envelope },
            { MediaSize.C4Envelope, ADKMediaSize.C4Envelope },
            { MediaSize.C5Envelope, ADKMediaSize.C5Envelope },
            { MediaSize.C6EEnvelope, ADKMediaSize.C6EEnvelope },
            { MediaSize.C6Envelope, ADKMediaSize.C6Envelope },
            { MediaSize.C7SixPapers, ADKMediaSize.C7SixPapers },
            { MediaSize.CCoinEnvelope, ADKMediaSize.CCoinEnvelope },
            { MediaSize.CSize, ADKMediaSize.CSize },
            { MediaSize.D10Envelope, ADKMediaSize.D10Envelope },
            { MediaSize.D12Envelope, ADKMediaSize.D12Envelope },
            { MediaSize.D6EnvelopeLong, ADKMediaSize.D6EnvelopeLong },
            { MediaSize.DEnvelope, ADKMediaSize.DEnvelope },
            { MediaSize.DemyPaper, ADKMediaSize.DemyPaper },
            { MediaSize.Exec, ADKMediaSize.Exec },
            { MediaSize.ExecJPaper, ADKMediaSize.ExecJPaper },
            { MediaSize.Folio, ADKMediaSize.Folio },
            { MediaSize.Free230x320mm, ADKMediaSize.Free230x320mm },
            { MediaSize.Free23x32, ADKMediaSize.Free23x32 },
            { MediaSize.Free35mmFilmHolder, ADKMediaSize.Free35mmFilmHolder },
            { MediaSize.JAvagakiPostcard, ADKMediaSize.JAvagakiPostcard },
            { MediaSize.JChoNaiEnvelope, ADKMediaSize.JChoNaiEnvelope },
            { MediaSize.JChoNaiEnvelope3, ADKMediaSize.JChoNaiEnvelope3 },
            { MediaSize.JChoNaiEnvelope4, ADKMediaSize.JChoNaiEnvelope4 },
            { MediaSize.JDaiKoPaper, ADKMediaSize.JDaiKoPaper },
            { MediaSize.JDoubleHagakiPostcard, ADKMediaSize.JDoubleHagakiPostcard },
            { MediaSize.JHagakiPostcard, ADKMediaSize.JHagakiPostcard },
            { MediaSize.JHagakiPostcard2, ADKMediaSize.JHagakiPostcard2 },
            { MediaSize.JKakuNaiEnvelope1, ADKMediaSize.JKakuNaiEnvelope1 },
            { MediaSize.JKakuNaiEnvelope2, ADKMediaSize.JKakuNaiEnvelope2 },
            { MediaSize.JKakuNaiEnvelope3, ADKMediaSize.JKakuNaiEnvelope3 },
            { MediaSize.JKakuNaiEnvelope4, ADKMediaSize.JKakuNaiEnvelope4 },
            { MediaSize.JKakuNaiEnvelope5, ADKMediaSize.JKakuNaiEnvelope5 },
            { MediaSize.JKakuNaiEnvelope7, ADKMediaSize.JKakuNaiEnvelope7 },
            { MediaSize.JKakuNaiEnvelope8, ADKMediaSize.JKakuNaiEnvelope8 },
            { MediaSize.JYouNaiEnvelope3, ADKMediaSize.JYouNaiEnvelope3 },
            { MediaSize.JYouNaiEnvelope4, ADKMediaSize.JYouNaiEnvelope4 },
            { MediaSize.JapanAEnvelope, ADKMediaSize.JapanASize },
            { MediaSize.JapanBEnvelope, ADKMediaSize.JapanBEnvelope },
            { MediaSize.KahuSize, ADKMediaSize.KahuSize },
            { MediaSize.KakuSize, ADKMediaSize.KakuSize },
            { MediaSize.KakuSizeLong, ADKMediaSize.KakuSizeLong },
            { MediaSize.LgBDWPaper, ADKMediaSize.LgBDWPaper },
            { MediaSize.LgDHLPhotoPaper89x166, ADKMediaSize.LgDHLPhotoPaper89x166 },
            { MediaSize.LgDWPaper, ADKMediaSize.LgDWPaper },
            { MediaSize.LgLtrDWPaper, ADKMediaSize.LgLtrDWPaper },
            { MediaSize.MonarchEnvelope, ADKMediaSize.MonarchEnvelope },
            { MediaSize.PRC1Envelope, ADKMediaSize.PRC1Envelope }
        };
    }
}
