/*
 * Builds NameBlock lists and FileNameRule objects for file naming. The base list is three Custom
 * blocks for prefix, body and postfix; the other list methods call CreateTypicalNameBlockList and
 * append Date and Number blocks to it. CreateFileNameRule then wraps any such list with an
 * extension and an optional duplicate-name suffix.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Common.Util
{
	/// <summary>
	/// ファイル作成命名規約作成のユーティリティクラス
	/// </summary>
	public class NameRuleUtility
	{
		#region NameBlock定義
		/// <summary>
		/// These are the separators placed around the three base blocks: "_" after the prefix and
		/// "_" before the postfix, while the body gets empty separators on both sides.
		/// </summary>
		public static readonly string PREFIX_POST = "_";

		public static readonly string BODY_PRE = "";
		public static readonly string BODY_POST = "";

		public static readonly string POSTFIX_PRE = "_";
		#endregion

		/// <summary>
		/// 命名規約の単体block作成
		/// </summary>
		public static NameBlock CreateNameBlock(NameBlock.Types.NamingTypeEnum namingType, String body, String preSeparator, String postSeparator)
		{
			return NameBlock.CreateBuilder()
				.SetNamingType(namingType)
				.SetBody(body)
				.SetPreSeparator(preSeparator)
				.SetPostSeparator(postSeparator)
				.Build();
		}

		/// <summary>
		/// 典型の命名規約を作成。
		/// Prefix+body+Postfix
		/// </summary>
		public static List<NameBlock> CreateTypicalNameBlockList(String prefix = null, String body = "-", String postfix = null)
		{
			var nameBlockList = new List<NameBlock>();
			// A null prefix becomes an empty block with no separator, so no stray underscore
			// appears; a prefix "A" gets "_" after it and yields "A_" ahead of the body.
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Custom, prefix ?? "", "", prefix == null ? "" : PREFIX_POST));
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Custom, body, BODY_PRE, BODY_POST));
			// This mirrors the prefix rule: the underscore goes before the postfix only when a
			// postfix is given, and a null postfix adds nothing.
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Custom, postfix ?? "", postfix == null ? "" : POSTFIX_PRE, ""));

			return nameBlockList;

		}

		/// <summary>
		/// 典型の命名規約を作成。
		/// Prefix+body+0001
		/// </summary>
		public static List<NameBlock> CreateTypicalNameBlockListWithNumber(String prefix = null, String body = "-", String postfix = null)
		{
			var nameBlockList = new List<NameBlock>();
			nameBlockList.AddRange(CreateTypicalNameBlockList(prefix, body, postfix));

			// The Number block, with body "0000" and a leading "_", comes after the three base
			// blocks, so the order is prefix, body, postfix, number.
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Number, "0000", "_", ""));

			return nameBlockList;
		}

		/// <summary>
		/// 典型の命名規約を作成。
		/// Prefix+body+date+0001
		/// </summary>
		public static List<NameBlock> CreateTypicalNameBlockListWithDateAndNumber(String prefix = null, String body = "-", String postfix = null )
		{
			var nameBlockList = new List<NameBlock>();
			nameBlockList.AddRange(CreateTypicalNameBlockList(prefix, body, postfix));
			// The Date block, with pattern "yyyyMMdd-HHmmss", is added before the Number block,
			// giving the order prefix, body, postfix, date, number, each of the last two preceded
			// by "_".
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Date, "yyyyMMdd-HHmmss", "_", ""));
			nameBlockList.Add(CreateNameBlock(NameBlock.Types.NamingTypeEnum.Number, "0000", "_", ""));

			return nameBlockList;
		}

		/// <summary>
		/// ファイル命名規約を作る
		/// </summary>
		public static FileNameRule CreateFileNameRule(List<NameBlock> nameBlockList, String extension,NameBlock suffix=null)
		{
			var builder = FileNameRule.CreateBuilder();
			// Blocks are added in list order, which fixes their order in the rule.
			foreach (var nameBlock in nameBlockList)
				builder.AddNameBlock(nameBlock);
			builder.SetExtension(extension);
			// The duplicate suffix is set only when one is passed; otherwise the builder leaves
			// that field unset.
			if(suffix!=null)
				builder.SetNameDuplicateSuffix(suffix);
			return builder.Build();
		}

	}
}
