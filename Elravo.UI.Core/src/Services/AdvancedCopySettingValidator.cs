/*
 * Checks a copy setting against three layout rules, pairing the layout with paper size, with
 * number of copies and with enlarge/reduce, and collects localized messages for each failure.
 * CheckValidity stores the validation group and setting in properties and resets the result and
 * message builders. It then runs the three private checks in a fixed order, and they read that
 * shared state, so they must not run before it is set. Each failing check adds its message to the
 * Layout entry, to the entry of the other item and to AllValidMessage. TotalMessage wraps all
 * failure lines in a title and closing text, or stays empty when nothing failed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
	/// <summary>
	/// 複写設定のレイアウト関連のチェッククラス
	/// </summary>
	public class AdvancedCopySettingValidator
	{
        /// <summary>
        /// 名称変換用Serviceインターフェース
        /// </summary>
        public IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

        /// <summary>
        /// ローカライズサービスインスタンス
        /// </summary>
        public ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

        /// <summary>
        /// ローカライズしない文字列を翻訳するサービスインターフェース
        /// </summary>
        public IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        /// <summary>
        /// チェック業務用共通プロパティ
        /// </summary>
        public CopyValidationGroup CopyValidGroup { get; private set; }

        /// <summary>
        /// 現在の業務設定
        /// </summary>
        public UICopySetting CurrentSetting { get; private set; }


        /// <summary>
        /// チェック結果メッセージ
        /// </summary>
        public AdvancedCopySettingValidity res { get; private set; } = new AdvancedCopySettingValidity();

        /// <summary>
		/// メッセージの共通表現部
		/// </summary>
		public StringBuilder ValidTitle { get; private set; }

        /// <summary>
        /// チェック結果の終了文字列
        /// </summary>
        public StringBuilder ValidEndString { get; private set; }

        /// <summary>
        /// チェック結果の全部のメッセージ
        /// </summary>
        public StringBuilder AllValidMessage { get; private set; }

        /// <summary>
        /// レイアウトと用紙サイズの組み合わせ判定
        /// </summary>
        private void CheckValidityLayoutAndPaperSize()
        {
            // The rule is a forbidden pair: the setting fails only when its custom layout is in
            // the layout list and its paper size is in the paper size list, so an empty list on
            // either side makes the check pass.
            IList<CopyLayout> mItemsLayoutList = CopyValidGroup.LayoutAndPaperSizeValidation.ItemsLayoutList;
            IList<CopyPaperSize> mItemsPaperSizeList = CopyValidGroup.LayoutAndPaperSizeValidation.ItemsPaperSizeList;

			//１、レイアウトと用紙サイズの組み合わせのチェック
			bool isValid = (!(mItemsLayoutList.Contains(CurrentSetting.UICopyLayout.CustomCopyLayout) && mItemsPaperSizeList.Contains(CurrentSetting.PaperSize)));

			// The message is built before the outcome is known but is used only on failure; it
			// reads as "<layout label>: <layout name>, <paper size label>: <paper size name>", and
			// the layout name depends on its orientation.
			string validMessage = displayStringService.GetString(LOCALIZE_KEY.CPY_LAYOUT.STR) + ": ";
			validMessage += displayNameService.Get(CurrentSetting.UICopyLayout.CustomCopyLayout, CurrentSetting.UICopyLayout.CustomLayoutOrientation);
			validMessage += ", ";
			validMessage += displayStringService.GetString(LOCALIZE_KEY.CPY_PAPER_SIZE.STR) + ": ";
			validMessage += displayNameService.Get(CurrentSetting.PaperSize, localizeService);
			// Earlier messages for the same entry are read so that a new failure line is added
			// under them instead of replacing them; a null entry counts as no message.
			string layoutMessage = res.Layout != null ? res.Layout.Item2 : string.Empty;
			string paperSizeMessage = res.PaperSize != null ? res.PaperSize.Item2 : string.Empty;
			// Both entries store isValid as false here, marking the setting as hitting a
			// disallowed combination.
			if (!isValid)
			{
				// The first failure in an entry starts with the title line, and later ones follow
				// after a line break. If layout fails with paper size and then with copy count,
				// Layout holds the title, the paper-size line and the copy-count line, while
				// PaperSize and NumCopies each hold the title and their own line.
				if (layoutMessage == string.Empty)
				{
					res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
				}
				else
				{
					res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(layoutMessage).AppendLine().Append(validMessage).ToString());
				}
				if (paperSizeMessage == string.Empty)
				{
					res.PaperSize = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
				}
				else
				{
					res.PaperSize = new Tuple<bool, string>(isValid, new StringBuilder().Append(paperSizeMessage).AppendLine().Append(validMessage).ToString());
				}
				// AllValidMessage gets one line per failed check, and its length later decides
				// whether TotalMessage is kept.
				AllValidMessage.Append(validMessage).AppendLine();
			}
        }

        /// <summary>
        /// レイアウトと部数の組み合わせのチェック
        /// </summary>
        private void CheckValidityLayoutAndNumCopies()
        {
            // For listed layouts, the copy count fails when NumCopies is strictly above the
            // range's Min: with Min 1, one copy passes and two copies fail.
            IList<CopyLayout> mItemsLayoutList = CopyValidGroup.LayoutAndNumCopiesValidation.ItemsLayoutList;
            CopyValueRange mItemsNumCopies = CopyValidGroup.LayoutAndNumCopiesValidation.ItemsNumCopies;

            //２、レイアウトと部数の組み合わせのチェック
            bool isValid = !(mItemsLayoutList.Contains(CurrentSetting.UICopyLayout.CustomCopyLayout) && CurrentSetting.NumCopies > mItemsNumCopies.Min);

            string validMessage = displayStringService.GetString(LOCALIZE_KEY.CPY_LAYOUT.STR) + ": ";
            validMessage += displayNameService.Get(CurrentSetting.UICopyLayout.CustomCopyLayout, CurrentSetting.UICopyLayout.CustomLayoutOrientation) + ", ";
            validMessage += displayStringService.GetString(LOCALIZE_KEY.PRT_COPY.STR) + ": " + CurrentSetting.NumCopies;
            // Because this check runs second, Layout may already hold the title and a paper-size
            // line, and this failure extends them.
            string layoutMessage = res.Layout != null ? res.Layout.Item2 : string.Empty;
            string numCopiesMessage = res.NumCopies != null ? res.NumCopies.Item2 : string.Empty;
            if (!isValid)
            {
                if (layoutMessage == string.Empty)
                {
                    res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
                }
                else
                {
                    res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(layoutMessage).AppendLine().Append(validMessage).ToString());
                }
                if (numCopiesMessage == string.Empty)
                {
                    res.NumCopies = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
                }
                else
                {
                    res.NumCopies = new Tuple<bool, string>(isValid, new StringBuilder().Append(numCopiesMessage).AppendLine().Append(validMessage).ToString());
                }
                AllValidMessage.Append(validMessage).AppendLine();
            }
        }

        /// <summary>
        /// レイアウトと倍率の組み合わせのチェック
        /// </summary>
        private void CheckValidityLayoutAndEnlargeReduce()
        {
            IList<CopyLayout> mItemsLayoutList = CopyValidGroup.LayoutAndEnlargeReduceValidation.ItemsLayoutList;
            IList<CopyEnlargeReduceValidationElement> mItemsEnlargeReduceList = CopyValidGroup.LayoutAndEnlargeReduceValidation.ItemsEnlargeReduceList;

            // The flag records whether the setting scales the image. Each pass classifies the
            // current setting: EQUAL, and RATIO at 100, count as no scaling, while other RATIO
            // values, PAPERSIZESCALE and FITTOPAGE count as scaling. Other types leave the flag
            // unchanged. An empty rule list skips the loop and leaves the flag false, so the check
            // passes.
            bool bEnlargeReduce = false;
            foreach (CopyEnlargeReduceValidationElement validEnlargeReduce in mItemsEnlargeReduceList)
            {
                if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL)
                {
                    bEnlargeReduce = false;
                }
                else if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
                {
                    // A ratio of exactly 100 is same size and does not count as scaling; 99 or 101
                    // do.
                    if (CurrentSetting.UICopyEnlargeReduce.Ratio == 100)
                    {
                        bEnlargeReduce = false;
                    }
                    else
                    {
                        bEnlargeReduce = true;
                    }
                }
                else if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE
                    || CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
                {
                    bEnlargeReduce = true;
                }
            }
            //３、レイアウトと倍率の組み合わせのチェック
            bool isValid = !(mItemsLayoutList.Contains(CurrentSetting.UICopyLayout.CustomCopyLayout) && bEnlargeReduce);

            // Text for the current scaling mode: the paper-size-scale display name, the ratio with
            // a percent sign (141 gives "141%"), or the fit-to-page name. The equal type leaves it
            // empty.
            string iEnlargeReduce = string.Empty;
            if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE)
            {
                iEnlargeReduce = displayNameService.Get(CurrentSetting.UICopyEnlargeReduce.PaperSizeScale, localizeService);
            }
            else if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
            {
                iEnlargeReduce = CurrentSetting.UICopyEnlargeReduce.Ratio.ToString() + "%";
            }
            else if (CurrentSetting.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
            {
                iEnlargeReduce = displayNameService.Get(CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE);
            }
            string validMessage = displayStringService.GetString(LOCALIZE_KEY.CPY_LAYOUT.STR) + ": ";
            validMessage += displayNameService.Get(CurrentSetting.UICopyLayout.CustomCopyLayout, CurrentSetting.UICopyLayout.CustomLayoutOrientation) + ", ";
            validMessage += displayStringService.GetString(LOCALIZE_KEY.CPY_ENLARGE_REDUCE.STR) + ": " + iEnlargeReduce;
            // Layout may already carry lines from both earlier checks, so this third failure is
            // appended last.
            string layoutMessage = res.Layout != null ? res.Layout.Item2 : string.Empty;
            string enlargeReduceMessage = res.EnlargeReduce != null ? res.EnlargeReduce.Item2 : string.Empty;

            if (!isValid)
            {
                if (layoutMessage == string.Empty)
                {
                    res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
                }
                else
                {
                    res.Layout = new Tuple<bool, string>(isValid, new StringBuilder().Append(layoutMessage).AppendLine().Append(validMessage).ToString());
                }
                if (enlargeReduceMessage == string.Empty)
                {
                    res.EnlargeReduce = new Tuple<bool, string>(isValid, new StringBuilder().Append(ValidTitle).AppendLine().Append(validMessage).ToString());
                }
                else
                {
                    res.EnlargeReduce = new Tuple<bool, string>(isValid, new StringBuilder().Append(enlargeReduceMessage).AppendLine().Append(validMessage).ToString());
                }
                AllValidMessage.Append(validMessage).AppendLine();
            }
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        public AdvancedCopySettingValidity CheckValidity(CopyValidationGroup validGroup, UICopySetting currentSetting)
        {
            // The checks read these properties rather than parameters, so both must be assigned
            // before any check runs.
            CopyValidGroup = validGroup;
			CurrentSetting = currentSetting;

			// A fresh builder per call keeps failure lines from an earlier validation out of this
			// one.
			AllValidMessage = new StringBuilder();

			// res is created anew on each call, so its Layout, PaperSize, NumCopies and
			// EnlargeReduce entries start empty; TotalMessage is set here.
			res = new AdvancedCopySettingValidity();
			res.TotalMessage = new StringBuilder();

			// The tooltip text has its "{0}" placeholder removed and becomes the heading for each
			// entry and for TotalMessage.
			string Title = displayStringService.GetString(LOCALIZE_KEY.SCN_SETTING_VALIDATION_TOOLTIP.STR).Replace("{0}",string.Empty);
			ValidTitle = new StringBuilder().Append(Title);
			ValidEndString = new StringBuilder().Append(displayStringService.GetString(LOCALIZE_KEY.CPY_SETTING_VALIDATION_MESSAGE.STR));

            // This order sets the order of lines in Layout and in AllValidMessage: paper size,
            // then copy count, then enlarge/reduce.
            CheckValidityLayoutAndPaperSize();

            CheckValidityLayoutAndNumCopies();

            CheckValidityLayoutAndEnlargeReduce();


			// TotalMessage is the title, a line break, every failure line (each ending in its own
			// line break), another line break and then the closing text.
			res.TotalMessage.Append(ValidTitle);
			res.TotalMessage.Append("\n");
			res.TotalMessage.Append(AllValidMessage.ToString());
			res.TotalMessage.Append("\n");
			res.TotalMessage.Append(ValidEndString);

			// When nothing failed, the assembled text is cleared, so an empty TotalMessage means
			// the setting passed all three checks.
			if (AllValidMessage.Length == 0)
			{
				res.TotalMessage.Clear();
			}

			return res;
        }
	}
}
