// Plain stand-in for Windows UI Automation (System.Windows.Automation): no desktop automation tree exists here, so no element has focus.
using System.Collections;
using System.Collections.Generic;

namespace System.Windows
{
    public struct Rect
    {
        public double Top { get; set; }
    }
}

namespace System.Windows.Automation
{
    public enum TreeScope
    {
        Element = 1,
        Children = 2,
        Descendants = 4,
    }

    public sealed class AutomationProperty
    {
        internal AutomationProperty(string name)
        {
        }
    }

    public class Condition
    {
    }

    public class PropertyCondition : Condition
    {
        public PropertyCondition(AutomationProperty property, object value)
        {
        }
    }

    public sealed class ControlType
    {
        private ControlType(string programmaticName)
        {
            ProgrammaticName = programmaticName;
        }

        public string ProgrammaticName { get; }

        public static readonly ControlType Window = new ControlType("ControlType.Window");
    }

    public sealed class AutomationElementCollection : IEnumerable
    {
        private readonly List<AutomationElement> elements = new List<AutomationElement>();

        public int Count => elements.Count;

        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }

    public sealed class AutomationElement
    {
        private AutomationElement()
        {
        }

        public static readonly AutomationProperty ProcessIdProperty = new AutomationProperty("ProcessId");

        /// <summary>No element has the focus: there is no automation tree.</summary>
        public static AutomationElement FocusedElement => null;

        public AutomationElementInformation Current => default;

        /// <summary>
        /// Always an empty collection here; UI Automation searches the given scope of the element's
        /// tree for elements matching the condition.
        /// </summary>
        public AutomationElementCollection FindAll(TreeScope scope, Condition condition) => new AutomationElementCollection();

        public struct AutomationElementInformation
        {
            public string Name => string.Empty;

            public Rect BoundingRectangle => default;

            /// <summary>
            /// Always null here; UI Automation gives the element's control type.
            /// </summary>
            public ControlType ControlType => null;
        }
    }
}
