/*
 * Shows a read-only license dialog. For each entry in the view model's license collection, it
 * writes the product name in bold and then the full UTF-8 text of each of that product's license
 * files into a text view. It also binds the close button to the view model's close command. Once
 * the view first appears, keyboard focus moves to the dialog's root view.
 */
using System;
using System.IO;
using System.Text;

using AppKit;
using Foundation;
using ObjCRuntime;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views {
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	public partial class LicenseDialogViewController : ElravoViewControllerBase {

		public LicenseDialogViewController (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public LicenseDialogViewController (NSCoder coder) : base (coder) {
			Initialize ();
		}

		/// <summary>
		/// Loads the "LicenseDialogView" nib from the main bundle; the other two constructors serve
		/// instances created from a native handle or an archive.
		/// </summary>
		public LicenseDialogViewController () : base ("LicenseDialogView", NSBundle.MainBundle) {
			Initialize ();
		}

		private void Initialize () {
		}

		public new LicenseDialogView View {
			get { return (LicenseDialogView)base.View; }
		}

		public new LicenseInformationViewModel ViewModel {
			get => (LicenseInformationViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController => true;

		protected override void InitializeViews () {

			View.BackgroundColor = NSColor.WindowBackground;

			LicenseLabel.StringValue = Resources.INF_LICENSE_TEXT;

			CloseButton.Title = Resources.APP_CLOSE_FUNCTION;

			// The text is appended after this, so the view must be free to grow vertically to hold
			// all of it.
			LicenseTextView.VerticallyResizable = true;
			this.SetLicenseText ();
			LicenseTextView.ScrollPoint (new CoreGraphics.CGPoint (0, -7));
			// Editing and selection are turned off only after SetLicenseText has filled the text
			// storage; the text storage is written directly, so these flags do not block that
			// fill.
			LicenseTextView.Editable = false;
			LicenseTextView.Selectable = false;
		}

		protected override void SetBindings () {
			var bindingSet = this.CreateBindingSet<LicenseDialogViewController, LicenseInformationViewModel> ();
			bindingSet.Bind (CloseButton).For ("Activated").To (vm => vm.CloseWindowCommand);
			bindingSet.Apply ();
		}

		protected override void OnViewAppearAtFirstTime () {

			base.OnViewAppearAtFirstTime ();

			this.View.Window.MakeFirstResponder (this.View);
		}

		/// <summary>
		/// The variable named font_size is a running character offset, not a size, and it marks
		/// where each bold product name begins. For example, with "\n" as the newline, the name
		/// "Abc" gives a 5-character string that is made bold over (0,5). A 100-character license
		/// file then adds 101, so the next product's bold range starts at 106. String.Length and
		/// NSRange both count UTF-16 units, so the offsets line up.
		/// </summary>
		private void SetLicenseText () {

			var font_size = 0;

			// Begin/EndEditing batch all appends into one change, so layout is processed once at
			// EndEditing rather than after each append.
			this.LicenseTextView.TextStorage.BeginEditing ();

			foreach (var license_display_object in this.ViewModel.LicenseCollection) {

				var str = license_display_object.ProductName + Environment.NewLine + Environment.NewLine;
				this.LicenseTextView.TextStorage.Append (new NSAttributedString (str));
				// Bolds only the name and its two newlines just appended, starting at the offset
				// reached so far.
				this.LicenseTextView.TextStorage.ApplyFontTraits (NSFontTraitMask.Bold, new NSRange (font_size, str.Length));
				font_size += str.Length;

				foreach (var license_file in license_display_object.LicenseFiles) {

					var license_str = ReadLicenseFile (license_file) + Environment.NewLine;
					this.LicenseTextView.TextStorage.Append (new NSAttributedString (license_str));
					// License text is not bolded, but the offset must still advance past it, or
					// the next product's bold range would fall inside this license.
					font_size += license_str.Length;
				}
			}

			this.LicenseTextView.TextStorage.EndEditing ();
		}

		private string GetLicenseString () {

			var sb = new StringBuilder ();
			foreach (var license_display_object in ViewModel.LicenseCollection) {
				sb.AppendLine (license_display_object.ProductName);
				foreach (var license_file in license_display_object.LicenseFiles) {
					sb.AppendLine (this.ReadLicenseFile (license_file));
				}
			}

			return sb.ToString ();
		}

		/// <summary>
		/// Reads the whole file at IFile.Path as UTF-8 and disposes the reader afterwards; a
		/// missing or unreadable file throws out of SetLicenseText.
		/// </summary>
		private string ReadLicenseFile (Core.Services.IFile file) {

			using (var sr = new StreamReader (file.Path, Encoding.UTF8)) {
				return sr.ReadToEnd ();
			}
		}
	}
}
