// Stands in for Xamarin.Mac's ObjCRuntime namespace (native handles, selectors, classes): plain values, no Objective-C runtime.
using System;

namespace ObjCRuntime
{
    /// <summary>A native object pointer; here only a number that the managed object carries.</summary>
    public readonly struct NativeHandle : IEquatable<NativeHandle>
    {
        readonly IntPtr handle;

        public NativeHandle(IntPtr handle) { this.handle = handle; }

        public static NativeHandle Zero => default;
        public IntPtr Handle => handle;

        public static implicit operator IntPtr(NativeHandle value) => value.handle;
        public static implicit operator NativeHandle(IntPtr value) => new NativeHandle(value);
        public static bool operator ==(NativeHandle left, NativeHandle right) => left.handle == right.handle;
        public static bool operator !=(NativeHandle left, NativeHandle right) => left.handle != right.handle;

        public bool Equals(NativeHandle other) => handle == other.handle;
        public override bool Equals(object obj) => obj is NativeHandle other && Equals(other);
        public override int GetHashCode() => handle.GetHashCode();
        public override string ToString() => "0x" + handle.ToString("x");
    }

    public interface INativeObject
    {
        NativeHandle Handle { get; }
    }

    /// <summary>An Objective-C selector: its name only.</summary>
    public class Selector
    {
        public Selector(string name) { Name = name; }
        public string Name { get; }
        public NativeHandle Handle => NativeHandle.Zero;
        public static Selector FromHandle(IntPtr handle) => null;
        /// <summary>
        /// Nothing is registered: GetHandle gives zero and FromHandle null in Selector and Class,
        /// whereas Xamarin.Mac asks the Objective-C runtime.
        /// </summary>
        public static IntPtr GetHandle(string name) => IntPtr.Zero;
    }

    /// <summary>An Objective-C class: its name only.</summary>
    public class Class
    {
        public Class(string name) { Name = name; }
        public Class(Type type) { Name = type.Name; }
        public string Name { get; }
        public NativeHandle Handle => NativeHandle.Zero;
        public static IntPtr GetHandle(string name) => IntPtr.Zero;
        public static IntPtr GetHandle(Type type) => IntPtr.Zero;
    }

    public static class Runtime
    {
        /// <summary>
        /// Always null, even for a live object's handle, unlike Xamarin.Mac.
        /// </summary>
        public static T GetNSObject<T>(IntPtr handle) where T : Foundation.NSObject => null;
        public static Foundation.NSObject GetNSObject(IntPtr handle) => null;
        public static T GetINativeObject<T>(IntPtr handle, bool owns) where T : class, INativeObject => null;
    }

    public static class Dlfcn
    {
        public static IntPtr dlopen(string path, int mode) => IntPtr.Zero;
        public static IntPtr GetIndirect(IntPtr handle, string symbol) => IntPtr.Zero;
    }
}
