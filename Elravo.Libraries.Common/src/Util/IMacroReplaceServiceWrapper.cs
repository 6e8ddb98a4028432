/*
 * Replaces macros in strings using timestamps, scan counts, counter functions and metadata.
 * CreateService and UpdateIncludesInvariantDateTime set whether invariant date-time is included,
 * and GetExample builds a sample from a file name.
 */
using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Util
{
    public interface IMacroReplaceServiceWrapper
    {
        Boolean HasCCMacro(FileNameRule fileNameRule);
        /// <summary>
        /// Yields a sequence of strings instead of one string. It is gated by an Int64 predicate
        /// and fed by two Int64-to-Int64 counter functions.
        /// </summary>
        IEnumerable<String> GetReplacedString(String inputString, Predicate<Int64> timesToBeProcessed, DateTime timestamp, Func<Int64, Int64> CC_Counter,Func<Int64,Int64> RR_Counter);
        String GetReplacedString(String inputString, Int64 times, Int64 scanTotalCount, Int64 addValueToTotalCount, DateTime timestamp, MetadataSetting metadataSetting = null);
        String GetReplacedString(String inputString, Int64 scanTotalCount, DateTime timestamp, MetadataSetting metadataSetting);
        String GetReplacedMetadataString(String inputString, MetadataSetting metadataSetting);
        void CreateService(Boolean includesInvariantDateTime);
        void UpdateIncludesInvariantDateTime(Boolean includesInvariantDateTime);
        String GetExample(String orignalFileName, MetadataSetting metadataSetting);
    }
}
