/*
 * Names the two directions a triangle can point: up or down.
 */
using Elravo.UI.Wpf;

namespace Elravo.UI.Wpf.Views.Helper
{
    public enum TriangleDirection
    {
        Up,
        Down,
    }
}
