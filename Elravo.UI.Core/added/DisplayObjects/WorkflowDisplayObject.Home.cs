// Written from its caller (TopViewModel.HomeButtons.cs's GetWorkflowButtonList): the home button of a stored workflow of the
// current device, whose press runs Onclicked, and whether the device pushes it.
using System;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects
{
    public partial class WorkflowDisplayObject
    {
        public WorkflowDisplayObject(Workflow workflow, IDisplayIconService displayIconService, IDisplayNameService displayNameService)
            : this(workflow, ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability, null, displayIconService,
                   Mvx.Resolve<IFunctionDisplayService>(), displayNameService, false)
        {
            this.PressedAction = () => this.Onclicked?.Invoke();
        }

        /// <summary>
        /// Runs when the button is pressed.
        /// </summary>
        public Action Onclicked { get; set; }

        /// <summary>
        /// The device pushes the workflow (its scan key starts it).
        /// </summary>
        public bool IsPushTarget
        {
            get => this.IsPushWorkflow;
            set => this.IsPushWorkflow = value;
        }
    }
}

namespace Elravo.UI.Core.Services
{
    public static class OperationRelayExtensions
    {
        extension(Elravo.Common.Descriptor.Workflow.Workflow workflow)
        {
            /// <summary>
            /// The id a workflow is known by (its Uuid), e.g. in the push workflow list.
            /// </summary>
            public string Id => workflow.Uuid;
        }

        /// <summary>
        /// Relays the workflow chosen on the home screen to its run: the workflow executor starts it, its dialogs on
        /// the main thread.
        /// </summary>
        public static void WorkflowSelection(this IOperationRelayService relay, Elravo.Common.Descriptor.Workflow.Workflow workflow)
        {
            void OnMainThread(Action action)
            {
                var dispatcher = MvvmCross.Base.MvxSingleton<MvvmCross.Base.IMvxMainThreadDispatcher>.Instance;
                if (dispatcher is null)
                {
                    action();
                }
                else
                {
                    dispatcher.RequestMainThreadAction(action);
                }
            }

            new WorkflowExecutor(OnMainThread, Mvx.Resolve<IDisplayStringService>(), Mvx.Resolve<IProgressDialogService>()).Start(workflow);
        }
    }
}
