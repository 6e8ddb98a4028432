/*
 * A debug sink whose WriteLine accepts a message and does nothing with it.
 */
using System;

namespace Norvirex.AppDevKit.Query2.ETC.Logger
{
    public class QueryDebug
    {
        public static void WriteLine(String message)
        {
        }
    }
}
