using Elravo.UI.Core.Services;
using System.Linq.Expressions;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region MoireRemovalViewModel
    /// <summary>
    /// The view-model for the moire removal part.
    /// </summary>
    public class MoireRemovalViewModel : PartsViewModelBase
	{
		#region Public properties

		/// <summary>
		/// The flag whether this setting is applied to the device.
		/// </summary>
		public override bool ShouldSet
		{
			get
			{
                return _currentUIScanDisplaySetting.ShouldMoireRemoval;
			}
			set
			{
                if (_currentUIScanDisplaySetting.ShouldMoireRemoval != value)
				{
                    _currentUIScanDisplaySetting.ShouldMoireRemoval = value;
					Notify();
					// Moiré removal has no option dialog, so there is no command to re-evaluate.
					this.RaisePropertyChanged(() => ShouldSet);
				}
			}
		}

        #endregion

        #region Constructor
		public MoireRemovalViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) 
			: base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting) 
		{
		}
        #endregion

        #region Public methods

        /// <summary>
        /// This method sets the setting applied or not.
        /// </summary>
        /// <param name="uiScanDisplaySetting">UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Only the flag is copied, since this part carries no other values.
            uiScanDisplaySetting.ShouldMoireRemoval = _currentUIScanDisplaySetting.ShouldMoireRemoval;

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 is the validity flag and Item2 is the error message, set before the base
            // update runs.
            this.IsValid = validity.MoireRemoval.Item1;
            this.ErrorMessage = validity.MoireRemoval.Item2;
            base.Update(validity, newSetting);
        }
        #endregion
    }
    #endregion
}
