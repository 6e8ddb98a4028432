using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	/// <summary>
	/// Edge enhancement level setting view controller.
	/// </summary>
	public partial class EdgeEnhancementLevelSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeEnhancementLevelSettingViewController"/> class.
		/// </summary>
		/// <param name="handle">Handle.</param>
		public EdgeEnhancementLevelSettingViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeEnhancementLevelSettingViewController"/> class.
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export("initWithCoder:")]
		public EdgeEnhancementLevelSettingViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeEnhancementLevelSettingViewController"/> class.
		/// </summary>
		public EdgeEnhancementLevelSettingViewController() : base("EdgeEnhancementLevelSettingView", NSBundle.MainBundle)
		{
			Initialize();
		}

		/// <summary>
		/// Shared initialization code
		/// </summary>
		private void Initialize()
		{
		}

		#region Auto Generated

		public new EdgeEnhancementLevelSettingView View => (EdgeEnhancementLevelSettingView)base.View;

		public new EdgeEnhancementLevelSettingViewModel ViewModel
		{
			get
			{
				return (EdgeEnhancementLevelSettingViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		#endregion Auto Generated

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this <see cref="EdgeEnhancementLevelSettingViewController"/> is dialog view controller.
		/// </summary>
		/// <value><c>true</c> if is dialog view controller; otherwise, <c>false</c>.</value>
		protected override bool IsDialogViewController => false;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Initializes the views.
		/// </summary>
		protected override void InitializeViews()
		{
			// Adds a colon and space after the title, as the edge labels do.
			this.LevelTitleLabel.StringValue = Resources.SCN_EDGE_ENHANCEMENT_LEVEL_LABEL + StringUtil.ColonAndSpace;
			this.LowLabel.StringValue = Resources.APP_LOW_FUNCTION;
			this.HighLabel.StringValue = Resources.APP_HIGH_FUNCTION;
		}

		/// <summary>
		/// Sets the bindings.
		/// </summary>
		protected override void SetBindings()
		{
			// The view model limits are ints, but NSSlider MinValue and MaxValue are doubles, so
			// those two bindings need IntToDoubleConverter.
			var set = this.CreateBindingSet<EdgeEnhancementLevelSettingViewController, EdgeEnhancementLevelSettingViewModel>();
			set.Bind(LevelSlider)
				.For(v => v.MinValue)
				.To(vm => vm.EdgeEnhancementLevelLowerLimit).WithConversion(new IntToDoubleConverter());
			set.Bind(LevelSlider)
				.For(v => v.MaxValue)
				.To(vm => vm.EdgeEnhancementLevelUpperLimit).WithConversion(new IntToDoubleConverter());
			// The value is bound after the range. NSSlider clamps its value to MinValue and
			// MaxValue, so a level outside the default range would otherwise be cut off. IntValue
			// keeps the level a whole number.
			set.Bind(LevelSlider)
				.For(v => v.IntValue)
				.To(vm => vm.EdgeEnhancementLevel);
			// Nothing is bound until Apply runs.
			set.Apply();
		}

		#endregion Methods
	}
}
