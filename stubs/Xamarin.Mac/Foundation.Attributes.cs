// Stands in for Xamarin.Mac's Foundation registration attributes ([Register], [Export], [Outlet], [Action], [Connect]): markers only.
using System;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute() { }
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, bool isWrapper) { Name = name; IsWrapper = isWrapper; }
        public string Name { get; set; }
        public bool IsWrapper { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Interface)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string selector) { Selector = selector; }
        public string Selector { get; set; }
    }

    /// <summary>
    /// NibStandIn fills each empty, readable and writable property that carries this attribute, and
    /// it ignores the name. Nothing is registered with the Objective-C runtime, as Xamarin.Mac's
    /// registrar would do for an outlet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutletAttribute : ExportAttribute
    {
        public OutletAttribute() { }
        public OutletAttribute(string name) : base(name) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : ExportAttribute
    {
        public ActionAttribute() { }
        public ActionAttribute(string selector) : base(selector) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConnectAttribute : ExportAttribute
    {
        public ConnectAttribute() { }
        public ConnectAttribute(string name) : base(name) { }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class ProtocolAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }
}
