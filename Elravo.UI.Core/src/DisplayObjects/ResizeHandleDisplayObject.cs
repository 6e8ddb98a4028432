/*
 * Places one resize handle on a rectangle's corner or edge midpoint and exposes its point and kind
 * to bound views through change notifications. The constructor and later callers position the
 * handle through CalculateAndSetLocation, and ContainsPoint then hit-tests a pointer against that
 * point.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	using System.Windows;
	using MvvmCross.Core.ViewModels;

	public class ResizeHandleDisplayObject : MvxViewModel
	{
		private Point location;
		private ResizeHandleType _handleType;

		public Point Location
		{
			get { return location; }
			set
			{
				location = value;
				RaisePropertyChanged(() => Location);
			}
		}

		public ResizeHandleType HandleType
		{
			get { return _handleType; }
			set
			{
				_handleType = value;
				RaisePropertyChanged(() => HandleType);
			}
		}

		public ResizeHandleDisplayObject(Rect rect, ResizeHandleType handleType)
		{
			this.CalculateAndSetLocation(rect, handleType);
			this.HandleType = handleType;
		}

		/// <summary>
		/// The point comes from the handleType argument, not the HandleType property, so a caller
		/// can place the handle for any kind.
		/// </summary>
		public void CalculateAndSetLocation(Rect rect, ResizeHandleType handleType)
		{
			// A kind outside the eight cases leaves this at (0,0). Example: a rect at (10,20)
			// sized 100x50 with TopCenter gives (10+50, 20) = (60,20).
			Point _location = new Point();

			switch (handleType)
			{
				case ResizeHandleType.TopLeft:
					_location.X = rect.Left;
					_location.Y = rect.Top;
					break;
				case ResizeHandleType.TopCenter:
					_location.X = rect.Left + rect.Width / 2;
					_location.Y = rect.Top;
					break;
				case ResizeHandleType.TopRight:
					_location.X = rect.Left + rect.Width;
					_location.Y = rect.Top;
					break;
				case ResizeHandleType.MiddleRight:
					_location.X = rect.Left + rect.Width;
					_location.Y = rect.Top + rect.Height / 2;
					break;
				case ResizeHandleType.BottomRight:
					_location.X = rect.Left + rect.Width;
					_location.Y = rect.Top + rect.Height;
					break;
				case ResizeHandleType.BottomCenter:
					_location.X = rect.Left + rect.Width / 2;
					_location.Y = rect.Top + rect.Height;
					break;
				case ResizeHandleType.BottomLeft:
					_location.X = rect.Left;
					_location.Y = rect.Top + rect.Height;
					break;
				case ResizeHandleType.MiddleLeft:
					_location.X = rect.Left;
					_location.Y = rect.Top + rect.Height / 2;
					break;
			}

			this.Location = _location;
		}

		// ハンドルがPointの近くにあったらハンドルが選択されたとみなす
		public bool ContainsPoint(Point p)
		{
			// The check uses Euclidean distance and includes the boundary: a pointer 3 right and 4
			// down is 5 away and misses.
			return Point.Subtract(this.Location, p).Length <= 4;
		}
	}
}
