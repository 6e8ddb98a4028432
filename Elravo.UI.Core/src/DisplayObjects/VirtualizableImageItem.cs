/*
 * Wraps an image file for virtualized lists. The bitmap is created through the IBitmapService from
 * the MvvmCross container only when LoadImage is called, at the given decode width, and
 * UnloadImage drops it again. CurrentDecodePixelWidth tracks the loaded width, with 0 meaning
 * none, and Image raises PropertyChanged so bound views refresh.
 */
using System.ComponentModel;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.DisplayObjects
{
    public class VirtualizableImageItem : IVirtualizableImageItem, INotifyPropertyChanged
    {
        private IBitmapService bitmapService;
        private string filePath;

        public VirtualizableImageItem(string filePath)
        {
            this.bitmapService = MvvmCross.Platform.Mvx.Resolve<IBitmapService>();
            this.filePath = filePath;
            this.CurrentDecodePixelWidth = 0;
        }
        /// <summary>
        /// このイメージ
        /// </summary>
        private object image;
        public object Image
        {
            get
            {
                return image;
            }
            set
            {
                // Compares references, so a newly created bitmap always notifies, and null
                // notifies only if a bitmap was loaded.
                if (value != image)
                {
                    image = value;
                    NotifyPropertyChanged("Image");
                }
            }
        }

        public int CurrentDecodePixelWidth { get; private set; }

        public void LoadImage(int decodePixelWidth)
        {
            this.Image = this.bitmapService.CreateBitmapImage(this.filePath, decodePixelWidth);
            // Set after Image, so handlers of the Image change still see the previous width.
            this.CurrentDecodePixelWidth = decodePixelWidth;
        }

        public void UnloadImage()
        {
            this.Image = null;
            this.CurrentDecodePixelWidth = 0;
        }

        public PixelSize GetImageSize()
        {
            // Reads the size from the file, whether or not an image is loaded.
            return this.bitmapService.GetImageSize(this.filePath);
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
