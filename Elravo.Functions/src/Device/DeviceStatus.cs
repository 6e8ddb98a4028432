/*
 * Models the device status document whose root element is DeviceStatusInformation, and formats it
 * as indented text. XmlSerializer maps each property to the element named in its XmlElement
 * attribute, and the nested classes are reached only through DeviceStatus properties.
 * DeviceStatus.ToString writes the top-level fields, then hands off to SupplyStatus.ToString for
 * each supply entry and to the ToString of SecureFunctionLock and SubscInformation. Indentation
 * uses tab depth: one tab for root fields, two for nested values, three and four inside a supply
 * entry. This lets the delegated output line up under its parent's header line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Elravo.Functions.Device
{
    /// <summary>
    /// 機器状態
    /// </summary>
    [XmlRootAttribute("DeviceStatusInformation")]
    public class DeviceStatus
    {
        /// <summary>
        /// 【必須】ファイルフォーマットバージョン
        /// </summary>
        [XmlElement("FormatVersion")]
        public string FormatVersion { set; get; }

        /// <summary>
        /// 【必須】状態コード
        /// </summary>
        /// <remarks>
        /// ※  タイミングによっては、StatusCodeとSolutionStatusFlagの整合が取れていない場合があります。
        ///     （主な場合：再起直後：StatusCode=不正なログイン、SolutionStatusFlag=false）
        /// </remarks>
        [XmlElement("StatusCode")]
        public string StatusCode { set; get; }

        /// <summary>
        /// 状態コードに対するメッセージ
        /// </summary>
        [XmlElement("StatusMessage")]
        public string StatusMessage { set; get; }

        /// <summary>
        /// 【必須】状態コード
        /// </summary>
        [XmlElement("StatusType")]
        public StatusTypeClass StatusType { set; get; }

        /// <summary>
        /// 給紙テーブル種類：給紙方法
        /// </summary>
        [XmlElement("SupplyMethodType")]
        public IDValueTypeClass SupplyMethodType { set; get; }

        /// <summary>
        /// 用紙状態
        /// </summary>
        [XmlElement("Supplies")]
        public SuppliesClass Supplies { set; get; }

        /// <summary>
        /// 【必須】セキュリティロック解除フラグ(XML版)
        /// </summary>
        [XmlElement("SecureFunctionLock")]
        public SecureFunctionLockClass SecureFunctionLock { set; get; }

        /// <summary>
        /// サブスク情報
        /// <para>null ：サブスク情報を取得できない場合</para>
        /// </summary>
        [XmlElement("SubscInformation")]
        public SubscInformationClass SubscInformation { set; get; }

        /// <summary>
        /// 【必須】付加メッセージ
        /// </summary>
        [XmlElement("AdditionalMessage")]
        public string AdditionalMessage { set; get; }

        /// <summary>
        /// 【必須】ソリューションアプリ用ステータスフラグ
        /// </summary>
        [XmlElement("SolutionStatusFlag")]
        public bool SolutionStatusFlag { set; get; }

        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns>文字列データ</returns>
        public override string ToString()
        {
            // Builds the text line by line. string.Concat treats null as empty, so a missing
            // string field prints as its label with nothing after it.
            var str = new StringBuilder();
            str.AppendLine("DeviceStatusInformation:");
            str.AppendLine(string.Concat("\tFormatVersion: ", this.FormatVersion));
            str.AppendLine(string.Concat("\tStatusCode: ", this.StatusCode));
            str.AppendLine(string.Concat("\tStatusMessage: ", this.StatusMessage));

            str.AppendLine("\tStatusType:");
            // When StatusType is null, a single "null" line goes under the header in place of the
            // ID and String lines.
            if (this.StatusType != null)
            {
                str.AppendLine(string.Concat("\t\tID: ", this.StatusType.ID));
                str.AppendLine(string.Concat("\t\tString: ", this.StatusType.StrData));
            }
            else
            {
                str.AppendLine("\t\tnull");
            }

            str.AppendLine(string.Concat("\tAdditionalMessage: ", this.AdditionalMessage));
            // A bool formatted through string.Format prints as "True" or "False".
            str.AppendLine(string.Format("\tSolutionStatusFlag: {0}", this.SolutionStatusFlag));

            str.AppendLine("\tSupplyMethodType:");
            // Prints "-" when SupplyMethodType is null. Otherwise it prints the integer ID, so an
            // ID of 3 gives "ID: 3".
            str.AppendLine("\t\tID: " + (this.SupplyMethodType == null ? "-" : this.SupplyMethodType.ID.ToString() ?? "-"));
            str.AppendLine("\t\tString: " + (this.SupplyMethodType?.String ?? "-"));

            // The count is "0" when either Supplies or its list is null. A list with two entries
            // gives "Supplies: 2".
            str.AppendLine("\tSupplies: " + (this.Supplies != null ? this.Supplies.SupplyStatus?.Count.ToString() ?? "0" : "0"));
            // Each entry's ToString already ends every line with a newline, which is why Append is
            // used here. A null entry writes "-" with no newline, so the next output continues on
            // the same line.
            if (this.Supplies != null && this.Supplies?.SupplyStatus != null)
            {
                foreach (var ss in this.Supplies.SupplyStatus)
                {
                    str.Append(ss != null ? ss.ToString() : "-");
                }
            }
            else
            {
                // The "null" line appears only when Supplies or its list is missing. An empty list
                // prints the count 0 and nothing under it.
                str.AppendLine("\t\tnull");
            }

            // A null SecureFunctionLock is left out entirely, with no placeholder.
            if (this.SecureFunctionLock != null)
            {
                str.Append(this.SecureFunctionLock?.ToString() ?? "-");
            }

            // A null SubscInformation writes "-" with no trailing newline, so the returned string
            // then ends on that dash.
            str.Append(this.SubscInformation?.ToString() ?? "-");

            return str.ToString();
        }

        /// <summary>
        /// StatusType
        /// </summary>
        public class StatusTypeClass
        {
            /// <summary>
            /// ID is kept as a string here, so any text is accepted.
            /// </summary>
            [XmlElement("ID")]
            public string ID { set; get; }

            /// <summary>
            /// The property is named StrData but maps to the XML element "String".
            /// </summary>
            [XmlElement("String")]
            public string StrData { set; get; }
        }

        /// <summary>
        /// IDValueType
        /// </summary>
        public class IDValueTypeClass
        {
            /// <summary>
            /// Unlike the string IDs elsewhere, this ID is an int. XmlSerializer must parse it, so
            /// non-integer text in this element fails deserialization.
            /// </summary>
            [XmlElement("ID")]
            public int ID { set; get; }

            [XmlElement("String")]
            public string String { set; get; }
        }

        /// <summary>
        /// Supplies
        /// </summary>
        public class SuppliesClass
        {
            /// <summary>
            /// XmlElement on a List maps repeated SupplyStatus elements that sit directly under
            /// Supplies, with no wrapper element. Each one becomes a list item in document order.
            /// </summary>
            [XmlElement("SupplyStatus")]
            public List<SupplyStatus> SupplyStatus { set; get; }
        }

        /// <summary>
        /// SupplyStatus
        /// </summary>
        public class SupplyStatus
        {
            /// <summary>
            /// CurrentNum and MaxNum stay strings and are never parsed, so non-numeric values pass
            /// through to the output as read.
            /// </summary>
            [XmlElement("CurrentNum")]
            public string CurrentNum { set; get; }

            [XmlElement("MaxNum")]
            public string MaxNum { set; get; }

            [XmlElement("SupplyType")]
            public SupplyTypeClass SupplyType { set; get; }

            [XmlElement("SupplyStatusType")]
            public SupplyStatusTypeClass SupplyStatusType { set; get; }

            /// <summary>
            /// Optional block. ToString writes the SimpleCartridge section only when this is
            /// present.
            /// </summary>
            [XmlElement("SimpleCartridge")]
            public SimpleCartridgeClass SimpleCartridge { set; get; } // (1インク量集約時)

            [XmlElement("LifePageCounts")]
            public LifePageCountsClass LifePageCounts { set; get; } // (2.5.1上位機種)

            [XmlElement("SupplyModelNumber")]
            public string SupplyModelNumber { set; get; } // (2.6.0上位機種) 部位型番

            [XmlElement("GenuineColor")]
            public string GenuineColor { set; get; } // (2.7.0対応)

            [XmlElement("GenuineType")]
            public string GenuineType { set; get; } // (2.7.0対応)

            /// <summary>
            /// HP17Bで使用
            /// </summary>
            [XmlElement("DrumLife")]
            public string DrumLife { set; get; }

            /// <summary>
            /// HP17Bで使用
            /// </summary>
            [XmlElement("SingleDrumLife")]
            public string SingleDrumLife { set; get; }

            /// <summary>
            /// ToString()
            /// </summary>
            /// <returns>文字列データ</returns>
            public override string ToString()
            {
                // Starts at two tabs so the entry nests under the root's "Supplies:" line. A
                // missing type object prints "-", while a null string field prints an empty value
                // after its label.
                var str = new StringBuilder();
                str.AppendLine("\t\tSupplyStatus:");
                str.AppendLine("\t\t\tCurrentNum: " + this.CurrentNum);
                str.AppendLine("\t\t\tMaxNum: " + this.MaxNum);
                str.AppendLine("\t\t\tSupplyType:");
                str.AppendLine("\t\t\t\tID: " + (this.SupplyType?.ID ?? "-"));
                str.AppendLine("\t\t\t\tString: " + (this.SupplyType?.StrData ?? "-"));
                str.AppendLine("\t\t\tSupplyStatusType:");
                str.AppendLine("\t\t\t\tID: " + (this.SupplyStatusType?.ID ?? "-"));
                str.AppendLine("\t\t\t\tString: " + (this.SupplyStatusType?.StrData ?? "-"));
                str.AppendLine("\t\t\tGenuineColor: " + this.GenuineColor);
                str.AppendLine("\t\t\tGenuineType: " + this.GenuineType);

                if (this.SimpleCartridge != null)
                {
                    str.AppendLine("\t\t\tSimpleCartridge:");
                    // Each part prints as current/max. CurrentNum "40" with MaxNum "100" gives
                    // "40/100", and a missing Cartridge or Tank gives "-/-".
                    str.AppendLine("\t\t\t\tCartridge : " + (this.SimpleCartridge?.Cartridge?.CurrentNum ?? "-") + "/" + (this.SimpleCartridge?.Cartridge?.MaxNum ?? "-"));
                    str.AppendLine("\t\t\t\tTank       : " + (this.SimpleCartridge?.Tank?.CurrentNum ?? "-") + "/" + (this.SimpleCartridge?.Tank?.MaxNum ?? "-"));
                }

                if (this.LifePageCounts != null)
                {
                    str.AppendLine("\t\t\tLifePageCounts:");
                    // A missing Coverage or ISO prints IsLowLifePage=False, which reads the same
                    // as a real false value.
                    str.AppendLine("\t\t\t\tCoverage : " + (this.LifePageCounts?.Coverage?.CurrentNum ?? "-") + "/" + (this.LifePageCounts?.Coverage?.MaxNum ?? "-") + ", IsLowLifePage=" + (this.LifePageCounts?.Coverage?.IsLowLifePage ?? false));
                    str.AppendLine("\t\t\t\tISO      : " + (this.LifePageCounts?.ISO?.CurrentNum ?? "-") + "/" + (this.LifePageCounts?.ISO?.MaxNum ?? "-") + ", IsLowLifePage=" + (this.LifePageCounts?.ISO?.IsLowLifePage ?? false));
                }

                // SupplyModelNumber always gets a line, with "-" when null. DrumLife and
                // SingleDrumLife below get a line only when present.
                str.AppendLine("\t\t\tSupplyModelNumber: " + (this.SupplyModelNumber ?? "-"));
                if (this.DrumLife != null)
                {
                    str.AppendLine("\t\t\tDrumLife: " + this.DrumLife);
                }

                if (this.SingleDrumLife != null)
                {
                    str.AppendLine("\t\t\tSingleDrumLife: " + this.SingleDrumLife);
                }

                return str.ToString();
            }
        }

        /// <summary>
        /// SupplyType
        /// </summary>
        public class SupplyTypeClass
        {
            [XmlElement("ID")]
            public string ID { set; get; }

            [XmlElement("String")]
            public string StrData { set; get; }
        }

        /// <summary>
        /// SupplyStatusType
        /// </summary>
        public class SupplyStatusTypeClass
        {
            [XmlElement("ID")]
            public string ID { set; get; }

            [XmlElement("String")]
            public string StrData { set; get; }
        }

        /// <summary>
        /// SimpleCartridge
        /// </summary>
        public class SimpleCartridgeClass
        {
            /// <summary>
            /// Cartridge and Tank share LifeInkTonerClass. Their element names come from these
            /// XmlElement attributes, not from that class's XmlRoot, which XmlSerializer applies
            /// only when the class is the document root.
            /// </summary>
            [XmlElement("Cartridge")]
            public LifeInkTonerClass Cartridge { set; get; }

            [XmlElement("Tank")]
            public LifeInkTonerClass Tank { set; get; }
        }

        /// <summary>
        /// LifeInkToner
        /// </summary>
        [XmlRootAttribute("LifeInkToner")]
        public class LifeInkTonerClass
        {
            [XmlElement("CurrentNum")]
            public string CurrentNum { set; get; }

            [XmlElement("MaxNum")]
            public string MaxNum { set; get; }
        }

        /// <summary>
        /// LifePageCounts
        /// </summary>
        public class LifePageCountsClass
        {
            /// <summary>
            /// カバレッジページ数
            /// </summary>
            [XmlElement("Coverage")]
            public LifePageCountClass Coverage { set; get; }

            /// <summary>
            /// ISOページ数
            /// </summary>
            [XmlElement("ISO")]
            public LifePageCountClass ISO { set; get; }
        }

        /// <summary>
        /// LifePageCount
        /// </summary>
        public class LifePageCountClass
        {
            /// <summary>
            /// Same string current/max pair as LifeInkTonerClass, plus the low-page flag.
            /// </summary>
            [XmlElement("CurrentNum")]
            public string CurrentNum { set; get; }

            [XmlElement("MaxNum")]
            public string MaxNum { set; get; }

            /// <summary>
            /// XmlSerializer reads xs:boolean text here, so "true", "false", "1" and "0" are
            /// accepted. If the element is absent, the value stays false.
            /// </summary>
            [XmlElement("IsLowLifePage")]
            public bool IsLowLifePage { set; get; } // 残り使用可能ページ数が予め設定された値に近づいた場合にTrue
        }

        /// <summary>
        /// (3.0.0対応)： サブスク機種  貸出型:IsEcoProRental=1
        /// </summary>
        [XmlRootAttribute("SubscInformation")]
        public class SubscInformationClass
        {
            /// <summary>
            /// These flags are strings rather than bools, so ToString prints whatever text the
            /// document holds, without interpretation.
            /// </summary>
            [XmlElement("InSubscriptionMode")]
            public string InSubscriptionMode { set; get; }

            [XmlElement("ShouldDisplayInkLow")]
            public string ShouldDisplayInkLow { set; get; }

            [XmlElement("ShouldDisplaySupplyEcomSite")]
            public string ShouldDisplaySupplyEcomSite { set; get; } // (3.0.0対応)(3.1.0対応)

            [XmlElement("ShouldDisplayLifePageStatus")]
            public string ShouldDisplayLifePageStatus { set; get; } // (2.7.0対応)

            [XmlElement("ShouldDisplayLifePageAnnotation")]
            public string ShouldDisplayLifePageAnnotation { set; get; } // (2.7.0対応)

            /// <summary>
            /// (3.7.0対応)
            /// </summary>
            [XmlElement("IsEcoProRental")]
            public string IsEcoProRental { set; get; }

            /// <summary>
            /// ToString()
            /// </summary>
            /// <returns>文字列データ</returns>
            public override string ToString()
            {
                // Uses a single-tab header so the block sits at root level beside the other
                // top-level sections. Null values print as empty after their labels.
                var str = new StringBuilder();
                str.AppendLine("\tSubscInformation:");
                str.AppendLine("\t\tInSubscriptionMode : " + this.InSubscriptionMode);
                str.AppendLine("\t\tShouldDisplayInkLow : " + this.ShouldDisplayInkLow);
                str.AppendLine("\t\tShouldDisplaySupplyEcomSite : " + this.ShouldDisplaySupplyEcomSite); // (3.0.0対応)(3.1.0対応)
                str.AppendLine("\t\tShouldDisplayLifePageStatus : " + this.ShouldDisplayLifePageStatus); // (2.7.0対応)
                str.AppendLine("\t\tShouldDisplayLifePageAnnotation : " + this.ShouldDisplayLifePageAnnotation); // (2.7.0対応)
                str.AppendLine("\t\tIsEcoProRental : " + this.IsEcoProRental); // (3.7.0対応)
                return str.ToString();
            }
        }
    }
}
