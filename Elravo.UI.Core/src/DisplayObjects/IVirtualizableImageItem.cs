/*
 * Contract for an image item that raises property changes. It can report its size, load its image
 * at a chosen decode width, report the width in use, and unload the image again.
 */
using Elravo.UI.Core.ValueObjects;
using System.ComponentModel;

namespace Elravo.UI.Core.DisplayObjects
{
    public interface IVirtualizableImageItem : INotifyPropertyChanged
    {
        PixelSize GetImageSize ();
        object Image { get; }
        int CurrentDecodePixelWidth { get; }
        void LoadImage (int decodePixelWidth);
        void UnloadImage ();
    }
}
