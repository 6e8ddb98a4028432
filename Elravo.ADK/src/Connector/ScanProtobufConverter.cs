/*
 * Translates scan-setting enum values between the Elravo descriptor element types and the Norvirex
 * AppDevKit scan types, in both directions. Each class holds one private static readonly
 * dictionary whose keys are Elravo values and whose values are AppDevKit values. Each class also
 * exposes two Convert overloads that pass that same table, with the value to translate, to
 * GenericConverter.Convert. The compiler picks the overload from the argument's enum type, so one
 * method name serves both directions. Each table is built once, when its class is first used. Some
 * tables map several keys to one value, so converting forward and then back can return a different
 * key from the one that went in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Elravo.Common.Descriptor.Element;
using ScanAdvancedOption = Elravo.Common.Descriptor.Element.ScanAdvancedOption;
using ScanAdvancedOptionTypes = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;
using ScanFileTransferSetting = Elravo.Common.Descriptor.Element.ScanFileTransferSetting;
using ScanFileTransferSettingTypes = Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Types;

namespace Elravo.ADK.Connector
{
    #region ScanAdvancedOption-ScanAdvancedOption




    /// <summary>
    /// Descriptor.Element.ScanAdvancedOption.Types.ScanDoubleFeedDetection
    /// ScanDoubleFeedDetection
    /// </summary>
    class ScanDoubleFeedDetectionElementConverter
    {
        /// <summary>
        /// Keys are the Elravo values and values are the AppDevKit ones, and both overloads below
        /// read this one table. Three keys (On, Hardware, HardwareAndSkipping) share the
        /// destination On, so forward conversion loses which of the three was set. A key listed
        /// twice in this initializer makes Dictionary.Add throw while the static field is being
        /// built, and the class then fails on its first use.
        /// </summary>
        private static readonly Dictionary<ScanAdvancedOptionTypes.ScanDoubleFeedDetection, Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection> convertTable =
            new Dictionary<ScanAdvancedOptionTypes.ScanDoubleFeedDetection, Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanAdvancedOptionTypes.ScanDoubleFeedDetection.Off,									Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.Off },
            	{ ScanAdvancedOptionTypes.ScanDoubleFeedDetection.On,									Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.On },
            	{ ScanAdvancedOptionTypes.ScanDoubleFeedDetection.Hardware,								Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.On },
            	{ ScanAdvancedOptionTypes.ScanDoubleFeedDetection.HardwareAndSkipping,					Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.On },
	
            };

        /// <summary>
        /// ScanDouble - ScanAdvancedOption.ScanDoubleFeedDetection
        /// </summary>
        /// <param name="detection"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection Convert(ScanAdvancedOption.Types.ScanDoubleFeedDetection detection)
        {
            // Forward direction: the Elravo value is the dictionary key. For example, Hardware and
            // HardwareAndSkipping both come out as AppDevKit On, and Off comes out as Off.
            return GenericConverter.Convert(convertTable, detection);
        }

        /// <summary>
        /// ScanAdvancedOption.ScanDoubleFeedDetection - ScanDouble
        /// </summary>
        /// <param name="detection"></param>
        /// <returns></returns>
        public static ScanAdvancedOption.Types.ScanDoubleFeedDetection Convert(Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection detection)
        {
            // Reverse direction on the same table: the AppDevKit value has to be matched against
            // the dictionary's values rather than its keys. Off has exactly one matching key,
            // while On has three (On, Hardware and HardwareAndSkipping), so this table alone
            // cannot say which of those three the result should be.
            return GenericConverter.Convert(convertTable, detection);
        }
    }

    /// <summary>
    /// ScanAdvancedOption.Types.DropColor
    /// ScanDropColor
    /// </summary>
    class ScanDropColorElementConverter
    {
        /// <summary>
        /// Twelve pairs, each with a distinct destination, so every listed value survives a round
        /// trip unchanged. Key and value names do not always match letter for letter (Greenekom3
        /// pairs with GreenEkom3), which is why the pairing is spelled out here and not derived
        /// from names.
        /// </summary>
        private static readonly Dictionary<ScanAdvancedOptionTypes.DropColor, Norvirex.AppDevKit.Scan.ScanDropColor> convertTable =
            new Dictionary<ScanAdvancedOptionTypes.DropColor, Norvirex.AppDevKit.Scan.ScanDropColor>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanAdvancedOptionTypes.DropColor.Off,									Norvirex.AppDevKit.Scan.ScanDropColor.Off },
            	{ ScanAdvancedOptionTypes.DropColor.Red,									Norvirex.AppDevKit.Scan.ScanDropColor.Red },
            	{ ScanAdvancedOptionTypes.DropColor.Greenekom3,								Norvirex.AppDevKit.Scan.ScanDropColor.GreenEkom3 },
            	{ ScanAdvancedOptionTypes.DropColor.Blue,									Norvirex.AppDevKit.Scan.ScanDropColor.Blue },
            	{ ScanAdvancedOptionTypes.DropColor.Orange,									Norvirex.AppDevKit.Scan.ScanDropColor.Orange },
            	{ ScanAdvancedOptionTypes.DropColor.Black,									Norvirex.AppDevKit.Scan.ScanDropColor.Black },
            	{ ScanAdvancedOptionTypes.DropColor.CtmAeRmg,								Norvirex.AppDevKit.Scan.ScanDropColor.CtmAeRmg },
            	{ ScanAdvancedOptionTypes.DropColor.CtmAeCmg,								Norvirex.AppDevKit.Scan.ScanDropColor.CtmAeCmg },
            	{ ScanAdvancedOptionTypes.DropColor.CtmCmg,									Norvirex.AppDevKit.Scan.ScanDropColor.CtmCmg },
            	{ ScanAdvancedOptionTypes.DropColor.CtmAe,									Norvirex.AppDevKit.Scan.ScanDropColor.CtmAe },
            	{ ScanAdvancedOptionTypes.DropColor.CtmRmg,									Norvirex.AppDevKit.Scan.ScanDropColor.CtmRmg },
            	{ ScanAdvancedOptionTypes.DropColor.Eskom,									Norvirex.AppDevKit.Scan.ScanDropColor.Eskom },
            };

        /// <summary>
        /// DropColor - ScanAdvancedOption.DropColor
        /// </summary>
        /// <param name="dropColor"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.ScanDropColor Convert(ScanAdvancedOption.Types.DropColor dropColor)
        {
            // Looks up dropColor as a key in convertTable. For example, CtmAeRmg maps to the
            // AppDevKit CtmAeRmg, and Off maps to Off.
            return GenericConverter.Convert(convertTable, dropColor);
        }

        /// <summary>
        /// ScanAdvancedOption.DropColor - DropColor
        /// </summary>
        /// <param name="dropColor"></param>
        /// <returns></returns>
        public static ScanAdvancedOption.Types.DropColor Convert(Norvirex.AppDevKit.Scan.ScanDropColor dropColor)
        {
            // Goes from the AppDevKit colour back to the descriptor colour with the same table.
            // Each destination appears once, so a given AppDevKit colour matches a single key; for
            // example, GreenEkom3 leads back to Greenekom3.
            return GenericConverter.Convert(convertTable, dropColor);
        }
    }

    /// <summary>
    /// ScanAdvancedOption.Types.RotateDegree
    /// RotateDegree
    /// </summary>
    class RotateDegreeElementConverter
    {
        /// <summary>
        /// One entry per quarter turn, four in all, each one-to-one. The names differ in style
        /// between the two sides: ROTATE_CLOCKWISE_0 pairs with RotateDegreeNone rather than a
        /// RotateDegree0, so a match by name would miss that case.
        /// </summary>
        private static readonly Dictionary<ScanAdvancedOptionTypes.RotateDegree, Norvirex.AppDevKit.Common.RotateDegree> convertTable =
            new Dictionary<ScanAdvancedOptionTypes.RotateDegree, Norvirex.AppDevKit.Common.RotateDegree>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanAdvancedOptionTypes.RotateDegree.ROTATE_CLOCKWISE_0,					Norvirex.AppDevKit.Common.RotateDegree.RotateDegreeNone },
            	{ ScanAdvancedOptionTypes.RotateDegree.ROTATE_CLOCKWISE_90,						Norvirex.AppDevKit.Common.RotateDegree.RotateDegree90 },
            	{ ScanAdvancedOptionTypes.RotateDegree.ROTATE_CLOCKWISE_180,						Norvirex.AppDevKit.Common.RotateDegree.RotateDegree180 },
            	{ ScanAdvancedOptionTypes.RotateDegree.ROTATE_CLOCKWISE_270,						Norvirex.AppDevKit.Common.RotateDegree.RotateDegree270 },				
            };

        /// <summary>
        /// RotateDegree - ScanAdvancedOption.RotateDegree
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Common.RotateDegree Convert(ScanAdvancedOption.Types.RotateDegree degree)
        {
            // Maps a descriptor rotation to the AppDevKit Common rotation. For example,
            // ROTATE_CLOCKWISE_270 gives RotateDegree270, and ROTATE_CLOCKWISE_0 gives
            // RotateDegreeNone.
            return GenericConverter.Convert(convertTable, degree);
        }

        /// <summary>
        /// ScanAdvancedOption.RotateDegree - RotateDegree
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public static ScanAdvancedOption.Types.RotateDegree Convert(Norvirex.AppDevKit.Common.RotateDegree degree)
        {
            // Reverse of the rotation table. RotateDegreeNone leads back to ROTATE_CLOCKWISE_0,
            // and RotateDegree90 leads back to ROTATE_CLOCKWISE_90; each destination has exactly
            // one key.
            return GenericConverter.Convert(convertTable, degree);
        }
    }

    /// <summary>
    /// ScanAdvancedOption.Types.Scan2in1Method
    /// Scan2in1Method
    /// </summary>
    class Scan2in1MethodElementConverter
    {
        /// <summary>
        /// Three one-to-one pairs, including Off. The member names are identical on both sides, so
        /// each value round-trips unchanged.
        /// </summary>
        private static readonly Dictionary<ScanAdvancedOptionTypes.Scan2in1Method, Norvirex.AppDevKit.Scan.Scan2in1Method> convertTable =
            new Dictionary<ScanAdvancedOptionTypes.Scan2in1Method, Norvirex.AppDevKit.Scan.Scan2in1Method>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanAdvancedOptionTypes.Scan2in1Method.TopToBottom,						Norvirex.AppDevKit.Scan.Scan2in1Method.TopToBottom },
            	{ ScanAdvancedOptionTypes.Scan2in1Method.BottomToTop,						Norvirex.AppDevKit.Scan.Scan2in1Method.BottomToTop },
            	{ ScanAdvancedOptionTypes.Scan2in1Method.Off,								Norvirex.AppDevKit.Scan.Scan2in1Method.Off },				
            };

        /// <summary>
        /// Scan2in1Method - ScanAdvancedOption.Scan2in1Method
        /// </summary>
        /// <param name="scan2In1Method"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.Scan2in1Method Convert(ScanAdvancedOption.Types.Scan2in1Method scan2In1Method)
        {
            // Forward lookup. TopToBottom stays TopToBottom, and Off maps to the AppDevKit Off.
            return GenericConverter.Convert(convertTable, scan2In1Method);
        }

        /// <summary>
        /// ScanAdvancedOption.Scan2in1Method - Scan2in1Method
        /// </summary>
        /// <param name="scan2In1Method"></param>
        /// <returns></returns>
        public static ScanAdvancedOption.Types.Scan2in1Method Convert(Norvirex.AppDevKit.Scan.Scan2in1Method scan2In1Method)
        {
            // Reverse lookup on the same three pairs. Because no destination repeats, each
            // AppDevKit method has a single descriptor counterpart.
            return GenericConverter.Convert(convertTable, scan2In1Method);
        }
    }

    /// <summary>
    /// Elravo.Common.Descriptor.Element.ScanDataTransferMode
    /// DataTransferMode
    /// </summary>
    class ScanDataTransferModeElementConverter
    {
        /// <summary>
        /// Seven one-to-one pairs in two naming styles. The four ...Mode members keep their names
        /// on both sides, while the TRANSFERMODE_ members map to short names: TRANSFERMODE_NATIVE
        /// to Native, TRANSFERMODE_MEMORY to Memory, and TRANSFERMODE_FILE to File.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanDataTransferMode, Norvirex.AppDevKit.Scan.DataTransferMode> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.ScanDataTransferMode, Norvirex.AppDevKit.Scan.DataTransferMode>()
            {
				// SOURCE ENUM																						// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.SynchronousMode,						Norvirex.AppDevKit.Scan.DataTransferMode.SynchronousMode },
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.SemiSynchronousMode,					Norvirex.AppDevKit.Scan.DataTransferMode.SemiSynchronousMode },
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.AsynchronousMode,					Norvirex.AppDevKit.Scan.DataTransferMode.AsynchronousMode },
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.ProgressiveMode,						Norvirex.AppDevKit.Scan.DataTransferMode.ProgressiveMode },				
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.TRANSFERMODE_NATIVE,					Norvirex.AppDevKit.Scan.DataTransferMode.Native },
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.TRANSFERMODE_MEMORY,					Norvirex.AppDevKit.Scan.DataTransferMode.Memory },
            	{ Elravo.Common.Descriptor.Element.ScanDataTransferMode.TRANSFERMODE_FILE,						Norvirex.AppDevKit.Scan.DataTransferMode.File },
            };

        /// <summary>
        /// ScanDataTransferMode - DataTransferMode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.DataTransferMode Convert(Elravo.Common.Descriptor.Element.ScanDataTransferMode mode)
        {
            // Maps a descriptor transfer mode to the AppDevKit DataTransferMode. For example,
            // TRANSFERMODE_FILE gives File, and AsynchronousMode gives AsynchronousMode.
            return GenericConverter.Convert(convertTable, mode);
        }

        /// <summary>
        /// DataTransferMode - ScanDataTransferMode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanDataTransferMode Convert(Norvirex.AppDevKit.Scan.DataTransferMode mode)
        {
            // Reverse of the transfer-mode table. File leads back to TRANSFERMODE_FILE, not to any
            // ...Mode member, because each destination is listed exactly once.
            return GenericConverter.Convert(convertTable, mode);
        }
    }

    #endregion


    #region ScanFileTransferSetting-ScanFileTransfer

    /// <summary>
    /// ScanFileTransferSetting.Types.NameDuplicateRule
    /// NameDuplicateRule
    /// </summary>
    class NameDuplicateRuleElementConverter
    {
        /// <summary>
        /// Four one-to-one pairs whose member names match on both sides. The destination type lives
        /// in the AppDevKit Scan.FileTransfer namespace rather than in Scan.
        /// </summary>
        private static readonly Dictionary<ScanFileTransferSettingTypes.NameDuplicateRule, Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule> convertTable =
            new Dictionary<ScanFileTransferSettingTypes.NameDuplicateRule, Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanFileTransferSettingTypes.NameDuplicateRule.Numbering,								Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule.Numbering },
            	{ ScanFileTransferSettingTypes.NameDuplicateRule.Overwrite,								Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule.Overwrite },
            	{ ScanFileTransferSettingTypes.NameDuplicateRule.Cancel,								Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule.Cancel },
            	{ ScanFileTransferSettingTypes.NameDuplicateRule.Append,								Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule.Append },
            };

        /// <summary>
        /// NameDuplicateRule - ScanFileTransferSetting.NameDuplicateRule
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule Convert(ScanFileTransferSetting.Types.NameDuplicateRule rule)
        {
            // Forward lookup. For example, Numbering maps to the FileTransfer Numbering, and
            // Cancel maps to Cancel.
            return GenericConverter.Convert(convertTable, rule);
        }

        /// <summary>
        /// ScanFileTransferSetting.NameDuplicateRule - NameDuplicateRule
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static ScanFileTransferSetting.Types.NameDuplicateRule Convert(Norvirex.AppDevKit.Scan.FileTransfer.NameDuplicateRule rule)
        {
            // Reverse lookup on the same four pairs. Each destination appears once, so the result
            // is a single descriptor rule.
            return GenericConverter.Convert(convertTable, rule);
        }
    }

    /// <summary>
    /// ScanFileTransferSetting.Types.ScanFileNameRule
    /// ScanFileNameRule
    /// </summary>
    class ScanFileNameRuleElementConverter
    {
        /// <summary>
        /// Five one-to-one pairs. The source enum is named ScanFileNameRule and the destination
        /// FileNameRule. The entries spell the key type as ScanFileTransferSetting.Types, which is
        /// the same type as the ScanFileTransferSettingTypes alias used in the field's declaration.
        /// </summary>
        private static readonly Dictionary<ScanFileTransferSettingTypes.ScanFileNameRule, Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule> convertTable =
            new Dictionary<ScanFileTransferSettingTypes.ScanFileNameRule, Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule>()
            {
				// SOURCE ENUM																						// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanFileTransferSetting.Types.ScanFileNameRule.ByDateTime,							Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule.ByDateTime },
            	{ ScanFileTransferSetting.Types.ScanFileNameRule.ByDateTimeWithCounter,					Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule.ByDateTimeWithCounter },
            	{ ScanFileTransferSetting.Types.ScanFileNameRule.ByDateTimeNoSeconds,					Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule.ByDateTimeNoSeconds },
            	{ ScanFileTransferSetting.Types.ScanFileNameRule.ByFileName,							Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule.ByFileName },
            	{ ScanFileTransferSetting.Types.ScanFileNameRule.ByFileNameWithCounter,					Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule.ByFileNameWithCounter },				
            };

        /// <summary>
        /// ScanFileNameRule - ScanFileTransferSetting.ScanFileNameRule
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule Convert(ScanFileTransferSetting.Types.ScanFileNameRule rule)
        {
            // Forward lookup. For example, ByDateTimeNoSeconds gives the FileTransfer
            // ByDateTimeNoSeconds, and ByFileNameWithCounter gives ByFileNameWithCounter.
            return GenericConverter.Convert(convertTable, rule);
        }

        /// <summary>
        /// ScanFileTransferSetting.ScanFileNameRule - ScanFileNameRule
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Types.ScanFileNameRule Convert(Norvirex.AppDevKit.Scan.FileTransfer.FileNameRule rule)
        {
            // The return type is written out in full, but it is the same ScanFileNameRule used as
            // the table's key. FileNameRule.ByDateTimeWithCounter leads back to
            // ScanFileNameRule.ByDateTimeWithCounter.
            return GenericConverter.Convert(convertTable, rule);
        }
    }

    /// <summary>
    /// ScanFileTransferSetting.Types.ScanMultiplePagesSave
    /// ScanMultiplePagesSave
    /// </summary>
    class ScanMultiplePagesSaveElementConverter
    {
        /// <summary>
        /// Three one-to-one pairs, with MultipleFile, OneFile and SingleFile kept as distinct
        /// values on both sides. None of them is merged with another, so the choice is preserved in
        /// both directions.
        /// </summary>
        private static readonly Dictionary<ScanFileTransferSettingTypes.ScanMultiplePagesSave, Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave> convertTable =
            new Dictionary<ScanFileTransferSettingTypes.ScanMultiplePagesSave, Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ ScanFileTransferSettingTypes.ScanMultiplePagesSave.MultipleFile,						Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave.MultipleFile },
            	{ ScanFileTransferSettingTypes.ScanMultiplePagesSave.OneFile,							Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave.OneFile },
            	{ ScanFileTransferSettingTypes.ScanMultiplePagesSave.SingleFile,						Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave.SingleFile },				
            };

        /// <summary>
        /// ScanMultiplePagesSave - ScanFileTransferSetting.ScanMultiplePagesSave
        /// </summary>
        /// <param name="pagesSave"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave Convert(ScanFileTransferSetting.Types.ScanMultiplePagesSave pagesSave)
        {
            // Forward lookup. For example, OneFile maps to the FileTransfer OneFile, and
            // SingleFile maps to SingleFile.
            return GenericConverter.Convert(convertTable, pagesSave);
        }

        /// <summary>
        /// ScanFileTransferSetting.ScanMultiplePagesSave - ScanMultiplePagesSave
        /// </summary>
        /// <param name="pagesSave"></param>
        /// <returns></returns>
        public static ScanFileTransferSetting.Types.ScanMultiplePagesSave Convert(Norvirex.AppDevKit.Scan.FileTransfer.MultiplePagesSave pagesSave)
        {
            // Reverse lookup on the same table. MultipleFile leads back to
            // ScanMultiplePagesSave.MultipleFile.
            return GenericConverter.Convert(convertTable, pagesSave);
        }
    }


    /// <summary>
    /// Elravo.Common.Descriptor.Element.ScanAdvancedFunction
    /// AdvancedFunction
    /// </summary>
    class ScanAdvancedFunctionElementConverter
    {
        /// <summary>
        /// Thirty-six entries. ToneBackground and ToneBackgroundColor both map to
        /// AdvancedFunction.ToneBackground, so a descriptor that sets ToneBackgroundColor converts
        /// forward to ToneBackground, and reading that back has two candidate keys.
        /// BackgroundRemove and BackgroundRemoval are separate keys with separate destinations.
        /// AdvancedFunction is also the destination enum of the image-quality converter below,
        /// whose table lists other members (Gamma, Hue, Threshold and so on).
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanAdvancedFunction, Norvirex.AppDevKit.Scan.AdvancedFunction> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.ScanAdvancedFunction, Norvirex.AppDevKit.Scan.AdvancedFunction>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.Nup,    Norvirex.AppDevKit.Scan.AdvancedFunction.Mechanical },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.PhotoRetouch,    Norvirex.AppDevKit.Scan.AdvancedFunction.PhotoRetouch },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ToneBackground,   Norvirex.AppDevKit.Scan.AdvancedFunction.ToneBackground },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ToneBackgroundColor,    Norvirex.AppDevKit.Scan.AdvancedFunction.ToneBackground },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.BackgroundRemove,    Norvirex.AppDevKit.Scan.AdvancedFunction.BackgroundRemove },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.Stamp,    Norvirex.AppDevKit.Scan.AdvancedFunction.Stamp },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ToneShadow,    Norvirex.AppDevKit.Scan.AdvancedFunction.ToneShadow },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ToneMidTone,    Norvirex.AppDevKit.Scan.AdvancedFunction.ToneMidTone },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ToneHighlight,    Norvirex.AppDevKit.Scan.AdvancedFunction.ToneHighlight },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.BwEdge,    Norvirex.AppDevKit.Scan.AdvancedFunction.BwEdge },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ApAdjustment,    Norvirex.AppDevKit.Scan.AdvancedFunction.ApAdjustment },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ApSizeRepeat,    Norvirex.AppDevKit.Scan.AdvancedFunction.ApSizeRepeat },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.SizeReductionEnlargement,    Norvirex.AppDevKit.Scan.AdvancedFunction.SizeReductionEnlargement },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.SizeAspectRatio,    Norvirex.AppDevKit.Scan.AdvancedFunction.SizeAspectRatio },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.SizeManualSetting,    Norvirex.AppDevKit.Scan.AdvancedFunction.SizeManualSetting },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.RectangleRemoval,    Norvirex.AppDevKit.Scan.AdvancedFunction.RectangleRemoval },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.BackgroundRemoval,    Norvirex.AppDevKit.Scan.AdvancedFunction.BackgroundRemoval },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.DividedReading,    Norvirex.AppDevKit.Scan.AdvancedFunction.DividedReading },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.BookSplitting,    Norvirex.AppDevKit.Scan.AdvancedFunction.BookSplitting },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.SingleSideSplicing,    Norvirex.AppDevKit.Scan.AdvancedFunction.SingleSideSplicing },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.SizeAutoDetection,    Norvirex.AppDevKit.Scan.AdvancedFunction.SizeAutoDetection },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.Skew,   Norvirex.AppDevKit.Scan.AdvancedFunction.Skew },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.TwoSidedScanning,   Norvirex.AppDevKit.Scan.AdvancedFunction.TwoSidedScanning },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.RotoScan,   Norvirex.AppDevKit.Scan.AdvancedFunction.RotoScan },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.NoiseRemoval,   Norvirex.AppDevKit.Scan.AdvancedFunction.NoiseRemoval },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.DropColor,   Norvirex.AppDevKit.Scan.AdvancedFunction.DropColor },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.BlankPageDetection,   Norvirex.AppDevKit.Scan.AdvancedFunction.BlankPageDetection },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.PageNumberSetting,   Norvirex.AppDevKit.Scan.AdvancedFunction.PageNumberSetting },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.DensertyThreshold,   Norvirex.AppDevKit.Scan.AdvancedFunction.DensertyThreshold },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.HorizontalShift,   Norvirex.AppDevKit.Scan.AdvancedFunction.HorizontalShift },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.VerticalShift,   Norvirex.AppDevKit.Scan.AdvancedFunction.VerticalShift },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.EdgeAreaSpecification,   Norvirex.AppDevKit.Scan.AdvancedFunction.EdgeAreaSpecification },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.LocationSpecified,   Norvirex.AppDevKit.Scan.AdvancedFunction.LocationSpecified },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ThumbnailsCapturing,   Norvirex.AppDevKit.Scan.AdvancedFunction.ThumbnailsCapturing },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.Backup,   Norvirex.AppDevKit.Scan.AdvancedFunction.Backup },
            	{ Elravo.Common.Descriptor.Element.ScanAdvancedFunction.PunchHoleRemoval,   Norvirex.AppDevKit.Scan.AdvancedFunction.PunchHoleRemoval }
            };

        /// <summary>
        /// ScanAdvancedFunction - AdvancedFunction
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.AdvancedFunction Convert(Elravo.Common.Descriptor.Element.ScanAdvancedFunction rule)
        {
            // Forward lookup of a descriptor function. For example, Skew gives
            // AdvancedFunction.Skew, and ToneBackgroundColor gives
            // AdvancedFunction.ToneBackground.
            return GenericConverter.Convert(convertTable, rule);
        }

        /// <summary>
        /// AdvancedFunction - ScanAdvancedFunction
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanAdvancedFunction Convert(Norvirex.AppDevKit.Scan.AdvancedFunction rule)
        {
            // Reverse lookup on this table only. An AdvancedFunction member that appears solely in
            // the image-quality table, such as Gamma, has no key here, so callers must pick the
            // converter whose table lists the value. ToneBackground matches two keys.
            return GenericConverter.Convert(convertTable, rule);
        }
    }

    /// <summary>
    /// Elravo.Common.Descriptor.Element.ScanImageQualityFunction
    /// AdvancedFunction
    /// </summary>
    class ScanImageQualityFunctionElementConverter
    {
        /// <summary>
        /// Ten one-to-one pairs whose member names match on both sides. The destination is the same
        /// AdvancedFunction enum used by ScanAdvancedFunctionElementConverter, but the source enum
        /// is the separate ScanImageQualityFunction.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanImageQualityFunction, Norvirex.AppDevKit.Scan.AdvancedFunction> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.ScanImageQualityFunction, Norvirex.AppDevKit.Scan.AdvancedFunction>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Mechanical,    Norvirex.AppDevKit.Scan.AdvancedFunction.Mechanical },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Electronic,    Norvirex.AppDevKit.Scan.AdvancedFunction.Electronic },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Threshold,    Norvirex.AppDevKit.Scan.AdvancedFunction.Threshold },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Gamma,    Norvirex.AppDevKit.Scan.AdvancedFunction.Gamma },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Noise,    Norvirex.AppDevKit.Scan.AdvancedFunction.Noise },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Contrast,    Norvirex.AppDevKit.Scan.AdvancedFunction.Contrast },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Error,    Norvirex.AppDevKit.Scan.AdvancedFunction.Error },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Saturation,    Norvirex.AppDevKit.Scan.AdvancedFunction.Saturation },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.Hue,    Norvirex.AppDevKit.Scan.AdvancedFunction.Hue },
            	{  Elravo.Common.Descriptor.Element.ScanImageQualityFunction.EdgeMode,    Norvirex.AppDevKit.Scan.AdvancedFunction.EdgeMode }
            };

        /// <summary>
        /// ScanImageQualityFunction - AdvancedFunction
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.AdvancedFunction Convert(Elravo.Common.Descriptor.Element.ScanImageQualityFunction rule)
        {
            // Forward lookup. For example, ScanImageQualityFunction.Contrast gives
            // AdvancedFunction.Contrast, and EdgeMode gives EdgeMode.
            return GenericConverter.Convert(convertTable, rule);
        }

        /// <summary>
        /// AdvancedFunction - ScanImageQualityFunction
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanImageQualityFunction Convert(Norvirex.AppDevKit.Scan.AdvancedFunction rule)
        {
            // Reverse lookup on the ten image-quality pairs. AdvancedFunction members listed only
            // in the ScanAdvancedFunction table, such as Stamp or Backup, are not keys or values
            // here.
            return GenericConverter.Convert(convertTable, rule);
        }
    }

    /// <summary>
    /// Elravo.Common.Descriptor.Element.ScanSupportPushScan
    /// ScanSKeyType
    /// </summary>
    class ScanSupportPushScanElementConverter
    {
        /// <summary>
        /// Five one-to-one pairs whose member names match on both sides (ScanSKeyTypeDefine, and
        /// then ScanSKeyType1 to 4). The source enum is ScanSupportPushScan, while the destination
        /// is the AppDevKit ScanSKeyType.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanSupportPushScan, Norvirex.AppDevKit.Scan.ScanSKeyType> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.ScanSupportPushScan, Norvirex.AppDevKit.Scan.ScanSKeyType>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{  Elravo.Common.Descriptor.Element.ScanSupportPushScan.ScanSKeyTypeDefine,    Norvirex.AppDevKit.Scan.ScanSKeyType.ScanSKeyTypeDefine },
            	{  Elravo.Common.Descriptor.Element.ScanSupportPushScan.ScanSKeyType1,    Norvirex.AppDevKit.Scan.ScanSKeyType.ScanSKeyType1 },
            	{  Elravo.Common.Descriptor.Element.ScanSupportPushScan.ScanSKeyType2,    Norvirex.AppDevKit.Scan.ScanSKeyType.ScanSKeyType2 },
            	{  Elravo.Common.Descriptor.Element.ScanSupportPushScan.ScanSKeyType3,    Norvirex.AppDevKit.Scan.ScanSKeyType.ScanSKeyType3 },
            	{  Elravo.Common.Descriptor.Element.ScanSupportPushScan.ScanSKeyType4,    Norvirex.AppDevKit.Scan.ScanSKeyType.ScanSKeyType4 }
            };

        /// <summary>
        /// ScanSupportPushScan - ScanSKeyType
        /// </summary>
        /// <param name="pushScan"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.ScanSKeyType Convert(Elravo.Common.Descriptor.Element.ScanSupportPushScan pushScan)
        {
            // Forward lookup. For example, ScanSupportPushScan.ScanSKeyType3 gives
            // ScanSKeyType.ScanSKeyType3.
            return GenericConverter.Convert(convertTable, pushScan);
        }

        /// <summary>
        /// ScanSKeyType - ScanSupportPushScan
        /// </summary>
        /// <param name="pushScan"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanSupportPushScan Convert(Norvirex.AppDevKit.Scan.ScanSKeyType pushScan)
        {
            // Reverse lookup on the same five pairs. ScanSKeyTypeDefine leads back to
            // ScanSupportPushScan.ScanSKeyTypeDefine.
            return GenericConverter.Convert(convertTable, pushScan);
        }
    }

    /// <summary>
    /// Elravo.Common.Descriptor.Element.ScanPowerSource
    /// PowerSource
    /// </summary>
    class ScanPowerSourceElementConverter
    {
        /// <summary>
        /// Five one-to-one pairs: AC power and four battery kinds, with matching names on both
        /// sides. Because no destination repeats, every listed value round-trips unchanged.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanPowerSource, Norvirex.AppDevKit.Scan.PowerSource> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.ScanPowerSource, Norvirex.AppDevKit.Scan.PowerSource>()
            {
				// SOURCE ENUM																				// DESTINATION ENUM
			// --------------------------------------------------------------------------------------------------------
				{  Elravo.Common.Descriptor.Element.ScanPowerSource.ACPower,    Norvirex.AppDevKit.Scan.PowerSource.ACPower },
            	{  Elravo.Common.Descriptor.Element.ScanPowerSource.InternalBattery,    Norvirex.AppDevKit.Scan.PowerSource.InternalBattery },
            	{  Elravo.Common.Descriptor.Element.ScanPowerSource.DrumBattery,    Norvirex.AppDevKit.Scan.PowerSource.DrumBattery },
            	{  Elravo.Common.Descriptor.Element.ScanPowerSource.NonDRBattery,    Norvirex.AppDevKit.Scan.PowerSource.NonDRBattery },
            	{  Elravo.Common.Descriptor.Element.ScanPowerSource.OtherBattery,    Norvirex.AppDevKit.Scan.PowerSource.OtherBattery }
            };

        /// <summary>
        /// ScanPowerSource - PowerSource
        /// </summary>
        /// <param name="powerSource"></param>
        /// <returns></returns>
        public static Norvirex.AppDevKit.Scan.PowerSource Convert(Elravo.Common.Descriptor.Element.ScanPowerSource powerSource)
        {
            // Forward lookup. For example, DrumBattery gives PowerSource.DrumBattery, and ACPower
            // gives ACPower.
            return GenericConverter.Convert(convertTable, powerSource);
        }

        /// <summary>
        /// PowerSource - ScanPowerSource
        /// </summary>
        /// <param name="powerSource"></param>
        /// <returns></returns>
        public static Elravo.Common.Descriptor.Element.ScanPowerSource Convert(Norvirex.AppDevKit.Scan.PowerSource powerSource)
        {
            // Reverse lookup on the power-source table. PowerSource.NonDRBattery leads back to
            // ScanPowerSource.NonDRBattery, and each destination has a single key.
            return GenericConverter.Convert(convertTable, powerSource);
        }
    }

    #endregion

}
