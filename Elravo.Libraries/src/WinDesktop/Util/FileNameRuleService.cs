/*
 * Builds the file name used for a duplicate by inserting a numbered suffix between the original
 * base name and its extension. For example, "report.pdf" with index 7, pre-separator "_" and body
 * "000" becomes "report_007.pdf".
 */
using Elravo.Common.Descriptor.Element;
using System;
using System.IO;
using System.Text;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class FileNameRuleService
    {

        public static string GetFileNameByFileNameRule(string orignalFileName, FileNameRule fileNameRule, int index)
        {
            // 중복 부분 문자열의 Naming Type이 일련번호가 아닌 경우에는 강제로 3자리 숫자열로 대체 함.
            var nameDuplicateSuffix = fileNameRule.NameDuplicateSuffix;

            // A suffix that is not of the Number type is replaced by "_" plus a three-digit
            // counter with no post-separator, so the result always ends in digits before the
            // extension.
            if (!nameDuplicateSuffix.NamingType.Equals(NameBlock.Types.NamingTypeEnum.Number))
            {
                nameDuplicateSuffix = NameBlock.CreateBuilder()
                    .SetNamingType(NameBlock.Types.NamingTypeEnum.Number)
                    .SetPreSeparator("_")
                    .SetBody("000")
                    .SetPostSeparator("")
                    .Build();
            }
            
            // 숫자 형식이 아닌 경우 3자리 숫자로 표시.
            string valueFormat = nameDuplicateSuffix.Body;
            // A body containing "0" or "#" is used as a custom numeric format string. For example,
            // "00" turns 7 into "07". Any other body falls back to "000".
            if (!nameDuplicateSuffix.Body.Contains("0") && !nameDuplicateSuffix.Body.Contains("#"))
            {
                valueFormat = "000";
            }
            return new StringBuilder()
                .Append(Path.GetFileNameWithoutExtension(orignalFileName))
                .Append(nameDuplicateSuffix.PreSeparator)
                .Append(index.ToString(valueFormat))
                .Append(nameDuplicateSuffix.PostSeparator)
                .Append(Path.GetExtension(orignalFileName))
                .ToString();
        }
    }
}
