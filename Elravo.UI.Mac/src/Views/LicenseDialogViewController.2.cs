/*
 * Fills a read-only text view with license texts and routes the close button to the view model's
 * close command. InitializeViews sets the label and button text from resources. SetLicenseText
 * then walks the view model's license collection, appending each product name in bold followed by
 * the contents of each of its license files read from disk as UTF-8. All appends happen inside one
 * BeginEditing/EndEditing pair, so the text storage handles them as a single batch.
 */
using System;
using System.Linq;
using System.Text;
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Core.Services;
using System.IO;
using Elravo.UI.Resources.PCL.Controls;

namespace Elravo.UI.Mac.Views
{
  /// <summary>
  /// ライセンス情報のView Controller
  /// </summary>
  [Register("LicenseDialogViewController")]
  public class LicenseDialogViewController : ElravoViewControllerBase
  {
    #region Constructors

    // Called when created from unmanaged code
    public LicenseDialogViewController(IntPtr handle) : base(handle)
    {
      this.Initialize();
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public LicenseDialogViewController(NSCoder coder) : base(coder)
    {
      this.Initialize();
    }

    // Call to load from the XIB/NIB file
    public LicenseDialogViewController() : base("LicenseDialogView", NSBundle.MainBundle)
    {
      this.Initialize();
    }

    // Shared initialization code
    void Initialize()
    {
    }

    #endregion

    //strongly typed view accessor
    public new LicenseDialogView View
    {
      get { return (LicenseDialogView)base.View; }
    }

		/// <summary>
    	/// ダイアログViewControllerであるか
    	/// </summary>
		protected override bool IsDialogViewController { get { return true; } }

		// Typed view model accessor
		public new LicenseInformationViewModel ViewModel
    {
      get { return (LicenseInformationViewModel)base.ViewModel; }
      set { base.ViewModel = value; }
    }
    
    /// View初期化処理
    protected override void InitializeViews()
    {
			this.View.BackgroundColor = NSColor.WindowBackground;
		this.LicenseLabel.StringValue = Resources.INF_LICENSE_TEXT;
      	this.CloseButton.Title = Resources.APP_CLOSE_FUNCTION;

		// TextViewの設定
      	this.LicenseTextView.VerticallyResizable = true;
		// TextViewにStringをセット
      	this.SetLicenseText();
      	// Runs after SetLicenseText so the scroll position is applied to the filled text.
      	this.LicenseTextView.ScrollPoint(new CoreGraphics.CGPoint(0, -7));
      	this.LicenseTextView.Editable = false;
      	this.LicenseTextView.Selectable = false;
    }

		/// <summary>
    	/// Binding設定処理
    	/// </summary>
		protected override void SetBindings()
    {
			var bindingSet = this.CreateBindingSet<LicenseDialogViewController, LicenseInformationViewModel>();
      	// Clicking the close button fires Activated, which runs CloseWindowCommand on the view
      	// model.
      	bindingSet.Bind(this.CloseButton).For("Activated").To(vm => vm.CloseWindowCommand);
      	bindingSet.Apply();
    }

    protected override void OnViewAppearAtFirstTime ()
		{
			base.OnViewAppearAtFirstTime ();

      // Only on the first appearance does the view itself become first responder of its window.
      this.View.Window.MakeFirstResponder(this.View);
    }

    private void SetLicenseText()
    {
      // start is the character offset where the next product name begins, so ApplyFontTraits bolds
      // only that name; lengths are UTF-16 counts, the same units NSRange uses. Example: name "A"
      // plus two "\n" newlines has length 3, so range (0,3) is bolded and start becomes 3, then
      // grows by each file's length plus one newline.
      int start = 0;
      // Every append below sits between BeginEditing and EndEditing, which must stay paired.
      this.LicenseTextView.TextStorage.BeginEditing();
      foreach (var license in this.ViewModel.LicenseCollection)
      {
        var productName = license.ProductName + Environment.NewLine + Environment.NewLine;
        this.LicenseTextView.TextStorage.Append(new NSAttributedString(productName));
        // Bold is applied after the append, over exactly the range just added.
        this.LicenseTextView.TextStorage.ApplyFontTraits(NSFontTraitMask.Bold, new NSRange(start, productName.Length));
        start += productName.Length;

        foreach (var file in license.LicenseFiles)
        {
          var fileContent = this.ReadLicenseFile(file) + Environment.NewLine;
          this.LicenseTextView.TextStorage.Append(new NSAttributedString(fileContent));
          // start also advances past file content so the next product name's range lines up.
          start += fileContent.Length;
        }
      }
      this.LicenseTextView.TextStorage.EndEditing();
    }

    /// <summary>
    /// Builds the same content as one plain string without font attributes: the product name, then
    /// each file, each followed by a line break.
    /// </summary>
    private string GetLicenseString()
    {
      var text = new StringBuilder();
      foreach(var license in this.ViewModel.LicenseCollection)
      {
        text.AppendLine(license.ProductName);
        foreach(var file in license.LicenseFiles)
        {
          text.AppendLine(this.ReadLicenseFile(file));
        }
      }
      return text.ToString();
    }

    /// <summary>
    /// Reads the whole file at file.Path as UTF-8; the using block disposes the reader even if
    /// reading throws.
    /// </summary>
    private string ReadLicenseFile(IFile file)
    {
      string result;
      using (var reader = new StreamReader(file.Path, Encoding.UTF8))
      {
        result = reader.ReadToEnd();
      }
      return result;
    }

    [Outlet]
    private NSButton CloseButton { get; set; }

    [Outlet]
    private NSTextField LicenseLabel { get; set; }

    [Outlet]
    private NSTextView LicenseTextView { get; set; }

    /// <summary>
    /// Disposes each outlet that is set and clears it to null.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
      if (this.CloseButton != null)
      {
        this.CloseButton.Dispose();
        this.CloseButton = null;
      }

      if (this.LicenseLabel != null)
      {
        this.LicenseLabel.Dispose();
        this.LicenseLabel = null;
      }

      if (this.LicenseTextView != null)
      {
        this.LicenseTextView.Dispose();
        this.LicenseTextView = null;
      }
    }
  }
}
