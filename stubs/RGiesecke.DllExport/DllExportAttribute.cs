// Stand-in for RGiesecke.DllExport (UnmanagedExports): the marker attribute only; no native export table is produced.
using System;

namespace RGiesecke.DllExport
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DllExportAttribute : Attribute
    {
    }
}
