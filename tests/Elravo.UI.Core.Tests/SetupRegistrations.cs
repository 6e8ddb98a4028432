using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace Elravo.UI.Core.Tests
{
    /// <summary>
    /// The registrations of the Windows app's Setup (033 <c>Setup.InitializeFirstChance</c>), taken from its code as it
    /// stands. The method cannot run here: the JIT needs every type it names, and some of them need WPF. So its IL is
    /// read and each Register* call it makes (Mvx, RDI, AppControl's container) is made in the same order with the same
    /// types; an instance it registers is made by the same constructor or factory. A registration whose types need WPF
    /// does not load here and is left out (listed in Skipped); so is the rest of the method (logging hooks, the
    /// registry's community names, ApplicationService.InitializeApp, TLS), which the test does itself where it needs it.
    /// </summary>
    internal static class SetupRegistrations
    {
        private static readonly Dictionary<short, OpCode> OpCodesByValue = typeof(OpCodes)
            .GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        /// <summary>What was left out because it does not load here, with the reason.</summary>
        public static List<string> Skipped { get; } = new List<string>();

        public static void Replay()
        {
            Skipped.Clear();
            var method = typeof(Elravo.UI.Wpf.Setup).GetMethod("InitializeFirstChance", BindingFlags.NonPublic | BindingFlags.Instance);
            var il = method.GetMethodBody().GetILAsByteArray();
            Func<object> made = null;
            for (int i = 0; i < il.Length;)
            {
                var op = il[i] == 0xFE ? OpCodesByValue[(short)(0xFE00 | il[i + 1])] : OpCodesByValue[il[i]];
                i += op.Size;
                int operandSize = op.OperandType switch
                {
                    OperandType.InlineNone => 0,
                    OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
                    OperandType.InlineVar => 2,
                    OperandType.InlineI8 or OperandType.InlineR => 8,
                    OperandType.InlineSwitch => 4 + 4 * BitConverter.ToInt32(il, i),
                    _ => 4,
                };
                int token = operandSize == 4 ? BitConverter.ToInt32(il, i) : 0;
                i += operandSize;
                if (op != OpCodes.Call && op != OpCodes.Callvirt && op != OpCodes.Newobj)
                {
                    continue;
                }

                MethodBase callee;
                try
                {
                    callee = method.Module.ResolveMethod(token);
                }
                catch (Exception e)
                {
                    Skipped.Add(e.Message);
                    made = null;
                    continue;
                }

                var parameters = callee.GetParameters();
                if (callee is ConstructorInfo constructor)
                {
                    made = parameters.Length == 0 ? () => constructor.Invoke(null) : null;
                }
                else if (callee.IsStatic && callee.Name.Contains("Register"))
                {
                    if (parameters.Length == 0)
                    {
                        callee.Invoke(null, null);
                    }
                    else if (parameters.Length == 1 && made != null)
                    {
                        callee.Invoke(null, new[] { made() });
                    }
                    else
                    {
                        Skipped.Add(callee + ": its instance does not load here");
                    }
                    made = null;
                }
                else if (callee.IsStatic && parameters.Length == 0 && callee is MethodInfo factory && factory.ReturnType != typeof(void))
                {
                    made = () => factory.Invoke(null, null);
                }
            }
        }
    }
}
