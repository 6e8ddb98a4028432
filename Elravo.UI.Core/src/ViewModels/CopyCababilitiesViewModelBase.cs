using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Copy Capabilities ViewModel Base
    /// </summary>
    public abstract class CopyCababilitiesViewModelBase : MvxViewModel
    {
        /// <summary>
        /// Starts valid, so no error shows before the first validation.
        /// </summary>
        private bool _isValid = true;
        private string errorMessage;

        /// <summary>
        /// Gets the current Copy Capability.
        /// </summary>
        public UICopyCapability CurrentUICopyCapability { get; protected set; }

        /// <summary>
        /// Gets the current Copy Setting.
        /// </summary>
        public UICopySetting CurrentUICopySetting { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this._isValid;
            }

            set
            {
                if(this._isValid != value)
                {
                    this._isValid = value;
                    this.RaisePropertyChanged(() => IsValid);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the message of the occurred error.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // Never returns null: a null field is read as empty, so bindings always get a
                // string.
                if (this.errorMessage == null)
                    this.errorMessage = string.Empty;
                return this.errorMessage;
            }

            set
            {
                // Normalizes a null field before comparing. Assigning null itself is still stored
                // and raised.
                if(this.errorMessage == null)
                    this.errorMessage = string.Empty;

                // Raises a change only when the text differs, which avoids redundant UI updates.
                if (this.errorMessage != value)
                {
                    this.errorMessage = value;
                    this.RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Reset the UICopySetting.
        /// </summary>
        /// <param name="newSetting">This new UICopySetting to replace current setting</param>
        public abstract void Reset(UICopySetting newSetting);

        /// <summary>
        /// Updates the exclustion in setting.
        /// </summary>
        /// <param name="exclustionTuple">The exclustion tuple.</param>
        public abstract void UpdateExclustion(AdvancedCopySettingValidity exclustionTuple);
    }
}
