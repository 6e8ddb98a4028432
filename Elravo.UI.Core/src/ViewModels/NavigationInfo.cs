/*
 * One breadcrumb entry: a page, its display name, and whether it ends the stack.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;


namespace Elravo.UI.Core.ViewModels
{
    public class NavigationInfo
    {
        public string PageName { get; set; }
        public Pages Page { get; set; }
        public bool IsLastItem { get; set; }
    }
}
