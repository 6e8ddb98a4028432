// Stands in for nib loading (no .xib/.storyboard is shipped): objects are made as a nib would make them, without layout.
using System;
using System.Linq;
using System.Reflection;
using Foundation;

namespace AppKit
{
    /// <summary>
    /// What a nib load does, without the nib: the owner's root object (view or window) is made of the type its
    /// controller declares for it, each [Outlet] property left empty gets a new object of its declared type
    /// (through initWithCoder:, as a nib makes it; a view is added to the root view), and each made object is sent AwakeFromNib.
    /// </summary>
    internal static class NibStandIn
    {
        internal static T Create<T>(object owner, string rootProperty) where T : NSObject, new()
        {
            var declared = owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.Name == rootProperty && typeof(T).IsAssignableFrom(p.PropertyType))
                .Select(p => p.PropertyType)
                .OrderByDescending(Depth)
                .FirstOrDefault();
            return (declared != null ? Make(declared) as T : null) ?? new T();
        }

        /// <summary>Connects the outlets of the owner and of its root object (the made view or window), then wakes the root.</summary>
        internal static void ConnectOutlets(object owner, NSObject root)
        {
            var rootView = root as NSView ?? (root as NSWindow)?.ContentView;
            Connect(owner, rootView);
            Connect(root, rootView);
            root.AwakeFromNib();
        }

        static void Connect(object target, NSView root)
        {
            foreach (var property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (property.GetCustomAttribute<OutletAttribute>() == null || !property.CanRead || !property.CanWrite) continue;
                if (property.GetIndexParameters().Length != 0 || property.GetValue(target) != null) continue;
                var made = Make(property.PropertyType);
                if (made == null) continue;
                property.SetValue(target, made);
                if (made is NSView view && root != null && !ReferenceEquals(view, root)) root.AddSubview(view);
                made.AwakeFromNib();
            }
        }

        static NSObject Make(Type type)
        {
            if (type.IsAbstract || type.IsInterface || !typeof(NSObject).IsAssignableFrom(type)) return null;
            const BindingFlags ctors = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var withCoder = type.GetConstructor(ctors, null, new[] { typeof(NSCoder) }, null);
            if (withCoder != null) return (NSObject)withCoder.Invoke(new object[] { new NSCoder() });
            var plain = type.GetConstructor(ctors, null, Type.EmptyTypes, null);
            return plain != null ? (NSObject)plain.Invoke(null) : null;
        }

        static int Depth(Type type)
        {
            int depth = 0;
            for (var t = type; t != null; t = t.BaseType) depth++;
            return depth;
        }
    }
}
