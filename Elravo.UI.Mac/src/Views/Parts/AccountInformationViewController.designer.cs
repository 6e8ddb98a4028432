using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    partial class AccountInformationViewController
    {
        [Outlet]
        AppKit.NSTableColumn AccountColumn { get; set; }

        [Outlet]
        AppKit.NSTableView CloudServiceTable { get; set; }

        [Outlet]
        AppKit.NSTableColumn ServiceTypeColumn { get; set; }

        [Outlet]
        AppKit.NSTableColumn SignInOutColumn { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (ServiceTypeColumn != null) {
                ServiceTypeColumn.Dispose ();
                ServiceTypeColumn = null;
            }

            if (AccountColumn != null) {
                AccountColumn.Dispose ();
                AccountColumn = null;
            }

            if (SignInOutColumn != null) {
                SignInOutColumn.Dispose ();
                SignInOutColumn = null;
            }

            if (CloudServiceTable != null) {
                CloudServiceTable.Dispose ();
                CloudServiceTable = null;
            }
        }
    }
}
