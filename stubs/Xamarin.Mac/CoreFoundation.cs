// Stands in for Xamarin.Mac's CoreFoundation strings: a managed string behind a handle (see NSString.CreateNative).
using System;
using ObjCRuntime;

namespace CoreFoundation
{
    public class CFString : INativeObject, IDisposable
    {
        public CFString(string str)
        {
            Value = str;
            Handle = Foundation.NSString.CreateNative(str);
        }

        public string Value { get; }
        public NativeHandle Handle { get; private set; }
        public override string ToString() => Value;

        public void Dispose()
        {
            Foundation.NSString.ReleaseNative(Handle);
            Handle = NativeHandle.Zero;
        }
    }
}
