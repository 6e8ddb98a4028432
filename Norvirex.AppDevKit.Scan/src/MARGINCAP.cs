namespace Norvirex.AppDevKit.Scan
{
    public enum MARGINCAP
    {
        /// <summary>
        /// Zero is the default, a fixed maximum margin.
        /// </summary>
        FIXED_VALUE,	// The max value of Left/Right/Top/Bottom margin is a fixed value
        VARIABLE_VALUE,	// The max value of Left/Right/Top/Bottom margin is a variable value
    }
}
