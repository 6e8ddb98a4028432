// Stands in for MvvmCross (MvvmCross.Converters, MvvmCross.Exceptions, trace): value converter bases, the exception type, trace output.
using System;
using System.Globalization;

namespace MvvmCross.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException() { }

        public MvxException(string message) : base(message) { }

        public MvxException(string messageFormat, params object[] formatArguments)
            : base(string.Format(CultureInfo.InvariantCulture, messageFormat, formatArguments)) { }

        public MvxException(Exception innerException, string messageFormat, params object[] formatArguments)
            : base(string.Format(CultureInfo.InvariantCulture, messageFormat, formatArguments), innerException) { }
    }
}

namespace MvvmCross.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    /// <summary>A converter overrides the direction(s) it supports; the other one fails.</summary>
    public abstract class MvxValueConverter : IMvxValueConverter
    {
        /// <summary>
        /// A converter that does not override Convert throws NotSupportedException in this stub,
        /// unlike MvvmCross, which returns MvxBindingConstant.UnsetValue.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert to the view");

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert back");
    }

    /// <summary>Typed converter: a value that is no TFrom (null included) converts as default(TFrom).</summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        /// <summary>
        /// MvvmCross casts the value to TFrom and returns MvxBindingConstant.UnsetValue when the
        /// cast or the conversion throws; this stub lets the converter's exception through.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default, targetType, parameter, culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => ConvertBack(value is TTo to ? to : default, targetType, parameter, culture);

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert to the view");

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert back");
    }

    public abstract class MvxValueConverter<TFrom> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default, targetType, parameter, culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert back");

        protected virtual object Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert to the view");
    }
}

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    /// <summary>Writes to the IMvxTrace the setup registered (its CreateDebugTrace), else to System.Diagnostics.Debug.</summary>
    public static class MvxTrace
    {
        private const string Tag = "mvx";

        public static void Trace(string message, params object[] args) => Write(MvxTraceLevel.Diagnostic, message, args);
        public static void Warning(string message, params object[] args) => Write(MvxTraceLevel.Warning, message, args);
        public static void Error(string message, params object[] args) => Write(MvxTraceLevel.Error, message, args);

        private static void Write(MvxTraceLevel level, string message, object[] args)
        {
            var ioc = global::MvvmCross.Mvx.IoCProvider;
            if (ioc != null && ioc.TryResolve<IMvxTrace>(out var trace)) trace.Trace(level, Tag, message, args);
            else System.Diagnostics.Debug.WriteLine(level + ": " + (args.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, args)));
        }
    }
}
