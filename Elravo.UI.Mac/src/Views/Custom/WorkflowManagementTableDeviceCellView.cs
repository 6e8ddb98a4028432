/*
 * Table cell view for a device row, showing its name, connection description and location in three
 * labels filled through write-only properties. When the background style changes, the labels
 * switch between the Text color for a selected row and the MainText color otherwise.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("WorkflowManagementTableDeviceCellView")]
	public class WorkflowManagementTableDeviceCellView : NSTableCellView
	{
		public WorkflowManagementTableDeviceCellView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public WorkflowManagementTableDeviceCellView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}


		public override NSBackgroundStyle BackgroundStyle
		{
			get => base.BackgroundStyle;

			set
			{
				base.BackgroundStyle = value;
				// Selection is read from the enclosing view, so this cell must sit directly inside
				// an NSTableRowView; the same color goes to all three labels.
				NSColor color = ((NSTableRowView)Superview).Selected ? ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.Text) : ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.MainText);
				DeviceNameLabel.TextColor = color;
				ConnectionDescriptionLabel.TextColor = color;
				LocationLabel.TextColor = color;
			}
		}

		public string DeviceName
		{
			set => DeviceNameLabel.StringValue = value;
		}

		public string ConnectDescription
		{
			set => ConnectionDescriptionLabel.StringValue = value;
		}

		public string Location
		{
			set => LocationLabel.StringValue = value;
		}

		[Outlet]
		private NSTextField ConnectionDescriptionLabel { get; set; }

		[Outlet]
		private NSTextField DeviceNameLabel { get; set; }

		[Outlet]
		private NSTextField LocationLabel { get; set; }

		/// <summary>
		/// Disposes each connected label outlet and clears its reference, skipping null ones.
		/// </summary>
		private void ReleaseDesignerOutlets()
		{
			if (DeviceNameLabel != null)
			{
				DeviceNameLabel.Dispose();
				DeviceNameLabel = null;
			}

			if (ConnectionDescriptionLabel != null)
			{
				ConnectionDescriptionLabel.Dispose();
				ConnectionDescriptionLabel = null;
			}

			if (LocationLabel != null)
			{
				LocationLabel.Dispose();
				LocationLabel = null;
			}
		}
	}
}
