/*
 * Represents one scanned page in a list. It keeps the page's file path, scan-time flags, barcode
 * metadata and 1-based list position. Its bitmap is loaded and unloaded on demand through the
 * IBitmapService resolved from the MvvmCross container. LoadImage decodes the file at a requested
 * width and records that width in CurrentDecodePixelWidth, and UnloadImage drops the bitmap and
 * resets the width to 0, so the width shows whether an image is in memory and at what size.
 * ElementNumber, Angle, IsChecked and Image raise PropertyChanged so bound list views refresh.
 */
using System.ComponentModel;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;

namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// スキャン画像を表す。
    /// </summary>
    public class ScanImage : IVirtualizableImageItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Resolved once in the main constructor and shared by LoadImage and GetImageSize; the
        /// parameterless constructor does not set it.
        /// </summary>
        private IBitmapService bitmapService;
        private int elementNumber;

        /// <summary>パス</summary>
        public string ScanImagePath { get; set; }

        /// <summary>リストの表示位置</summary>
        public int ElementNumber
        {
            get
            {
                return this.elementNumber;
            }

            set
            {
                this.elementNumber = value;
                // Raised on every set, even when the number is unchanged, unlike IsChecked, which
                // raises only on a real change.
                this.NotifyPropertyChanged("ElementNumber");
            }
        }

        /// <summary>
        /// ブランクページとしてスキャンされたかを示します。
        /// </summary>
        public bool IsBlankPage { get; }


        /// <summary> 削除されたページかどうか </summary>
        public bool IsDeletedPage { get; set; }

        /// <summary>
        /// 裏面スキャンによりスキャンされたかを示します。
        /// </summary>
        public bool IsScannedDuplex { get; }
        
        /// <summary>
        /// 画像のスキャン時に指定された色深度を取得します
        /// </summary>
        public int ColorDepth { get; }

        /// <summary>
        /// バーコードユーティリティ搭載機種でスキャンされたページかどうか
        /// </summary>
        public bool IsScannedWithBarcodeUtilitySupportedDevice { get; }

        /// <summary>
        /// 画像のスキャンを指示したデバイスの情報を取得
        /// </summary>
        public DeviceInfoCapability ScannedDeviceInfo { get; }

        /// <summary>
        /// 画像から抽出したバーコードメタデータを取得
        /// </summary>
        public List<MetadataAreaSetting> BarcodeInfoList { get; }

        /// <summary> 1to2でスキャンされたかどうか </summary>
        public bool IsScanned1To2 { get; }

        private int angle;
        /// <summary>
        /// 画像の回転角度を保持し値を常に0～359に強制する。
        /// Setする場合は、回転後の値を渡せば自動で調整される
        /// </summary>
        public int Angle
        {
            get { return this.angle; }
            set
            {
                // The value is normalized before the notification, so listeners always read 0 to
                // 359.
                this.angle = this.AdjustAngle(value);
                this.NotifyPropertyChanged("Angle");
            }
        }

        /// <summary>
        /// 角度を0～359に強制変換する
        /// </summary>
        /// <param name="angle">変換ずみの角度</param>
        /// <returns>0～359の角度</returns>
        private int AdjustAngle(int angle)
        {
            // Adds or subtracts whole turns until the value is in range: -90 becomes 270, 450
            // becomes 90 and 720 becomes 0; each loop runs once per 360 of excess.
            while (angle < 0)
            {
                angle += 360;
            }

            while (angle >= 360)
            {
                angle -= 360;
            }

            return angle;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="index"></param>
        /// <param name="isBlankPage">ブランクページとしてスキャンされたかを指定します。</param>
        /// <param name="isScannedDuplex">裏面スキャンによりスキャンされたかを指定します。</param>
        /// <param name="isScannedWithBarcodeUtilitySupportedDevice">バーコードユーティリティ搭載機種で出力された画像かどうかを指定します</param>
        /// <param name="scannedDeviceInfo">画像のスキャンを指示したデバイスの情報を取得</param>
        /// <param name="colorDepth">スキャン指示時の色深度. デフォルトはカラー</param>
        /// <param name="metadataResult">バーコードメタデータのリストデータ</param>
        /// <param name="isScanned1To2">1to2でスキャンされたかどうか</param>
        public ScanImage(string path, int index, bool isBlankPage = false, bool isScannedDuplex = false, bool isScannedWithBarcodeUtilitySupportedDevice = false, DeviceInfoCapability scannedDeviceInfo = null, int colorDepth = 24, bool isDeletedPage = false, List<MetadataAreaSetting> metadataResult = null, bool isScanned1To2 = false)
        {
            this.ScanImagePath = path;
            // New pages start checked; no handler can be attached yet, so the setter notifications
            // raised here reach nobody.
            this.IsChecked = true;
            this.bitmapService = MvvmCross.Platform.Mvx.Resolve<IBitmapService>();
            // 0 means that no bitmap is loaded, the same state UnloadImage returns to.
            this.CurrentDecodePixelWidth = 0;
            // index is 0-based and ElementNumber is 1-based, so index 0 shows as page 1.
            this.ElementNumber = index + 1;
            this.Angle = 0;
            this.IsBlankPage = isBlankPage;
            this.IsScannedDuplex = isScannedDuplex;
            this.IsScannedWithBarcodeUtilitySupportedDevice = isScannedWithBarcodeUtilitySupportedDevice;
            this.ScannedDeviceInfo = scannedDeviceInfo;
            this.ColorDepth = colorDepth;
            this.IsDeletedPage = isDeletedPage;
            this.BarcodeInfoList = metadataResult;
            this.IsScanned1To2 = isScanned1To2;
        }

        /// <summary>
        /// 【注意】テストコード以外での使用を意図していません。Obsolete 属性を代用していますが、現状は削除予定無し
        /// </summary>
        [System.Obsolete("テストコード以外での使用を意図していません。Obsolete 属性を代用していますが、現状は削除予定無し")]
        public ScanImage()
        { }

        /// <summary> チェックボックス </summary>
        private bool _isChecked;
        /// <summary>
        /// チェック状態
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }
            set
            {
                if (value != this._isChecked)
                {
                    this._isChecked = value;
                    this.NotifyPropertyChanged("IsChecked");
                }
            }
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
                // Compares references, so assigning a newly created bitmap always notifies, and
                // assigning null notifies only when an image was loaded.
                if (value != image)
                {
                    image = value;
                    NotifyPropertyChanged("Image");
                }
            }
        }

        /// <summary>
        /// Changed only by LoadImage and UnloadImage; 0 means unloaded.
        /// </summary>
        public int CurrentDecodePixelWidth { get; private set; }

        /// <summary>
        /// もし仮に、バーコードユーティリティ対象機種で、バーコードユーティリティ中だったら、このメソッドは
        /// 必要なサイズで取れない可能性がある。
        /// ScannedImageの場合は、呼ぶ前に制限の解除しといて
        /// アイテムが選択されていないときに呼ぶのと、
        /// アイテムを選択した場合は、常に制限をかける
        /// </summary>
        /// <param name="decodePixelWidth"></param>
        public void LoadImage(int decodePixelWidth)
        {
            // Image is replaced before the width is updated, so handlers reacting to the Image
            // change still see the previous CurrentDecodePixelWidth.
            this.Image = this.bitmapService.CreateBitmapImage(this.ScanImagePath, decodePixelWidth);
            CurrentDecodePixelWidth = decodePixelWidth;
        }

        public void UnloadImage()
        {
            this.Image = null;
            CurrentDecodePixelWidth = 0;
        }

        public PixelSize GetImageSize()
        {
            // Reads the size from the file through the service, whether or not Image is loaded and
            // at whatever width it was loaded.
            return this.bitmapService.GetImageSize(this.ScanImagePath);
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            // Raises the event only when at least one handler is attached; the property name is
            // passed as a literal string.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
