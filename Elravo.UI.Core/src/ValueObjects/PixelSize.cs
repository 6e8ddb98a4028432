/*
 * Immutable pair of pixel width and height.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public struct PixelSize
    {
        public int Width { get; private set; }
        public int Height { get; private set; }

        public PixelSize(int width, int height) : this()
        {
            this.Width = width;
            this.Height = height;
        }

        public override string ToString()
        {
            // A 640 by 480 size prints as "(640, 480)".
            return string.Format("({0}, {1})",this.Width, this.Height);

        }

        public bool isEmpty()
        {
            // A zero in either dimension counts as empty; negative sizes do not.
            return (this.Width == 0) || (this.Height == 0);

        }



    }
}
