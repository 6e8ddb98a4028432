/*
 * Builds a BrIoCopy job object for Norvirex.DataControl from the CopyParam inside a
 * CopyProviderParam. Each copy setting is passed through its ElementConverter and applied with a
 * setter. The acknowledgement URLs get a placeholder or null, since no acknowledgements are
 * received. For enlarge and reduce, exactly one of ratio, fit-to-page or paper size scale is set,
 * depending on the requested type. GetBrIoCopy reads the stored parameter on each call and returns
 * a new object each time.
 */
namespace Elravo.ADK.Connector {
    using Norvirex.DataControl;

    using Elravo.Common.Descriptor.BaseFunc;

    public class CopyProviderParamToBrIoCopy {
        // このURLは、実際には使用されないのでダミーのURLを作成して渡す
        protected const string DUMMY_URL = "http://localhost";

        private CopyProviderParam copyProviderParam;

        public CopyProviderParamToBrIoCopy(CopyProviderParam copyProviderParam) {
            // Stored without a check, so a null parameter or a null CopyParam only fails when
            // GetBrIoCopy runs.
            this.copyProviderParam = copyProviderParam;
        }

        public BrIoCopy GetBrIoCopy() {
            BrIoCopy io = new BrIoCopy();

            // ColorModeの設定
            io.setColorMode(CopyColorModeElementConverter.Convert(this.copyProviderParam.CopyParam.ColorMode));

            // CopyQualityの設定
            io.setCopyQuality(CopyQualityElementConverter.Convert(this.copyProviderParam.CopyParam.CopyQuality));

            // Densityの設定
            io.setDensity(CopySelection5ElementConverter.Convert(this.copyProviderParam.CopyParam.Density));

            // Layoutの設定
            io.setLayout(CopyLayoutElementConverter.Convert(this.copyProviderParam.CopyParam.Layout));

            // LayoutOrientationの設定
            io.setLayoutOrientation(CopyLayoutOrientationElementConverter.Convert(this.copyProviderParam.CopyParam.LayoutOrientation));

            // NumCopiesの設定
            io.setNumCopies(this.copyProviderParam.CopyParam.NumCopies);

            // ACKは無いので、DUMMYを設定
            io.jobStatusAckUrl = DUMMY_URL;
            // The page scan and page print acknowledgement URLs stay null. The job status,
            // sub-command, job finish and command received URLs get DUMMY_URL.
            io.pageScanAckUrl = null;
            io.SubCommandAckUrl = DUMMY_URL;
            io.jobFinAckUrl = DUMMY_URL;
            io.pagePrintAckUrl = null;
            io.cmdRecvAckUrl = DUMMY_URL;

            // Only one scaling setting is applied. Ratio uses the ratio and Fit uses the
            // fit-to-page value, and any other type falls through to the paper size scale.
            if (this.copyProviderParam.CopyParam.EnlargeReduce.EnlargeReduceType == Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.EnlargeReduceType_Ratio) {
                // 指定倍率
                io.setRatio(this.copyProviderParam.CopyParam.EnlargeReduce.Ratio);
            } else if (this.copyProviderParam.CopyParam.EnlargeReduce.EnlargeReduceType == Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.EnlargeReduceType_Fit) {
                // ぴったり
                io.setFitToPage(this.copyProviderParam.CopyParam.EnlargeReduce.FitToPage);
            } else {
                // 用紙サイズ設定倍率
                io.setPaperSizeScale(CopyPaperSizeScaleElementConverter.Convert(this.copyProviderParam.CopyParam.EnlargeReduce.PaperSizeScale));
            }

            // PaperSizeの設定
            io.setPaperSize(CopyPaperSizeElementConverter.Convert(this.copyProviderParam.CopyParam.PaperSize));

            // PaperTypeの設定
            io.setPaperType(CopyPaperTypeElementConverter.Convert(this.copyProviderParam.CopyParam.PaperType));

            // RemoveBackgroundDetailの設定
            io.setRemoveBackgroundDetail(this.GetRemoveBackgroundDetail(this.copyProviderParam.CopyParam.RemoveBackgroundMono, this.copyProviderParam.CopyParam.RemoveBackgroundColor));

            return io;
        }

        /// <summary>
        /// Combines the separate mono and color background removal choices into the one detail
        /// object that BrIoCopy expects, converting each through its own converter.
        /// </summary>
        private BrIoCopy.RemoveBackgroundDetail GetRemoveBackgroundDetail(Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono copyRemoveBackgroundMono, Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor copyRemoveBackgroundColor) {
            BrIoCopy.RemoveBackgroundDetail rbd = new BrIoCopy.RemoveBackgroundDetail();

            rbd.setRemoveBackgroundMono(CopyRemoveBackgroundMonoElementConverter.Convert(copyRemoveBackgroundMono));
            rbd.setRemoveBackgroundColor(CopyRemoveBackgroundColorElementConverter.Convert(copyRemoveBackgroundColor));

            return rbd;
        }
    }
}
