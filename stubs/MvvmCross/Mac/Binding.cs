// Stands in for MvvmCross's binding (MvvmCross.Binding, .BindingContext): the fluent binding set, which copies values between a view and its view model.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using AppKit;
using MvvmCross.Converters;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource,
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        event EventHandler DataContextChanged;
        void RegisterBinding(object target, IDisposable binding);
        void ClearAllBindings();
    }

    /// <summary>The view model a view's bindings read and write; setting it rebinds every binding to the new one.</summary>
    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<MvxFluentBinding> bindings = new List<MvxFluentBinding>();
        readonly List<IDisposable> others = new List<IDisposable>();
        object dataContext;

        public object DataContext
        {
            get => dataContext;
            set
            {
                if (ReferenceEquals(dataContext, value)) return;
                dataContext = value;
                foreach (var binding in bindings) binding.Bind(value);
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler DataContextChanged;

        public void RegisterBinding(object target, IDisposable binding)
        {
            if (binding is MvxFluentBinding fluent)
            {
                bindings.Add(fluent);
                fluent.Bind(dataContext);
            }
            else
            {
                others.Add(binding);
            }
        }

        public void ClearAllBindings()
        {
            foreach (var binding in bindings) binding.Dispose();
            foreach (var binding in others) binding.Dispose();
            bindings.Clear();
            others.Clear();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
    }

    /// <summary>Bindings described against the owner's view model (TSource); Apply registers them with the owner's binding context.</summary>
    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        readonly TOwner owner;
        readonly List<MvxFluentBinding> descriptions = new List<MvxFluentBinding>();

        public MvxFluentBindingDescriptionSet(TOwner owner)
        {
            this.owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            descriptions.Add(description.Binding);
            return description;
        }

        public MvxFluentBindingDescription<TOwner, TSource> Bind() => Bind(owner);

        public void Apply()
        {
            foreach (var binding in descriptions) owner.BindingContext.RegisterBinding(binding.Target, binding);
            descriptions.Clear();
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
    {
        internal MvxFluentBindingDescription(TTarget target)
        {
            Binding = new MvxFluentBinding(target);
        }

        internal MvxFluentBinding Binding { get; }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            Binding.TargetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
            => For(MvxFluentBinding.PathOf(targetProperty.Body));

        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath)
        {
            Binding.SourcePath = sourcePath;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
            => To(MvxFluentBinding.PathOf(sourceProperty.Body));

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            Binding.Converter = converter;
            Binding.ConverterParameter = converterParameter;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
        {
            Binding.Mode = mode;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);
        public MvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);
        public MvxFluentBindingDescription<TTarget, TSource> OneTime() => Mode(MvxBindingMode.OneTime);
        public MvxFluentBindingDescription<TTarget, TSource> OneWayToSource() => Mode(MvxBindingMode.OneWayToSource);
    }

    /// <summary>
    /// One binding. A target event (a button's Activated) runs the command the source path holds. A target property
    /// takes the source value (through the converter) now and whenever a view model on the path raises PropertyChanged;
    /// two-way (the default where the view tells of its changes) the view's value goes back to the source when the
    /// view raises its change event (Changed for text, Activated for other controls, or the property's own XChanged).
    /// With no target named, a control takes its usual one: Activated for a command, Image for an image view, else StringValue.
    /// </summary>
    internal sealed class MvxFluentBinding : IDisposable
    {
        readonly List<Action> unsubscribe = new List<Action>();
        object dataContext;
        bool updatingSource;

        internal MvxFluentBinding(object target)
        {
            Target = target;
        }

        internal object Target { get; }
        internal string TargetName { get; set; }
        internal string SourcePath { get; set; }
        internal IMvxValueConverter Converter { get; set; }
        internal object ConverterParameter { get; set; }
        internal MvxBindingMode Mode { get; set; }

        internal static string PathOf(Expression expression)
        {
            var names = new List<string>();
            while (true)
            {
                switch (expression)
                {
                    case UnaryExpression unary:
                        expression = unary.Operand;
                        continue;
                    case MemberExpression member:
                        names.Insert(0, member.Member.Name);
                        if (member.Expression == null || member.Expression is ParameterExpression) return string.Join(".", names);
                        expression = member.Expression;
                        continue;
                    case ParameterExpression _:
                        return string.Join(".", names);
                    default:
                        throw new ArgumentException("Not a property path: " + expression);
                }
            }
        }

        internal void Bind(object newDataContext)
        {
            Unsubscribe();
            dataContext = newDataContext;
            if (dataContext == null) return;

            var targetName = TargetName ?? DefaultTargetName();
            var targetEvent = Target.GetType().GetEvent(targetName);
            if (targetEvent != null)
            {
                Subscribe(Target, targetEvent, () =>
                {
                    // The converter is never applied here, and ConverterParameter goes straight to
                    // CanExecute and Execute as the command parameter, whereas MvvmCross runs the
                    // converter on the source value first.
                    if (ReadSource(out var value) && value is ICommand command && command.CanExecute(ConverterParameter))
                        command.Execute(ConverterParameter);
                });
                return;
            }

            var targetProperty = Target.GetType().GetProperty(targetName, BindingFlags.Public | BindingFlags.Instance);
            // A missing target property throws here, whereas MvvmCross logs the failed binding and
            // goes on with the rest.
            if (targetProperty == null) throw new InvalidOperationException($"{Target.GetType().Name} has no {targetName} to bind");

            var mode = Mode == MvxBindingMode.Default ? (ChangeEvent(targetName) != null ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay) : Mode;
            if (mode != MvxBindingMode.OneWayToSource)
            {
                UpdateTarget(targetProperty);
                if (mode != MvxBindingMode.OneTime) WatchSource(() => UpdateTarget(targetProperty));
            }
            if (mode == MvxBindingMode.TwoWay || mode == MvxBindingMode.OneWayToSource)
            {
                var changeEvent = ChangeEvent(targetName);
                if (changeEvent != null) Subscribe(Target, changeEvent, () => UpdateSource(targetProperty));
            }
        }

        string DefaultTargetName()
        {
            if (ReadSource(out var value) && value is ICommand && Target.GetType().GetEvent("Activated") != null) return "Activated";
            if (Target is NSImageView) return "Image";
            if (Target is NSButton || Target is NSMenuItem) return "Activated";
            return "StringValue";
        }

        EventInfo ChangeEvent(string targetName)
        {
            var type = Target.GetType();
            return type.GetEvent(targetName + "Changed")
                ?? (targetName == "StringValue" ? type.GetEvent("Changed") : null)
                ?? (Target is NSControl && targetName != "Enabled" && targetName != "Hidden" && targetName != "ToolTip" ? type.GetEvent("Activated") : null);
        }

        void UpdateTarget(PropertyInfo targetProperty)
        {
            if (updatingSource || !ReadSource(out var value)) return;
            if (Converter != null) value = Converter.Convert(value, targetProperty.PropertyType, ConverterParameter, CultureInfo.CurrentUICulture);
            if (targetProperty.CanWrite) targetProperty.SetValue(Target, Coerce(value, targetProperty.PropertyType));
        }

        void UpdateSource(PropertyInfo targetProperty)
        {
            var (owner, property) = SourceLeaf();
            if (owner == null || property == null || !property.CanWrite) return;
            var value = targetProperty.GetValue(Target);
            if (Converter != null) value = Converter.ConvertBack(value, property.PropertyType, ConverterParameter, CultureInfo.CurrentUICulture);
            updatingSource = true;
            try { property.SetValue(owner, Coerce(value, property.PropertyType)); }
            finally { updatingSource = false; }
        }

        bool ReadSource(out object value)
        {
            value = dataContext;
            if (string.IsNullOrEmpty(SourcePath) || SourcePath == ".") return true;
            // The path is split only at dots, so an indexer step such as Items[0], which MvvmCross
            // source paths allow, finds no property here, and the target keeps its value.
            foreach (var name in SourcePath.Split('.'))
            {
                if (value == null) return true;
                var property = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (property == null) return false;
                value = property.GetValue(value);
            }
            return true;
        }

        (object owner, PropertyInfo property) SourceLeaf()
        {
            if (string.IsNullOrEmpty(SourcePath)) return (null, null);
            object owner = dataContext;
            var names = SourcePath.Split('.');
            for (int i = 0; i < names.Length - 1 && owner != null; i++)
            {
                owner = owner.GetType().GetProperty(names[i])?.GetValue(owner);
            }
            return (owner, owner?.GetType().GetProperty(names[names.Length - 1], BindingFlags.Public | BindingFlags.Instance));
        }

        /// <summary>Listens on every object of the source path; a change on the path binds the rest anew.</summary>
        void WatchSource(Action changed)
        {
            object owner = dataContext;
            var names = string.IsNullOrEmpty(SourcePath) ? new string[0] : SourcePath.Split('.');
            for (int i = 0; i < names.Length && owner != null; i++)
            {
                if (owner is INotifyPropertyChanged notifying)
                {
                    var name = names[i];
                    var last = i == names.Length - 1;
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != name) return;
                        if (last) changed();
                        else Bind(dataContext);
                    };
                    notifying.PropertyChanged += handler;
                    unsubscribe.Add(() => notifying.PropertyChanged -= handler);
                }
                owner = owner.GetType().GetProperty(names[i])?.GetValue(owner);
            }
        }

        void Subscribe(object source, EventInfo eventInfo, Action action)
        {
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var body = Expression.Invoke(Expression.Constant(action));
            var handler = Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
            eventInfo.AddEventHandler(source, handler);
            unsubscribe.Add(() => eventInfo.RemoveEventHandler(source, handler));
        }

        void Unsubscribe()
        {
            foreach (var action in unsubscribe) action();
            unsubscribe.Clear();
        }

        static object Coerce(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying == typeof(string)) return value.ToString();
            if (underlying == typeof(System.Runtime.InteropServices.NFloat)) return new System.Runtime.InteropServices.NFloat(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (value is System.Runtime.InteropServices.NFloat nfloat) value = (double)nfloat;
            if (underlying.IsEnum) return value is string text ? Enum.Parse(underlying, text) : Enum.ToObject(underlying, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is Enum) value = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying)) return System.Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
            return value;
        }

        public void Dispose()
        {
            Unsubscribe();
            dataContext = null;
        }
    }
}

namespace MvvmCross.Binding.Extensions
{
    public static class MvxEnumerableExtensions
    {
        // counts the items of an untyped sequence (e.g. an NSMutableArray)
        public static int Count(this System.Collections.IEnumerable enumerable)
        {
            if (enumerable == null) return 0;
            if (enumerable is System.Collections.ICollection collection) return collection.Count;
            var count = 0;
            foreach (var item in enumerable) count++;
            return count;
        }
    }
}
