/*
 * Table cell view showing a workflow name in one label whose color follows the row's selection:
 * the Text color when selected and MainText otherwise.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("WorkflowManagementTableNameCellView")]
	public class WorkflowManagementTableNameCellView : NSTableCellView
	{
		public WorkflowManagementTableNameCellView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public WorkflowManagementTableNameCellView(NSCoder coder) : base(coder)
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
				// Selection is read from the superview, which must be an NSTableRowView; the style
				// value passed in only goes to the base class.
				WorkflowNameLabel.TextColor = ((NSTableRowView)Superview).Selected ? ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.Text) :
					ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.MainText);
			}
		}

		public string Name
		{
			// Write-only: assigns the label text directly, so the nib outlet must already be
			// connected.
			set => WorkflowNameLabel.StringValue = value;
		}

		[Outlet]
		private NSTextField WorkflowNameLabel { get; set; }

		private void ReleaseDesignerOutlets()
		{
			if (WorkflowNameLabel != null)
			{
				WorkflowNameLabel.Dispose();
				WorkflowNameLabel = null;
			}
		}
	}
}
