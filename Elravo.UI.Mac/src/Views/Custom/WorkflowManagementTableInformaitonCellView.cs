/*
 * Table cell view for a workflow row with two badge icons, for one-touch and push workflows, plus
 * Edit and Delete buttons shown only while the row is selected. Button titles come through
 * write-only properties, and clicks are forwarded to EditAction and DeleteAction, which the owner
 * sets and only this cell can read.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("WorkflowManagementTableInformaitonCellView")]
	public class WorkflowManagementTableInformaitonCellView : NSTableCellView
	{
		public WorkflowManagementTableInformaitonCellView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public WorkflowManagementTableInformaitonCellView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

		public bool IsOneTouchWorkflow
		{
			// The badge is visible when the flag is true.
			set => OneTouchImage.Hidden = !value;
		}

		public bool IsPushWorkflow
		{
			set => PushWorkflowImage.Hidden = !value;
		}

		public bool Selected
		{
			set
			{
				// Each visibility change is wrapped in key-value notifications under the outlet's
				// name, so observers of EditButton and DeleteButton are told of it.
				this.WillChangeValue("EditButton");
				EditButton.Hidden = !value;
				this.DidChangeValue("EditButton");

				this.WillChangeValue("DeleteButton");
				DeleteButton.Hidden = !value;
				this.DidChangeValue("DeleteButton");
			}
		}

		public string EditButtonTitle
		{
			set => EditButton.Title = value;
		}

		public string DeleteButtonTitle
		{
			set => DeleteButton.Title = value;
		}

		/// <summary>
		/// Both actions must be set before their buttons can be clicked, because the handlers below
		/// call them without a null check.
		/// </summary>
		public Action EditAction { private get; set; }

		public Action DeleteAction { private get; set; }

		[Outlet]
		private NSButton DeleteButton { get; set; }

		[Outlet]
		private NSButton EditButton { get; set; }

		[Outlet]
		private NSImageView OneTouchImage { get; set; }

		[Outlet]
		private NSImageView PushWorkflowImage { get; set; }

		[Action("DeleteButtonAction:")]
		private void DeleteButtonAction(NSObject sender)
		{
			DeleteAction();
		}

		[Action("EditButtonAction:")]
		private void EditButtonAction(NSObject sender)
		{
			EditAction();
		}

		private void ReleaseDesignerOutlets()
		{
			if (DeleteButton != null)
			{
				DeleteButton.Dispose();
				DeleteButton = null;
			}

			if (EditButton != null)
			{
				EditButton.Dispose();
				EditButton = null;
			}

			if (OneTouchImage != null)
			{
				OneTouchImage.Dispose();
				OneTouchImage = null;
			}

			if (PushWorkflowImage != null)
			{
				PushWorkflowImage.Dispose();
				PushWorkflowImage = null;
			}
		}
	}
}
