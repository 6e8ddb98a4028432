/*
 * Edits a naming rule in a WPF RichTextBox, where plain text sits beside non-editable chips. Each
 * chip stands for a macro such as a date part, a page or cumulative counter, PC information, or a
 * barcode or zonal OCR metadata area. The rule is stored as a string in which "$$" is a literal
 * dollar and "$key " is a macro. Init parses that string into runs and chips, and UpdateString,
 * run through TextChangedCommand, writes the first paragraph back in the same form. UpdateSymbols
 * builds the standard and advanced symbol trees; IsAdvancedRule picks one, Symbol holds the
 * selected entry and InsertCommand drops it at the caret. Example renders a live preview through
 * the macro replace service, and GetBaseNameWithMetadata strips metadata macros whose area is
 * absent from a given setting.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using Common.DI;
    using Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using Common.Descriptor.Element;
    using Libraries.Common.Util;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using ViewModels;

    /// <summary>
    /// Base view-model for one naming-rule editor; it raises changes through
    /// MvxNotifyPropertyChanged so bindings on String, Example, Symbols, Symbol and the Has* flags
    /// refresh, and its virtual and protected members can be overridden or used by derived editors.
    /// </summary>
    public class NameRuleBase : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Turns one "$key" macro into preview text in Example, and receives the English calendar
        /// choice from UseEnglishCalendar.
        /// </summary>
        private readonly IMacroReplaceServiceWrapper macroReplaceService;

        /// <summary>
        /// Supplies the current cumulative count passed to each macro replacement in Example.
        /// </summary>
        private readonly ICcCounterService counterService;

        /// <summary>
        /// Decrypts the metadata setting in UpdateSymbols before the barcode and zonal OCR
        /// categories are built from it.
        /// </summary>
        private readonly IProcessMetadataService processMetadataService;

        /// <summary>
        /// Source of every localized label used for symbol option and display names.
        /// </summary>
        private readonly IDisplayStringService displayStringService;

        /// <summary>
        /// Union of the barcode and zonal OCR area settings, refreshed together with the metadata
        /// categories in UpdateSymbols.
        /// </summary>
        private MetadataAreaSetting[] metadataAreaSettings;

        /// <summary>ワークフロー設定用か、デフォルト設定用かを判別する情報</summary>
        private ScanParametersPanelViewModel.ScanSettingMode _scanSettingMode;

        /// <summary>Metadata／ゾーンOCR対応機能搭載モデルか否か</summary>
        private bool _isHighEndModel;

        /// <summary>
        /// Decrypted setting stored by UpdateSymbols; Example checks metadata chips against its
        /// area lists and passes it to the macro replacement. It is assigned only in the workflow,
        /// high-end branch.
        /// </summary>
        private MetadataSetting metadataSetting;

        /// <summary>
        /// Editor attached by Init; every read and write here works on its first block as a
        /// Paragraph.
        /// </summary>
        private RichTextBox _container;
        /// <summary>
        /// Serialized rule as last written by UpdateString, in the "$$" and "$key " form that Init
        /// reads.
        /// </summary>
        protected string _string;

        private bool useEnglishCalendar;
        private bool isAdvancedRule;
        /// <summary>
        /// Flat list for the simple picker; UpdateSymbols rebuilds it and may append the metadata
        /// categories.
        /// </summary>
        private NameRuleSymbol[] StandardRuleSymbols;
        /// <summary>
        /// Grouped list for the advanced picker, with digit-width and name variants under each
        /// group.
        /// </summary>
        private NameRuleSymbol[] AdvancedRuleSymbols;

        /// <summary>
        /// Selected picker entry; null means not chosen yet, and the Symbol getter then falls back
        /// to the first entry of the current list.
        /// </summary>
        private NameRuleSymbol _symbol;

        private ElravoMvxCommand insertCommand;
        private ElravoMvxCommand textChangedCommand;

        /// <summary>
        /// Chip most recently created by InsertUIElement; after a user insertion it keeps the
        /// highlight colours until UpdateString or the next insertion resets them.
        /// </summary>
        private Border newUIElement;

        /// <summary>
        /// Set for the duration of InsertCommand so that UpdateString, triggered by the edits it
        /// makes, leaves the new chip highlighted.
        /// </summary>
        private bool isInserting;
        private ElravoMvxCommand hyperlinkClickCommand;

        #region 初期化

        /// <summary>
        /// Defaults to workflow mode on a high-end model, so metadata categories are offered
        /// whenever a metadata setting is passed.
        /// </summary>
        public NameRuleBase(
            MetadataSetting metadataSetting,
            ScanParametersPanelViewModel.ScanSettingMode scanSettingMode = Elravo.UI.Core.ViewModels.ScanParametersPanelViewModel.ScanSettingMode.Workflow,
            bool isHighEndModel = true)
        {
            this._scanSettingMode = scanSettingMode;
            this._isHighEndModel = isHighEndModel;
            this.macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
            this.macroReplaceService.CreateService(false);
            this.counterService = RDI.Resolve<ICcCounterService>();
            this.processMetadataService = RDI.Resolve<IProcessMetadataService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();

            // The symbol lists need the display strings and the services resolved above, so they
            // are built last.
            UpdateSymbols(metadataSetting);
        }

        /// <summary>
        /// Rebuilds both symbol lists from scratch on each call, so repeated calls do not stack
        /// metadata categories, and an earlier RemoveCumulativeCounterSymbolsFromList is undone.
        /// The standard list holds single date and time entries plus a PC group. The advanced list
        /// groups variants such as one- or two-digit months, English month and day names, page
        /// numbers padded to 1 through 9 digits, and the cumulative counter.
        /// </summary>
        public void UpdateSymbols(MetadataSetting metadataSetting)
        {
            //  段落に挿入可能なシンボルの一覧
            this.StandardRuleSymbols = new[]
            {
                // 年
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR") + " (yyyy)", "yyyy", true),

                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH") + " (MM)", "MM", true),

                // 日
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE") + " (dd)", "dd", true),

                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR") + " (HH)", "HH", true),

                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE") + " (mm)", "mm", true),

                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND") + " (ss)", "ss", true),

                // PC情報
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PC_INFO"), new[]{ new NameRuleSymbol(this.displayStringService.GetString("WFL_INDEX_DATA_PC_NAME"), this.displayStringService.GetString("WFL_INDEX_DATA_PC_NAME"), "pc", true), new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_USER_INFO"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_USER_INFO"), "user", true) }, "TreeView_Macro_Item_Group_PCInfo")
            };

            // 詳細設定の場合に表示するもの
            this.AdvancedRuleSymbols = new[]
            {
                // 年
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR_4"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR") + " (yyyy)", "yyyy", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR_2"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_YEAR") + " (yy)", "yy", true)
                }, "TreeView_Macro_Item_Group_Year"),

                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_1"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH") + " (M)", "M", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_2"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH") + " (MM)", "MM", true)
                }, "TreeView_Macro_Item_Group_Month"),

                // 月表記
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME"), new[]
                {
                    new NameRuleSymbol4EnglishCalendar(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME_3"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_DISPLAY_NAME") + " (MMM)", "MMM"),
                    new NameRuleSymbol4EnglishCalendar(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME_4"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MONTH_DISPLAY_NAME") + " (MMMM)", "MMMM")
                }, "TreeView_Macro_Item_Group_MonthName"),

                // 日
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE_1"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE") + " (d)", "d", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE_2"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DATE") + " (dd)", "dd", true)
                }, "TreeView_Macro_Item_Group_Day"),

                // 曜日名
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DAY"), new[]
                {
                    new NameRuleSymbol4EnglishCalendar(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DAY_3"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DAY") + " (ddd)", "ddd"),
                    new NameRuleSymbol4EnglishCalendar(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DAY_4"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_DAY") + " (dddd)", "dddd")
                }, "TreeView_Macro_Item_Group_DayName"),

                // 時間
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR") + " (H) 1", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR") + " (H)", "H", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR") + " (HH) 01", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_HOUR") + " (HH)", "HH", true)
                }, "TreeView_Macro_Item_Group_Hour"),

                // 分
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE") + " (m) 1", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE") + " (m)", "m", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE") + " (mm) 01", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_MINUTE") + " (mm)", "mm", true)
                }, "TreeView_Macro_Item_Group_Minute"),

                // 秒
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND") + " (s) 1", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND") + " (s)", "s", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND") + " (ss) 01", this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_SECOND") + " (ss)", "ss", true)
                }, "TreeView_Macro_Item_Group_Second"),

                // ページ番号
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT"), new[]
                {
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_1"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr1)", "rr1", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_2"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr01)", "rr01", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_3"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr001)", "rr001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_4"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr0001)", "rr0001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_5"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr00001)", "rr00001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_6"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr000001)", "rr000001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_7"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr0000001)", "rr0000001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_8"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr00000001)", "rr00000001", true),
                    new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_9"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT") + " (rr000000001)", "rr000000001", true)
                }, "TreeView_Macro_Item_Group_Count"),

                // 累積カウンタ
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT"), new[]
                {
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_1"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc0)", "cc0"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_2"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc00)", "cc00"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_3"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc000)", "cc000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_4"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc0000)", "cc0000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_5"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc00000)", "cc00000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_6"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc000000)", "cc000000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_7"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc0000000)", "cc0000000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_8"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc00000000)", "cc00000000"),
                    new NameRuleSymbol4AccumulationCounter(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_9"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT") + " (cc000000000)", "cc000000000")
                }, "TreeView_Macro_Item_Group_TotalCount"),

                // PC情報
                new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_PC_INFO"), new[] { new NameRuleSymbol(this.displayStringService.GetString("WFL_INDEX_DATA_PC_NAME"), this.displayStringService.GetString("WFL_INDEX_DATA_PC_NAME"), "pc", true), new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_USER_INFO"), this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_USER_INFO"), "user", true) }, "TreeView_Macro_Item_Group_PCInfo")
            };

            // Metadata macros are offered only for workflow settings on a high-end model with a
            // non-null setting; otherwise both lists keep just their fixed entries and Symbol is
            // not reset.
            if (this._scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Workflow
                 && metadataSetting != null && this._isHighEndModel)
            {
                List<NameRuleSymbol> categoryList = new List<NameRuleSymbol>();
                // The decrypted copy replaces the parameter, so everything below, including the
                // stored metadataSetting, uses decrypted values.
                metadataSetting = this.processMetadataService.DecryptMetadataValue(metadataSetting);
                bool shouldUseMetadata = metadataSetting.ShouldUseMetadata;
                // The auto-detect barcode entry is enabled only when metadata is used with auto
                // discovery, and each listed area only when it is used without it, so at most one
                // of the two kinds is enabled.
                bool isAutoDiscovery = metadataSetting.IsAutoDiscovery;

                // バーコード
                NameRuleSymbol[] barcodeCategory = new NameRuleSymbol[] { new NameRuleSymbol4BarcodeAuto(shouldUseMetadata && isAutoDiscovery) }
                    .Concat(metadataSetting.BarcodeAreaSettingList.Select(s => new NameRuleSymbol(s, shouldUseMetadata && !isAutoDiscovery))).ToArray();
                // The barcode group is always added, even with no barcode areas, because it holds
                // the auto-detect entry.
                categoryList.Add(new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_METADATA_BARCODE"), barcodeCategory, "TreeView_Macro_Item_Group_Barcode"));

                // ゾーンOCR
                var zonalOCRCategory = metadataSetting.ZonalOcrAreaSettingList.Select(s => new NameRuleSymbol(s, shouldUseMetadata && !isAutoDiscovery)).ToArray();
                // An empty zonal OCR group is left out rather than shown without children.
                if (zonalOCRCategory.Any())
                {
                    categoryList.Add(new NameRuleSymbol(this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_METADATA_ZONALOCR"), zonalOCRCategory, "TreeView_Macro_Item_Group_ZonalOCR"));
                }

                // Both lists receive the same category objects.
                this.StandardRuleSymbols = this.StandardRuleSymbols.Concat(categoryList).ToArray();
                this.AdvancedRuleSymbols = this.AdvancedRuleSymbols.Concat(categoryList).ToArray();

                this.metadataSetting = metadataSetting;

                // metadataAreaSettings更新
                this.metadataAreaSettings = metadataSetting.BarcodeAreaSettingList.Concat(metadataSetting.ZonalOcrAreaSettingList).ToArray();
                // Clearing the selection makes the Symbol getter pick the first entry of the
                // enlarged list and re-evaluates whether InsertCommand can run.
                this.Symbol = null;
            }
        }

        /// <summary>
        /// Loads a serialized rule into the editor, replacing its whole content. A container passed
        /// here is kept for later calls; without one the previous container is reused.
        /// </summary>
        public void Init(string str, RichTextBox container = null)
        {
            if (container != null)
            {
                this._container = container;
            }

            // With no editor ever attached there is nothing to load into, and String is not
            // updated either.
            if (this._container == null)
            {
                return;
            }
            // Block never becomes null
            // ReSharper disable once PossibleNullReferenceException
            this._container.Document.Blocks.Clear();

            // A null str leaves the editor empty, because the lifted comparison with a null length
            // is false and the loop never runs.
            for (int i = 0; i < str?.Length; i++)
            {
                char c = str[i];
                switch (c)
                {
                    // "$$" stands for a literal '$' and falls through to the default branch. Any
                    // other "$" starts a placeholder key that runs up to the next space or the end. For
                    // example, "a$$b$yyyy " becomes the text "a$b" followed by a year chip.
                    case '$':
                        // A lone '$' as the last character stays '$' and falls through to be
                        // inserted as text.
                        c = i + 1 < str.Length ? str[++i] : c;
                        if (c != '$')
                        {
                            // The key runs to the next space or to the end; afterwards i points at
                            // that space, and the loop's own increment skips it, so the space ends
                            // the key and is never inserted.
                            var length = (str.IndexOf(' ', i) < 0 ? str.Length : str.IndexOf(' ', i)) - i;
                            var key = str.Substring(i, length);
                            i += length;
                            // Both lists are flattened to their leaves, an entry without children
                            // counting as its own leaf, and the first Format match wins; a key in
                            // both lists, such as "yyyy", takes its label from the standard list.
                            var symbol = (this.StandardRuleSymbols.Concat(this.AdvancedRuleSymbols).SelectMany(s => s.Children ?? new[] { s }).FirstOrDefault(j => j.Format == key));

                            // An unknown key, such as a metadata Guid absent from the current
                            // setting, is dropped, and continue also skips the caret step below.
                            if (symbol == null)
                            {
                                continue;
                            }

                            // Chips built here get the normal, non-highlighted colours because
                            // isInserted is false.
                            this.InsertUIElement(symbol);

                            break;
                        }
                        // fallback
                        goto default;
                    default:
                        this._container.CaretPosition.InsertTextInRun(c.ToString());
                        break;
                }

                // Moves the caret past what was just inserted so the next character or chip lands
                // after it; when no next position exists it stays put.
                this._container.CaretPosition = this._container.CaretPosition?.GetNextInsertionPosition(LogicalDirection.Forward) ?? this._container.CaretPosition;
            }

            // Rewrites String from the editor, which normalizes the input: unknown macros vanish
            // and every known one ends with exactly one space.
            this.UpdateString();
        }

        /// <summary>
        /// Serializes the first paragraph back into the rule string, the inverse of Init: run text
        /// with each '$' doubled, then each chip as "$" + Format + " ". A run "a$b" followed by a
        /// year chip gives "a$$b$yyyy ". Inline types other than runs and chips add nothing.
        /// </summary>
        private void UpdateString()
        {
            var result = string.Empty;

            // With no container, or a first block that is not a Paragraph, the result stays empty.
            if (this._container?.Document?.Blocks?.FirstBlock is Paragraph para)
            {
                foreach (var inline in para.Inlines)
                {
                    if (inline is Run)
                    {
                        result += (inline as Run).Text.Replace("$", "$$");
                    }

                    if (!(inline is InlineUIContainer))
                    {
                        continue;
                    }

                    // Chips whose element carries no NameRuleSymbol tag are skipped.
                    var symbol = GetSymbol(inline);

                    if (symbol == null)
                    {
                        continue;
                    }

                    result += "$" + symbol.Format + " ";
                }
            }

            // Assigning through the property also refreshes Example.
            this.String = result;

            // After an insertion has finished, the next update resets the highlighted chip to the
            // light background and black text; while InsertCommand is still running the highlight
            // is left alone.
            if (this.newUIElement != null && !this.isInserting)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A disabled chip keeps its gray background.
                    if (this.newUIElement.Tag is NameRuleSymbol symb && symb.IsEnabled)
                    {
                        this.newUIElement.Background = new SolidColorBrush(Color.FromRgb(226, 230, 249));
                        ((TextBlock)this.newUIElement.Child).Foreground = Brushes.Black;
                    }
                });
                // Cleared whether or not the chip was restyled, so later updates skip it.
                this.newUIElement = null;
            }

            // The three flags are derived from the inlines, so they are re-announced on every
            // update.
            this.RaisePropertyChanged(() => this.HasSymbol4AccumulationCounter);
            this.RaisePropertyChanged(() => this.HasSymbol4EnglishCalendar);
            this.RaisePropertyChanged(() => this.HasAccumulatioCounterOrEnglishCalendar);
        }

        /// <summary>
        /// Reads the NameRuleSymbol stored in a chip's Tag by InsertUIElement. For an inline that
        /// is not a chip, or a chip whose child is not a FrameworkElement, a cast yields null and
        /// the dereference throws; the exception is swallowed and null returned.
        /// </summary>
        protected static NameRuleSymbol GetSymbol(Inline inline)
        {
            try
            {
                return ((inline as InlineUIContainer).Child as FrameworkElement).Tag as NameRuleSymbol;
            }
            catch
            {
                // Ignore exception
            }
            return null;
        }

        #endregion

        #region プロパティ群

        /// <summary>
        /// string型が必要でバインドする際のためのプロパティ
        /// </summary>
        public virtual string String
        {
            get { return this._string; }
            // Setting the string does not touch the editor; it only stores the text and prompts
            // the preview to recompute.
            set
            {
                this._string = value;
                this.RaisePropertyChanged(() => this.Example);
            }
        }

        /// <summary>
        /// Overridable; the base returns an empty string.
        /// </summary>
        public virtual string WatermarkText
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a preview of the name the rule would produce now, walking the same inlines that
        /// UpdateString serializes.
        /// </summary>
        public virtual string Example
        {
            get
            {
                // Null while no editor is attached or the document has no block.
                if (this._container?.Document?.Blocks == null)
                {
                    return null;
                }
                if (this._container?.Document?.Blocks?.FirstBlock == null)
                {
                    return null;
                }

                // Starts as null, so a rule whose inlines all contribute nothing yields null
                // rather than an empty string.
                string result = null;
                // One timestamp serves all chips so date and time parts of one preview agree; an
                // hour chip and a minute chip cannot straddle a minute boundary.
                var now = DateTime.Now;

                foreach (var inline in (this._container.Document.Blocks.FirstBlock as Paragraph).Inlines)
                {
                    if (inline is Run)
                    {
                        // Literal text is shown as typed, without the "$" doubling of the
                        // serialized form.
                        result += (inline as Run).Text;
                    }

                    if (!(inline is InlineUIContainer))
                    {
                        continue;
                    }

                    var symbol = GetSymbol(inline);
                    // Disabled chips, shown gray, add nothing to the preview.
                    if (symbol == null || !symbol.IsEnabled)
                    {
                        continue;
                    }
                    if (symbol is NameRuleSymbol4BarcodeAuto)
                    {
                        // バーコード自動検出の場合はプレビュー表示しない
                        result += "[Barcode-Auto]";
                        continue;
                    }

                    var key = symbol.Format;
                    // メタデータ(バーコード／ゾーンOCR)かどうかはメタデータ情報内にフラグがないため特殊文字"#"の有無で簡易的に判断する
                    var isMetadata = key.StartsWith("#");
                    // A metadata chip whose Guid is in neither area list of the current setting is
                    // left out of the preview.
                    if (isMetadata && !this.metadataSetting.BarcodeAreaSettingList.Any(barcode => "#" + barcode.Guid == key)
                        && !this.metadataSetting.ZonalOcrAreaSettingList.Any(zonalOCR => "#" + zonalOCR.Guid == key)) {
                        continue;
                    }

                    // Each chip is replaced on its own, with the "$" prefix added back and the
                    // current cumulative count.
                    result += this.macroReplaceService.GetReplacedString("$" + key, this.counterService.GetCcCount(), now, this.metadataSetting);
                }

                return result;
            }
        }

        /// <summary>
        /// True when the rule contains a cumulative counter chip or an English month or day name
        /// chip.
        /// </summary>
        public bool HasAccumulatioCounterOrEnglishCalendar
        {
            get { return this.HasSymbol4AccumulationCounter || this.HasSymbol4EnglishCalendar; }
        }

        public bool HasSymbol4AccumulationCounter
        {
            get
            {
                // False when no editor or paragraph is attached; only chips tagged with the
                // counter symbol type count.
                return this.Inlines?.Any(i => (i is InlineUIContainer) && GetSymbol(i) is NameRuleSymbol4AccumulationCounter) ?? false;
            }
        }

        public bool HasSymbol4EnglishCalendar
        {
            get
            {
                return this.Inlines?.Any(i => (i is InlineUIContainer) && GetSymbol(i) is NameRuleSymbol4EnglishCalendar) ?? false;
            }
        }

        /// <summary>マクロ置換処理で英語カレンダーを使うかどうか</summary>
        public virtual bool UseEnglishCalendar
        {
            get { return this.useEnglishCalendar; }
            // Pushes the choice to the macro replace service before refreshing Example, so the
            // preview uses the new calendar.
            set
            {
                this.useEnglishCalendar = value;
                this.macroReplaceService.UpdateIncludesInvariantDateTime(value);
                this.RaisePropertyChanged(() => this.Example);
            }
        }

        /// <summary>
        /// Creates a chip for symbol at the caret. isInserted is true only from InsertCommand,
        /// giving an enabled chip a dark blue background with white text; chips rebuilt by Init get
        /// a light background with black text. Disabled symbols always get gray with white text.
        /// </summary>
        private void InsertUIElement(NameRuleSymbol symbol, bool isInserted = false)
        {
            var blue = isInserted ? new SolidColorBrush(Color.FromRgb(69, 104, 230)) : new SolidColorBrush(Color.FromRgb(226, 230, 249));
            // On a user insertion the previously highlighted chip is first restyled to the light
            // background and black text, so at most one chip stays highlighted; from Init the old
            // reference is simply replaced.
            if (this.newUIElement != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (!isInserted)
                    {
                        return;
                    }
                    this.newUIElement.Background = new SolidColorBrush(Color.FromRgb(226, 230, 249));
                    ((TextBlock)this.newUIElement.Child).Foreground = Brushes.Black;
                });
            }

            // The Tag carries the symbol that GetSymbol, UpdateString and Example read back.
            this.newUIElement = new Border
            {
                Tag = symbol,
                Background = symbol.IsEnabled ? blue : Brushes.Gray,
                Child = new TextBlock
                {
                    FontSize = 12,
                    Foreground = symbol.IsEnabled && !isInserted ? Brushes.Black : Brushes.White,
                    Text = symbol.DisplayName
                }
            };

            // The InlineUIContainer constructor that takes a position inserts the chip into the
            // document there.
            new InlineUIContainer(this.newUIElement, this._container.CaretPosition);
        }

        public bool IsAdvancedRule
        {
            get { return this.isAdvancedRule; }
            // Switching modes clears the selection so the Symbol getter picks the first entry of
            // the newly chosen list, and announces Symbols so the picker rebinds.
            set
            {
                this.isAdvancedRule = value;
                this.Symbol = null;
                this.RaisePropertyChanged(() => this.IsAdvancedRule);
                this.RaisePropertyChanged(() => this.Symbols);
            }
        }

        /// <summary>
        /// Drops the cumulative counter group from the advanced list by matching its localized
        /// option name. Symbols is not re-announced here, and the next UpdateSymbols call brings
        /// the group back.
        /// </summary>
        protected void RemoveCumulativeCounterSymbolsFromList()
        {
            this.AdvancedRuleSymbols = this.AdvancedRuleSymbols.Except(this.AdvancedRuleSymbols.Where(s => s.OptionName == this.displayStringService.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT"))).ToArray();
        }

        /// <summary>
        /// The arrays are replaced rather than modified, so a caller holding an earlier array keeps
        /// the old entries.
        /// </summary>
        public NameRuleSymbol[] Symbols
        {
            get { return this.IsAdvancedRule ? this.AdvancedRuleSymbols : this.StandardRuleSymbols; }
        }

        public NameRuleSymbol Symbol
        {
            // Lazily selects the first entry of the current list; both lists always begin with
            // fixed entries, so First does not throw.
            get { return this._symbol ?? (this._symbol = this.Symbols.First()); }
            set
            {
                this._symbol = value;
                this.RaisePropertyChanged(() => this.Symbol);
                // InsertCommand's can-execute depends on the selection, so it is re-evaluated
                // here; this read also creates the command on first use.
                this.InsertCommand.RaiseCanExecuteChanged();
            }
        }

        protected InlineCollection Inlines
        {
            // Null when no editor is attached or its first block is not a Paragraph.
            get { return (this._container?.Document.Blocks?.FirstBlock as Paragraph)?.Inlines; }
        }

        public virtual ElravoMvxCommand InsertCommand
        {
            get
            {
                // Created once on first access. It can run only when the selected symbol has no
                // children, so group nodes of the tree cannot be inserted.
                return this.insertCommand ?? (this.insertCommand = new ElravoMvxCommand(() =>
                {
                    // Kept set until the end so UpdateString, run by the edits below, does not
                    // clear the new chip's highlight.
                    this.isInserting = true;
                    bool need_fix_caret_pos;
                    {
                        // Inserts at the end of the current selection; selected text is not
                        // removed.
                        var position = this._container.Selection.End;
                        if (position == null)
                        {
                            return;
                        }
                        this._container.CaretPosition = position;
                        var caret = this._container.CaretPosition;
                        // When the caret has Backward direction or sits at the document end,
                        // content inserted at it ends up after the caret; the flag tells
                        // fixCaretPos_if_needed to step forward after each insertion.
                        need_fix_caret_pos = caret.LogicalDirection == LogicalDirection.Backward || caret.GetNextInsertionPosition(LogicalDirection.Forward) == null;

                        var offset_to_end = caret.GetOffsetToPosition(this._container.Document.ContentEnd);
                        bool prev_char_has_under_bar = false;
                        // Position one symbol back, or null at the start of the document.
                        var prev_pos = caret.GetPositionAtOffset(-1);
                        if (prev_pos != null) {
                            prev_char_has_under_bar = ("_" == new TextRange(prev_pos, caret).Text);
                        }
                        // A "_" separator goes before the chip unless the caret starts a line or
                        // already follows "_": after "scan" the result is "scan_" plus the chip,
                        // after "scan_" no second underscore is added.
                        if (!caret.IsAtLineStartPosition && !prev_char_has_under_bar)
                        {
                            this._container.CaretPosition.InsertTextInRun("_");
                            fixCaretPos_if_needed(ref need_fix_caret_pos);
                        }
                    }

                    // Inserted with isInserted true so the new chip is highlighted.
                    this.InsertUIElement(this.Symbol, true);

                    fixCaretPos_if_needed(ref need_fix_caret_pos);

                    // 入れたマクロの状態が「入れてある」であることをわからせるために、
                    // textboxにフォーカスを移す。
                    this._container.Focus();
                    this.isInserting = false;
                }, () => this.Symbol.Children == null));
            }
        }

        public ElravoMvxCommand TextChangedCommand
        {
            get
            {
                // Re-serializes the editor on each change, which also refreshes Example and the
                // Has* flags.
                return this.textChangedCommand ?? (this.textChangedCommand = new ElravoMvxCommand(() => { this.UpdateString(); }));
            }
        }

        public ElravoMvxCommand HyperlinkClickCommand
        {
            get
            {
                return this.hyperlinkClickCommand ?? (this.hyperlinkClickCommand = new ElravoMvxCommand(() =>
                {
                    // The help service is resolved anew on every click.
                    var helpService = RDI.Resolve<IHelpFileService>();
                    helpService.OpenHelpFile("section-heading-2"); 
                }));
            }
        }

        /// <summary>ファイル名やフォルダ名の文字列から、設定に存在しないメタデータマクロを取り除いた文字列を返す</summary>
        public string GetBaseNameWithMetadata(string fileName, MetadataSetting metadataSetting)
        {
            // Uses the same "$$" and "$key " scanning as Init but on text only: other keys are
            // kept even if unknown, and a "#" key only if its Guid is in the given setting's
            // barcode or zonal OCR list. "doc$$_$#abc $yyyy " with no area "abc" becomes
            // "doc$$_$yyyy ".
            string result = string.Empty;
            // A null fileName returns the empty string.
            for (int i = 0; i < fileName?.Length; i++)
            {
                char c = fileName[i];
                switch (c)
                {
                    case '$':
                        c = i + 1 < fileName.Length ? fileName[++i] : c;
                        if (c != '$')
                        {
                            int length = (fileName.IndexOf(' ', i) < 0 ? fileName.Length : fileName.IndexOf(' ', i)) - i;
                            string key = fileName.Substring(i, length);
                            i += length;

                            if (key.StartsWith("#"))
                            {
                                // A null area list counts as no match; barcode areas are searched
                                // first.
                                var symbol = metadataSetting.BarcodeAreaSettingList?.FirstOrDefault(area => ("#" + area.Guid) == key) ??
                                             metadataSetting.ZonalOcrAreaSettingList?.FirstOrDefault(area => ("#" + area.Guid) == key);

                                if (symbol != null) {
                                    // Every kept key is written back with one trailing space, the
                                    // terminator the parsers expect.
                                    result += "$" + key + " ";
                                }
                                break;
                            }

                            result += "$" + key + " ";
                            break;
                        }
                        // fallback
                        goto default;
                    // A literal '$' is written back doubled: for "$$" i already points at the
                    // second '$', and a lone trailing '$' is also emitted as "$$", so the result
                    // stays valid input for Init.
                    default:
                        result += c.ToString();
                        if (fileName[i] == '$') {
                            result += fileName[i].ToString();
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Moves the caret one insertion position forward when the flag from InsertCommand is set
        /// and such a position exists; the flag itself is not changed, so each call repeats the
        /// step.
        /// </summary>
        void fixCaretPos_if_needed(ref bool need_fix_caret_pos)
        {
            if (!need_fix_caret_pos)
            {
                return;
            }

            var pos = this._container.CaretPosition.GetNextInsertionPosition(LogicalDirection.Forward);
            if (pos == null)
            {
                return;
            }

            this._container.CaretPosition = pos;
        }

        #endregion

    }
}
