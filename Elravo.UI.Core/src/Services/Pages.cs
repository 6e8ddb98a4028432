namespace Elravo.UI.Core.Services
{
#pragma warning disable IDE1006 // 命名スタイル
    #region 画面遷移
    /// <summary>
    /// 遷移画面の名称
    /// </summary>
    public enum Pages
    {
        /// <summary>
        /// TOP画面
        /// </summary>
        Top = 0,
        /// <summary>
        /// 写真選択画面
        /// </summary>
        PhotoSelect,
        /// <summary>
        /// ドキュメント選択画面
        /// </summary>
        DocumentSelect,
        /// <summary>
        /// プレビュー画面
        /// </summary>
        PrintPreview,
        /// <summary>
        /// スキャン待ち受け画面
        /// </summary>
        ScanBefore,
        /// <summary>
        /// スキャン後画面
        /// </summary>
        ScanAfter,
        /// <summary>
        /// ワークフロー保存画面
        /// </summary>
        SaveWorkflow,
        /// <summary>
        /// WorkflowNavigateView,
        /// </summary>
        Information,
        /// <summary>
        /// WorkflowNaviagteView,
        /// </summary>
        CreateWorkflow,
        /// <summary>
        /// WorkflowEditView
        /// </summary>
        EditWorkflow2,
        /// <summary>
        /// WorkflowEditView, RunWorkflow Only
        /// </summary>
        RunWorkflow,

        /// <summary>
        /// CopyView
        /// </summary>
        Copy,
        HomeButton = Top,
        MacDocumentSelect = 13,
        ThankyouOfferingBOCSelect = 14,
        WorkflowHandlingSetting = 15,
        DFolderSelection = DocumentSelect,
        DocumentPrintPage = DocumentSelect,
        HardCopyPage = Copy,
        InformationPage = Information,
        PholderSelection = PhotoSelect,
        PhotoPrintPage = PhotoSelect,
        PrintPreviewPage = PrintPreview,
        ScanPage = ScanBefore,
        ScanPreviewPage = ScanAfter,
        // named by the Mac front end (006 NavigationService)
        PrintPageSelect = MacDocumentSelect,
        // named by the Mac front end's services (006)
        PrintDocumentsOther = MacDocumentSelect,
    }

    #endregion 
#pragma warning restore IDE1006 // 命名スタイル
}
