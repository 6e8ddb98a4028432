// Written from their callers (TopViewModel.cs's item commands): the workflow template that a home button stands for,
// with the device-authentication and shortcut facts the commands branch on, and the members the home buttons and the
// device objects are read with and do not hold.
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// How a device authenticates its users before a job: none, or by its secure function lock (esf).
    /// </summary>
    public enum AuthenticationTypes
    {
        none,
        esf,
    }

    public partial class WorkflowTemplateDisplayObject
    {
        public static class Types
        {
            /// <summary>
            /// A Shortcut template runs a stored one-touch workflow as it is; a Standard one runs the button's job.
            /// </summary>
            public enum WorkflowTemplateType
            {
                Standard,
                Shortcut,
            }
        }

        /// <summary>
        /// A file the template's job takes as input; an optional one may be left out.
        /// </summary>
        public class AttachedFileSetting
        {
            public bool IsOptional { get; set; }
        }

        /// <summary>
        /// What the template's job needs.
        /// </summary>
        public class TemplateFunction
        {
            public List<AttachedFileSetting> AttachedFileSettings { get; } = new List<AttachedFileSetting>();
        }

        /// <summary>
        /// The home button the template was taken from; null for a template that creates a new workflow.
        /// </summary>
        public IHomeButtonDisplayObject HomeButton { get; private set; }

        /// <summary>
        /// The template of a home button.
        /// </summary>
        public static WorkflowTemplateDisplayObject FromHomeButton(IHomeButtonDisplayObject button)
            => new WorkflowTemplateDisplayObject(WorkflowActionType.Scan) { HomeButton = button };

        /// <summary>
        /// The stored workflow of the button, as a shortcut that runs it; null for a function button.
        /// </summary>
        public WorkflowDisplayObject Workflow
            => this.HomeButton is WorkflowDisplayObject workflow ? new ShortcutWorkflowDisplayObject(workflow) : null;

        /// <summary>
        /// A template that no button holds opens the workflow editor to create one.
        /// </summary>
        public bool IsEditFeature => this.HomeButton is null;

        public Types.WorkflowTemplateType TemplateType
            => (this.HomeButton as WorkflowDisplayObject)?.IsOneTouchWorkflow == true ? Types.WorkflowTemplateType.Shortcut : Types.WorkflowTemplateType.Standard;

        /// <summary>
        /// The current device authenticates its users before a job.
        /// </summary>
        public bool HasAuthentication => ApplicationService.Instance.DeviceManager.CurrentDevice?.ScanCapability?.UserAuthenticationSupport == true;

        /// <summary>
        /// The job scans on a device that authenticates its users, so a user must have signed in on it.
        /// </summary>
        public bool RequiredUserLogin => this.HasAuthentication && (this.HomeButton is WorkflowDisplayObject || (this.HomeButton as FunctionDisplayObject)?.Function == Services.Function.Scan);

        /// <summary>
        /// A stored workflow creates files (and may print them); it runs as a shortcut.
        /// </summary>
        public bool HasCreateOrPrintFunction => this.HomeButton is WorkflowDisplayObject;
    }

    /// <summary>
    /// A stored workflow run from its home button as it is.
    /// </summary>
    public class ShortcutWorkflowDisplayObject : WorkflowDisplayObject
    {
        public ShortcutWorkflowDisplayObject(WorkflowDisplayObject workflow)
            : base(workflow.Workflow, workflow.DeviceInfoCapability, workflow.PressedAction, Mvx.Resolve<IDisplayIconService>(),
                   Mvx.Resolve<IFunctionDisplayService>(), Mvx.Resolve<IDisplayNameService>(), workflow.IsPushWorkflow)
        {
            this.Source = workflow;
        }

        /// <summary>
        /// The home button's own display object.
        /// </summary>
        public WorkflowDisplayObject Source { get; }
    }

    public static class HomeButtonExtensions
    {
        extension(IHomeButtonDisplayObject button)
        {
            /// <summary>
            /// The workflow template the button stands for.
            /// </summary>
            public WorkflowTemplateDisplayObject WorkflowTemplate => button is null ? null : WorkflowTemplateDisplayObject.FromHomeButton(button);

            /// <summary>
            /// The id the button's job is known by when it runs through the web connection.
            /// </summary>
            public string WebConnectAppId => (button as WorkflowDisplayObject)?.Workflow?.Uuid ?? (button as FunctionDisplayObject)?.Function.ToString();
        }

        extension(WorkflowTemplateDisplayObject template)
        {
            /// <summary>
            /// A print button's job needs the file to print.
            /// </summary>
            public WorkflowTemplateDisplayObject.TemplateFunction Function
            {
                get
                {
                    var function = new WorkflowTemplateDisplayObject.TemplateFunction();
                    if ((template.HomeButton as FunctionDisplayObject)?.Function == Services.Function.Print)
                    {
                        function.AttachedFileSettings.Add(new WorkflowTemplateDisplayObject.AttachedFileSetting { IsOptional = false });
                    }

                    return function;
                }
            }
        }

        extension(WorkflowDisplayObject workflow)
        {
            public WorkflowTemplateDisplayObject WorkflowTemplate => WorkflowTemplateDisplayObject.FromHomeButton(workflow);

            public bool RequiredUserLogin => WorkflowTemplateDisplayObject.FromHomeButton(workflow).RequiredUserLogin;

            public WorkflowTemplateDisplayObject.Types.WorkflowTemplateType TemplateType => WorkflowTemplateDisplayObject.FromHomeButton(workflow).TemplateType;
        }

        extension(DeviceInfoDisplayObject device)
        {
            public DeviceInfoCapability DeviceInfoCapability => device.DeviceInfo;
        }

        extension(DeviceInfoCapability device)
        {
            /// <summary>
            /// esf when the device (the current one, whose capabilities are known) authenticates its users.
            /// </summary>
            public AuthenticationTypes AuthenticationType
                => ApplicationService.Instance.DeviceManager.CurrentDevice is DeviceContext context
                   && context.DeviceInfoCapability?.UniqueId == device?.UniqueId
                   && context.ScanCapability?.UserAuthenticationSupport == true
                    ? AuthenticationTypes.esf
                    : AuthenticationTypes.none;

            /// <summary>
            /// The workflows stored in this app for the device.
            /// </summary>
            public List<Workflow> LocalAppList
                => WorkflowManager.GetWorkflowList(device, Mvx.Resolve<ISettingStoreToXMLService>(), Mvx.Resolve<ISettingStoreService>());
        }

        extension(DeviceContext context)
        {
            /// <summary>
            /// The device answered its copy capability.
            /// </summary>
            public bool CopySupported => context.CopyCapability != null;
        }
    }
}
