/*
 * Distinguishes three workflow kinds: normal, import and button registration. Normal is the
 * default value.
 */
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.UI.Core.Log;
using Elravo.UI.Resources;

namespace Elravo.UI.Core.Services
{
    public enum WorkFlowType
    {
        Normal,
        Import,
        ButtonRegistration
    }
}
