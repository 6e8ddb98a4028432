using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Adds nothing to the base result: it carries only a state and an optional detail.
    /// </summary>
    public class ADKDiscoverFuncResult : ADKCommon.ADKFuncResult
    {
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="state">Operation of return result</param>
        /// <param name="detail">Message Information</param>
        public ADKDiscoverFuncResult(BaseFuncState state, string detail = null) : base(state, detail)
        {
        }
    }//ADKDiscoverFuncResult

    /// <summary>
    /// ADKDiscoverStatus
    /// </summary>
    public class ADKDiscoverStatus : ADKCommon.ADKFuncStatus
    {
        /// <summary>
        /// Discover功能類別FucntionCode
        /// </summary>
        protected override FunctionCode FucntionCode
        {
            // The base constructor reads this to build the default error code for discover
            // statuses created without error info.
            get { return FunctionCode.DiscoverBase; }
        }

        /// <summary>
        /// ADK Discover函數操作耀Status的建構子
        /// </summary>
        /// <param name="state"></param>
        /// <param name="elravoErrorInfo"></param>
        /// <param name="detail"></param>
        public ADKDiscoverStatus(BaseFuncState state, ElravoErrorInfo elravoErrorInfo = null, string detail = null) : base(state, elravoErrorInfo, detail)
        {
        }
    }

    /// <summary>
    ///  ADK Discover function result
    /// </summary>
    public class ADKDiscoverResult
    {
        /// <summary>
        /// device information object
        /// </summary>
        public DeviceInfoCapability DeviceInfoCapability { get; private set; }
        /// <summary>
        /// Discover basefunc status
        /// </summary>
        public DeviceState State { get; private set; }
        /// <summary>
        /// Message Details
        /// </summary>
        public string Detail { get; private set; }

        /// <summary>
        ///  ADK Discover function result
        /// </summary>
        /// <param name="deviceInfoCapability">device information object</param>
        /// <param name="state">Discover basefunc status</param>
        /// <param name="detail">Message Details</param>
        public ADKDiscoverResult(DeviceInfoCapability deviceInfoCapability, DeviceState state, string detail = null)
        {
            // Unlike the other ADK results, State here is a DeviceState rather than a
            // BaseFuncState. The device information is stored as given and may be null.
            DeviceInfoCapability = deviceInfoCapability;
            State = state;
            Detail = detail;
        }
    }
}
