/*
 * Immutable carrier for mouse event data: a relative point, an absolute point, the button as a
 * string and the click count, all set once in the constructor.
 */
using System.Windows;

namespace Elravo.UI.Core.Util
{
    public class MouseEventArgsUtil
    {
        public Point Point { get; }

        public Point AbsolutePoint { get; }

        public string Button { get; }

        public int ClickCount { get; }

        public MouseEventArgsUtil(double x, double y, double absoluteX, double absoluteY, string button, int clickCount)
        {
            Point = new Point(x, y);
            AbsolutePoint = new Point(absoluteX, absoluteY);
            Button = button;
            ClickCount = clickCount;
        }
    }
}
