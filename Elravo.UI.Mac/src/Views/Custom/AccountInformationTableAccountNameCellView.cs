/*
 * A table cell that shows either an account name or a gray placeholder text, switched by
 * IsLoggedIn. The three setters are write-only and independent, so callers can set the two texts
 * and the logged-in flag in any order.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
	public partial class AccountInformationTableAccountNameCellView : NSTableCellView
	{
		bool isLoggedIn = false;

		#region Constructors

		// Called when created from unmanaged code
		public AccountInformationTableAccountNameCellView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public AccountInformationTableAccountNameCellView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion

		public AccountInformationTableAccountNameCellView()
		{
			Initialize();
		}

		public string Name
		{
			set
			{
				// A null value leaves the label's previous text in place rather than clearing it.
				if (value != null)
				{
					AccountNameLabel.StringValue = value;
				}
			}
		}       

		public string NoName
		{
			set
			{
				if (value != null)
				{
					NoAccountNameLabel.StringValue = value;
					NoAccountNameLabel.TextColor = NSColor.Gray;
				}
			}
		}

		public bool IsLoggedIn
		{
			set
			{
				isLoggedIn = value;
				AccountNameLabel.Hidden = !value;
				NoAccountNameLabel.Hidden = value;
			}
		}
	}
}
