/*
 * Reports whether the first NSString contains the second, by calling NSString.Contains.
 */
using System;
using Foundation;

namespace Elravo.UI.Mac
{
    public class UnitTestSample
    {
        public bool NSStringContains(NSString param1, NSString param2)
        {
            return param1.Contains(param2);
        }

        public UnitTestSample()
        {
        }
    }
}
