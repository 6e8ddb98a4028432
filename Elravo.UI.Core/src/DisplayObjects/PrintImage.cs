/*
 * Represents one selectable image in the print preview, backed by a file path. LoadImage asks the
 * bitmap service for a bitmap decoded at a given width, and UnloadImage drops it to free memory.
 * Both record the current decode width, with 0 meaning nothing is loaded. Changes to IsChecked and
 * Image raise PropertyChanged, so bound views redraw only when a value actually changes.
 */
using System.ComponentModel;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.DisplayObjects
{
	public class PrintImage : IVirtualizableImageItem, INotifyPropertyChanged
	{
		IBitmapService bitmapService;
		bool isChecked;
		object image;

		public PrintImage(string originalImagePath)
		{
			this.OriginalImagePath = originalImagePath;
			this.bitmapService = MvvmCross.Platform.Mvx.Resolve<IBitmapService>();
			// Zero marks "no bitmap loaded", the same value UnloadImage restores.
			this.CurrentDecodePixelWidth = 0;
		}

		/// <summary> 元画像パスを取得します </summary>
		public string OriginalImagePath { get; private set; }

		/// <summary> プレビュー画像のパスを取得します </summary>
		public string PreviewImagePath
		{
			get
			{
				return OriginalImagePath;
			}
		}

		/// <summary> チェック状態を取得、設定します </summary>
		public bool IsChecked
		{
			get
			{
				return isChecked;
			}
			set
			{
				// Raises the event only on a real change, so setting the same value twice notifies
				// once.
				if (isChecked != value)
				{
					isChecked = value;
					this.NotifyPropertyChanged("IsChecked");
				}
			}
		}

		/// <summary> 画像を取得します </summary>
		public object Image
		{
			get
			{
				return this.image;
			}
			set
			{
				// Compares references, so assigning a newly decoded bitmap always notifies, even
				// when it came from the same file.
				if (value != this.image)
				{
					this.image = value;
					this.NotifyPropertyChanged("Image");
				}
			}
		}

		/// <summary> 現在の画像のデコード幅を取得します </summary>
		public int CurrentDecodePixelWidth { get; private set; }

		/// <summary> 画像を読み込みます </summary>
		public void LoadImage(int decodePixelWidth)
		{
			// Image is assigned before the width, so a handler reacting to the Image change still
			// sees the previous width.
			this.Image = this.bitmapService.CreateBitmapImage(this.OriginalImagePath, decodePixelWidth);
			this.CurrentDecodePixelWidth = decodePixelWidth;
		}

		/// <summary> 画像を破棄します </summary>
		public void UnloadImage()
		{
			this.Image = null;
			this.CurrentDecodePixelWidth = 0;
		}

		/// <summary> 画像サイズを取得します </summary>
		public PixelSize GetImageSize()
		{
			return this.bitmapService.GetImageSize(this.OriginalImagePath);
		}

		#region INotifyPropertyChanged Member

		/// <summary> プロパティ変更通知イベントです </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary> INotifyPropertyChanged の実装を行います。 </summary>
		/// <param name="info">変更対象のプロパティ名</param>
		void NotifyPropertyChanged(string info)
		{
			// With no subscribers the event is null, and the check skips raising it.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
		}
		#endregion
	}
}
