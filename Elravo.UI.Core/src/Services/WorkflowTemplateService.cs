/*
 * Provides the workflow templates the UI can offer for the current device. It asks the function
 * list service for the device's workflow functions and turns each Scan entry into a scan template,
 * skipping all other functions.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;

using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.Services
{
    public class WorkflowTemplateService
    {
        private DeviceInfoCapability deviceInfo;
        private IFunctionListService functionListService;
        private IFunctionDisplayService functionDisplayService;

        public WorkflowTemplateService(DeviceInfoCapability deviceInfo, IFunctionListService functionListService, IFunctionDisplayService functionDisplayService)
        {
            this.deviceInfo = deviceInfo;
            this.functionListService = functionListService;
            this.functionDisplayService = functionDisplayService;
        }

        /// <summary>
        /// Works as a lazy iterator: the function list is fetched only when enumeration starts, and
        /// fetched again on every new enumeration.
        /// </summary>
        public IEnumerable<WorkflowTemplateDisplayObject> GetWorkflowFunctions()
        {
            var functions = functionListService.GetWFLFunctionList(deviceInfo);
            foreach (var function in functions)
            {
                switch (function)
                {
                    case Function.Scan:
                        yield return new WorkflowTemplateDisplayObject(WorkflowActionType.Scan);
                        break;
                    default:
                        break;
                }

            }
        }
    }
}
