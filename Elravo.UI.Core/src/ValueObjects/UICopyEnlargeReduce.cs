/*
 * Carries one enlarge/reduce choice for a copy: its type, a ratio, a fit-to-page flag and a
 * paper-size scale. The constructor stores all four without checks, and each can be overwritten
 * afterwards.
 */
using Elravo.Common.Descriptor.Element;
using static Elravo.UI.Core.Services.CopySettingValidator;

namespace Elravo.UI.Core.ValueObjects
{
    public class UICopyEnlargeReduce
    {
        public EnlargeReduceType EnlargeReduceType { get; set; }
        public int Ratio;
        public bool FitToPage;
        public CopyPaperSizeScale PaperSizeScale;

        public UICopyEnlargeReduce(EnlargeReduceType enlargeReduceType, int ratio, bool fitToPage, CopyPaperSizeScale paperSizeScale)
        {
            EnlargeReduceType = enlargeReduceType;
            Ratio = ratio;
            FitToPage = fitToPage;
            PaperSizeScale = paperSizeScale;
        }
    }
}
