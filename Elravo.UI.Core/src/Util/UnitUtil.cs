using System;

namespace Elravo.UI.Core.Util
{
    /// <summary>
    /// It is a utilities that convert mm unit into inch unit and vice versa.
    /// </summary>
    public class UnitUtil
    {
        #region Constants

        /// <summary>
        /// Conversions are done in float, so results carry single-precision error before rounding.
        /// </summary>
        private const float MM_PER_INCH = 25.4f;

        #endregion Constants

        #region Methods (public)

        /// <summary>
        /// mm => inch
        /// </summary>
        public static float ConvertMmToInch(float mmValue, int digits)
        {
            // Rounds to the given number of decimals, e.g. 210 mm at 2 digits gives 8.27 inches.
            return (float)Math.Round(mmValue / MM_PER_INCH, digits);
        }

        /// <summary>
        /// inch => mm
        /// </summary>
        public static float ConvertInchToMm(float inchValue, int digits = 1)
        {
            // Rounds to one decimal by default, e.g. 8.5 inches gives 215.9 mm.
            return (float)Math.Round(inchValue * MM_PER_INCH, digits);
        }

        #endregion Methods (public)
    }
}
