// Stands in for Xamarin.Mac's Foundation.NSObject and its helpers: a plain managed object that holds what is set on it.
using System;
using System.Collections.Generic;
using ObjCRuntime;

namespace Foundation
{
    public enum NSObjectFlag { Empty }

    public class NSObject : INativeObject, IDisposable, IEquatable<NSObject>
    {
        readonly Dictionary<string, NSObject> values = new Dictionary<string, NSObject>();

        public NSObject() { }
        protected NSObject(NativeHandle handle) { Handle = handle; }
        protected NSObject(NativeHandle handle, bool alloced) { Handle = handle; }
        protected NSObject(NSObjectFlag x) { }

        public NativeHandle Handle { get; protected set; }
        public virtual string Description => GetType().Name;
        public virtual Class Class => new Class(GetType());

        public virtual void AwakeFromNib() { }

        /// <summary>
        /// Both run the action at once on the calling thread, whereas Xamarin.Mac runs it on the
        /// main thread, and BeginInvokeOnMainThread does so without waiting.
        /// </summary>
        public void InvokeOnMainThread(Action action) => action();
        public void BeginInvokeOnMainThread(Action action) => action();
        public static void InvokeInBackground(Action action) => System.Threading.Tasks.Task.Run(action);

        /// <summary>Key-value observing notices: no observer is registered here.</summary>
        public virtual void WillChangeValue(string forKey) { }
        public virtual void DidChangeValue(string forKey) { }

        /// <summary>What a generated binding's constructor sets and calls: here only the handle is kept.</summary>
        protected bool IsDirectBinding { get; set; } = true;
        protected void InitializeHandle(NativeHandle handle) { Handle = handle; }
        protected void InitializeHandle(NativeHandle handle, string initSelector) { Handle = handle; }
        public virtual IntPtr ClassHandle => IntPtr.Zero;
        public NativeHandle SuperHandle => Handle;

        public virtual NSObject ValueForKey(NSString key) => values.TryGetValue(key.ToString(), out var value) ? value : null;
        public virtual void SetValueForKey(NSObject value, NSString key) => values[key.ToString()] = value;
        /// <summary>
        /// Always false, even for a method the object implements.
        /// </summary>
        public virtual bool RespondsToSelector(Selector sel) => false;
        /// <summary>
        /// Both return this same object, whereas Foundation copies a mutable object into a new one.
        /// </summary>
        public virtual NSObject Copy() => this;
        public virtual NSObject MutableCopy() => this;

        public static NSObject FromObject(object obj)
        {
            switch (obj)
            {
                case null: return null;
                case NSObject o: return o;
                case string s: return new NSString(s);
                case bool b: return NSNumber.FromBoolean(b);
                case int i: return NSNumber.FromInt32(i);
                case long l: return NSNumber.FromInt64(l);
                case double d: return NSNumber.FromDouble(d);
                case float f: return NSNumber.FromFloat(f);
                default: return new NSObject();
            }
        }

        public bool Equals(NSObject obj) => ReferenceEquals(this, obj);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }

        /// <summary>Cocoa bindings are made in nibs, and no nib is shipped: no binding holds information.</summary>
        public virtual NSDictionary GetBindingInfo(NSString binding) => new NSDictionary();
    }
}
