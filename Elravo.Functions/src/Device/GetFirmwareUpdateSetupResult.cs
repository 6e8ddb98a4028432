using Elravo.Common.Device;
using Elravo.Common.Error;
using Elravo.Functions.Device;

namespace Elravo.Functions.Device
{
    /// <summary> 
    /// Class for GetFirmwareUpdateSetupResult
    /// </summary>
    public class GetFirmwareUpdateSetupResult
    {
        #region Properties

        /// <summary>
        /// Returns the Error code result of the request.
        /// </summary>
        public ElravoErrorInfo ErrorInfo { get; private set; }

        /// <summary>
        /// Returns the firmware update setup.
        /// </summary>
        public FirmwareUpdateSetup FirmwareUpdateSetup { get; private set; }

        #endregion



        #region Constructor

        /// <summary>
        /// Constructor for GetFirmwareUpdateSetupResult class
        /// </summary>
        public GetFirmwareUpdateSetupResult(ElravoErrorInfo errorInfo, FirmwareUpdateSetup firmwareUpdateSetup)
        {
            ErrorInfo = errorInfo;
            FirmwareUpdateSetup = firmwareUpdateSetup;
        }

        #endregion
        public override string ToString()
        {
            // Concatenates the two ToString results with no separator, so any line breaks come
            // only from those methods.
            return this.ErrorInfo.ToString() + this.FirmwareUpdateSetup.ToString();
        }
    }
}
