// WARNING
//
// This file has been generated automatically by Visual Studio from the outlets and
// actions declared in your storyboard file.
// Manual changes to this file will not be maintained.
//
using Foundation;
using System.CodeDom.Compiler;
using AppKit;
using System.Linq;
using System.Linq.Expressions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Binding.BindingContext;


namespace Elravo.UI.Mac.Views
{
	[Register ("ScanSaveDialogController")]
	partial class ScanSaveDialogController
	{
	}
}
