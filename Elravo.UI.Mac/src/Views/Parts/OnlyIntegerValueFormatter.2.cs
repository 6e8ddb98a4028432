using Foundation;
namespace Elravo.UI.Mac.Views.Parts
{        

    /// <summary>
    /// NSNumberFormatter override object.
    /// </summary>
    public class OnlyIntegerValueFormatter : NSNumberFormatter
    {
        /// <summary>
        /// The digit number.
        /// </summary>
        readonly int digitNum;

        /// <summary>
        /// Initializes a new instance of the <see cref="Elravo.UI.Mac.Views.Parts.OnlyIntegerValueFormatter"/> class.
        /// </summary>
        /// <param name="digitNum">Digit number.</param>
        public OnlyIntegerValueFormatter(int digitNum)
        {
            this.digitNum = digitNum;
        }

        /// <summary>
        /// Replaces the specified partialString by a valid integer string returned in newString.
        /// </summary>
        /// <param name="partialString">Partial string.</param>
        /// <param name="newString">New string.</param>
        /// <param name="error">Error.</param>
        public override bool IsPartialStringValid(string partialString, out string newString, out NSString error)
        {
            error = null;

            if (partialString.Length == 0)
            {
                // An empty field is replaced with "1", so the field never becomes empty.
                newString = 1.ToString();
                return false;
            }

            // Over-long input first loses one leading zero, then is trimmed from the end until it
            // fits. Example, with digitNum 3: "01234" becomes "1234", then "123".
            if (partialString.Length > digitNum)
            {
                if (partialString[0].Equals('0'))
                {
                    partialString = partialString.Remove(0, 1);
                }

                while(partialString.Length > digitNum)
                {
                    partialString = partialString.Remove(partialString.Length - 1);
                }
            }

            // A non-digit first character is replaced by "0" rather than dropped, so it can still
            // count as a leading zero and disappear when parsed.
            string str = partialString[0].ToString();

            if (!IsNumber(str))
            {
                str = "0";
            }

            // Any non-digit after the first character is dropped, so "1a2" becomes "12".
            for (int i = 1; i < partialString.Length; i++)
            {
                var c = partialString[i];

                if (IsNumber(c.ToString()))
                {
                    str += c.ToString();
                }
            }

            int val;
            // Zero, or a value that does not fit in an int, falls back to 1, so the result is
            // always a positive whole number. Example: "000" parses to 0 and becomes "1".
            if (int.TryParse(str, out val) && val != 0)
            {
                newString = val.ToString();
            }
            else
            {
                newString = 1.ToString();
            }

            // Returning false with newString set makes AppKit show the corrected text in place of
            // what was typed.
            return false;

        }

        /// <summary>
        /// Determines whether the string is number or not.
        /// </summary>
        /// <returns><c>true</c> if this instance is number the specified str; otherwise, <c>false</c>.</returns>
        /// <param name="str">string</param>
        bool IsNumber(string str)
        {
            int temp;
            return int.TryParse(str, out temp);
        }
    }
}
