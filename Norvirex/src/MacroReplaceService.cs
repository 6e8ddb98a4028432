/*
 * Expands $-prefixed macros in a template into a lazy sequence of strings. GetReplacedString first
 * writes the date and time parts of one timestamp, then the machine and user names. It then hands
 * the text to CounterMacro, which yields one copy per pass for as long as the caller's predicate
 * accepts the pass index. In each copy, $cc zero runs are filled from one callback and $rr numbers
 * are advanced by a step that builds up from another. Each inserted value is preceded by a ***
 * marker so it cannot join nearby text into a new macro, and the marker is stripped before each
 * string is yielded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Norvirex
{
    /// <summary>
    /// Service for replacing macros in strings.
    /// </summary>
    public class MacroReplaceService
    {
        /// <summary>
        /// When true, date macros use the invariant culture whatever _cultureInfo holds; it is read
        /// on every DateTimeMacro call, so changing it affects later calls.
        /// </summary>
        private bool _includesInvariantDateTime;

        /// <summary>
        /// Gets or sets a value indicating whether [includes invariant date time].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [includes invariant date time]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludesInvariantDateTime
        {
            get => _includesInvariantDateTime;
            set
            {
                _includesInvariantDateTime = value;
            }
        }

        /// <summary>
        /// Example: "$$dddd" becomes "$***Monday"; without the marker it would read "$Monday", and
        /// the later "$M" macro would rewrite it.
        /// </summary>
        private const string Separator = "***";

        /// <summary>
        /// Culture for date and time text when the invariant flag is false; the constructor sets it
        /// to the current UI culture.
        /// </summary>
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Determines whether the macro exists in the given input string.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <returns>
        ///   <c>true</c> if macro exists; otherwise, <c>false</c>.
        /// </returns>
        public bool HasCCMacro(string inputString)
        {
            // Uses the same pattern as CounterMacro: "$cc" needs at least one trailing zero, so
            // "$cc" or "$cc5" is not a macro and stays as written.
            if (Regex.Matches(inputString, @"(\$cc)0+").Count != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MacroReplaceService"/> class.
        /// </summary>
        /// <param name="includesInvariantDateTime">The includes invariant date time.</param>
        public MacroReplaceService(bool includesInvariantDateTime = false)
        {
            _includesInvariantDateTime = includesInvariantDateTime;
            _cultureInfo = IncludesInvariantDateTime ? CultureInfo.InvariantCulture : CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// Clears the invariant flag so that the given culture actually reaches DateTimeMacro.
        /// </summary>
        private void CultureinfoInjector(CultureInfo cultureInfo)
        {
            IncludesInvariantDateTime = false;
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// Gets the replaced string.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <param name="timesToBeProcessed">The times to be processed.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        public IEnumerable<string> GetReplacedString(string inputString, Predicate<long> timesToBeProcessed, DateTime? timestamp = null, Func<long, long> CC_Counter = null, Func<long, long> RR_Counter = null)
        {
            // This is an iterator, so nothing here runs, DateTime.Now included, until enumeration
            // starts, and every new enumeration repeats the whole expansion.
            inputString = DateTimeMacro(inputString, timestamp ?? DateTime.Now);
            inputString = LoginUser_PCMacro(inputString);
            foreach (var item in CounterMacro(inputString, CC_Counter, timesToBeProcessed, RR_Counter))
            {
                // Any "***" already in the input is removed as well.
                yield return item.Replace(Separator, "");
            }
        }

        /// <summary>
        /// Macros the replace of date time.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        private string DateTimeMacro(string inputString, DateTime timestamp)
        {
            // Longer keys of a family come before their prefixes. If "$d" ran before "$dd", "$dd"
            // would become two day numbers. "%" makes a single letter a custom format instead of a
            // standard one such as short date.
            var macros = new Dictionary<string, string>
            {
                { "$time", "HHmmss" },
                { "$yyyy", "yyyy" },
                { "$yy", "yy" },
                { "$dddd", "dddd" },
                { "$ddd", "ddd" },
                { "$dd", "dd" },
                { "$date", "yyyyMMdd" },
                { "$d", "%d" },
                { "$MMMM", "MMMM" },
                { "$MMM", "MMM" },
                { "$MM", "MM" },
                { "$M", "%M" },
                { "$HH", "HH" },
                { "$H", "%H" },
                { "$hh", "hh" },
                { "$h", "%h" },
                { "$mm", "mm" },
                { "$m", "%m" },
                { "$ss", "ss" },
                { "$s", "%s" },
                { "$g", "gg" },
            };
            foreach (var macro in macros.Keys)
            {
                // string.Replace is ordinal and case-sensitive, so "$MM" (month) and "$mm"
                // (minute) stay distinct. Example: "$yyyy" in 2024 becomes "***2024".
                inputString = inputString.Replace(macro, Separator + timestamp.ToString(macros[macro]
                    , IncludesInvariantDateTime ? CultureInfo.InvariantCulture : _cultureInfo));
            }
            return inputString;
        }

        /// <summary>
        /// Replace of the login user and pc macro.
        /// </summary>
        /// <param name="inputString">The input string.</param>
        private string LoginUser_PCMacro(string inputString)
        {
            string loginUser = Environment.UserName;
            string machineName = Environment.MachineName;
            return inputString.Replace("$pc", Separator + machineName).Replace("$user", Separator + loginUser);
        }

        /// <summary>
        /// The $rr guard keeps each sum at or below this value, so adding the step never overflows
        /// a long.
        /// </summary>
        private const long CounterMacroMaxValue = 9_223_372_036_854_775_806L;

        /// <summary>
        /// Replaces the counter macros ($cc and $rr).
        /// </summary>
        /// <param name="inputString">The input string.</param>
        /// <returns></returns>
        private IEnumerable<string> CounterMacro(string inputString, Func<long, long> CC_Counter, Predicate<long> timesToBeProcessed, Func<long, long> RR_Counter)
        {
            long counter = 0;
            long rrIncrement = 0;
            // The predicate sees 0, 1, 2 and so on; if it rejects 0, nothing is yielded.
            while (timesToBeProcessed.Invoke(counter))
            {
                // CCMacro
                int offset = 0;
                // "cc"
                MatchCollection mcCC = Regex.Matches(inputString, @"(\$cc)0+");
                // Each pass starts again from the text after date, user and machine replacement,
                // so copies do not build on one another; only rrIncrement carries over.
                string tmpInputString = inputString;
                // With no CC_Counter, every $cc macro becomes zeros. A result above the limit is
                // written as 0.
                long refNum = CC_Counter?.Invoke(counter) ?? 0;
                if (refNum > CounterMacroMaxValue)
                {
                    refNum = 0;
                }

                foreach (Match mc in mcCC)
                {
                    // The pad width is the number of zeros after "$cc". Example: "$cc000" with 7
                    // gives "***007", and with 12345 gives "***12345", since PadLeft never cuts.
                    int lengthOfPaddingZeroToBeInserted = mc.Value.Length - 3;
                    string number = Separator + refNum.ToString().PadLeft(lengthOfPaddingZeroToBeInserted, '0');
                    // Match indices refer to the string before any edits, so offset adds the total
                    // growth from earlier replacements. In the 12345 example, offset grows by 2.
                    tmpInputString = new StringBuilder(tmpInputString).Remove(mc.Index + offset, mc.Value.Length).Insert(mc.Index + offset, number).ToString();
                    if (mc.Value.Length != number.Length)
                    {
                        offset += number.Length - mc.Value.Length;
                    }
                }

                // $RRMacro
                // "rr"
                offset = 0;
                // This runs on the text after $cc replacement; the marker keeps inserted numbers
                // from forming "$rr".
                MatchCollection matchRr = Regex.Matches(tmpInputString, @"(\$rr)\d+");
                long rrValue = 0;
                int lengthOfPaddedZeroToBeInserted = 0;

                foreach (Match mc in matchRr)
                {
                    rrValue = 0;
                    lengthOfPaddedZeroToBeInserted = 0;
                    try
                    {
                        // Too many digits make Parse throw. The catch then writes an unpadded 0
                        // and sets the shared step back to zero for the later matches and passes.
                        rrValue = long.Parse(mc.Value.Replace("$rr", ""));
                        lengthOfPaddedZeroToBeInserted = mc.Value.Length - 3;
                    }
                    catch
                    {
                        rrValue = 0;
                        lengthOfPaddedZeroToBeInserted = 0;
                        rrIncrement = 0;
                    }

                    // Written as a subtraction so the check itself cannot overflow; a sum that
                    // would pass the limit is written as an unpadded 0.
                    if (CounterMacroMaxValue - rrValue < rrIncrement)
                    {
                        rrValue = 0;
                        lengthOfPaddedZeroToBeInserted = 0;
                    }
                    else
                    {
                        rrValue += rrIncrement;
                    }

                    // The pad width keeps the written digit count. Example: "$rr05" with step 3
                    // gives "***08".
                    string number = Separator + $"{rrValue}".PadLeft(lengthOfPaddedZeroToBeInserted, '0');
                    tmpInputString = new StringBuilder(tmpInputString).Remove(mc.Index + offset, mc.Value.Length).Insert(mc.Index + offset, number).ToString();
                    if (mc.Value.Length != number.Length)
                        offset += number.Length - mc.Value.Length;
                }
                counter++;
                // With no RR_Counter, pass k adds k in total. Example: "$rr05" yields 05, 06, 08.
                // A callback gets the new pass index, and its results add up across passes.
                rrIncrement += RR_Counter?.Invoke(counter) ?? 1;
                yield return tmpInputString;
            }

        }
    }
}
