// Written from their callers (TopViewModel.cs's home-button build and item commands): the home screen's own members
// that no version of TopViewModel holds. The jobs run through the members TopViewModel.Jobs.cs, .HomeButtons and .Listeners hold.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel
    {
        /// <summary>
        /// The template of the home button being run by ItemSelectedCommand.
        /// </summary>
        private WorkflowTemplateDisplayObject selectedTemplate;

        /// <summary>
        /// The settings of this product's models: the administrator's restriction of the settings menus.
        /// </summary>
        private ProductSpecificSetting ProductSpecificSettingService => new ProductSpecificSetting(this.ShouldConfirmPassword);

        private sealed class ProductSpecificSetting
        {
            public ProductSpecificSetting(bool mustConfirmPassword)
            {
                this.MustConfirmPasswordWhenVariableSettingsMenu = mustConfirmPassword;
            }

            /// <summary>
            /// The administrator's password is asked before a settings menu that changes settings opens.
            /// </summary>
            public bool MustConfirmPasswordWhenVariableSettingsMenu { get; }
        }

        /// <summary>
        /// Builds the home buttons of the current device.
        /// </summary>
        private IHomeMenuService homeMenuService => new HomeMenuService(this);

        private sealed class HomeMenuService : IHomeMenuService
        {
            private readonly TopViewModel owner;

            public HomeMenuService(TopViewModel owner)
            {
                this.owner = owner;
            }

            public Task<IList<IHomeButtonDisplayObject>> CreateHomeButtonListAsync()
                => Task.FromResult<IList<IHomeButtonDisplayObject>>(this.owner.CreateHomeButtonCollection().ToList());
        }

        /// <summary>
        /// Asks the user of the current device to sign in (ID card or user name and password); once signed in, the
        /// device's state is read again.
        /// </summary>
        private Task OnIdCardAuth()
        {
            var context = ApplicationService.Instance.DeviceManager.CurrentDevice;
            this.InvokeOnMainThread(() => Mvx.Resolve<IUserAuthenticationDialogService>().Show(
                context, ElravoCoreErrorCode.DEV_AUTHENTICATION_ERROR_FROM_DEVICE, this.UpdateDeviceSatus));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the error of the message key and ends the running job: the processing indicator is closed.
        /// </summary>
        private Task ShowErrorAndEndScan(string messageKey)
        {
            this.InvokeOnMainThread(() =>
            {
                Mvx.Resolve<ICircleIndicatorDialogService>().Dismiss();
                new ErrorDialogManager().ShowError(new ErrorInfo(
                    this.displayStringService.GetString(messageKey),
                    this.displayStringService.GetString("APP_COMMON_ERROR_TITLE")));
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Handles a command for the message dialog the home screen has shown.
        /// </summary>
        private void HandleDialogMessage(string command, object parameter)
        {
            if (command == DialogCommands.DISMISS)
            {
                this.messageDialogService.Dismiss();
            }
        }

        /// <summary>
        /// A job needs a device: without a current one, the device selection opens and the job does not run.
        /// </summary>
        private Task<bool> ShowRuntimeDeviceSelectionDialogIfNeeded(WorkflowTemplateDisplayObject template)
        {
            this.selectedTemplate = template;
            if (template is null)
            {
                return Task.FromResult(false);
            }

            if (ApplicationService.Instance.DeviceManager.CurrentDevice != null)
            {
                return Task.FromResult(true);
            }

            this.InvokeOnMainThread(() => Mvx.Resolve<ISelectDeviceDialogService>().Show(this));
            return Task.FromResult(false);
        }

        /// <summary>
        /// Edits the stored workflow of the template, or creates one from a template that holds none.
        /// </summary>
        private Task EditWorkflowAsync(WorkflowTemplateDisplayObject template)
            => template.Workflow is ShortcutWorkflowDisplayObject shortcut
                ? this.EditWorkflowAsync(shortcut.Source)
                : this.DoWorkflowCreate(template);

        /// <summary>
        /// Runs a stored workflow as it is.
        /// </summary>
        private async Task EnqueueShortcutWorkflow(ShortcutWorkflowDisplayObject shortcut)
        {
            if (shortcut is null)
            {
                await this.EnqueueWorkflow();
                return;
            }

            await this.EnqueueWorkflow(shortcut.Source);
        }

        /// <summary>
        /// Runs the selected button's job on this computer, after the running device update when asked to wait.
        /// </summary>
        private async Task EnqueueLocalWorkflow(bool shouldWaitDeviceUpdate)
        {
            if (shouldWaitDeviceUpdate)
            {
                await this.WaitForDeviceUpdateAsync();
            }

            this.RunSelectedButton();
        }

        /// <summary>
        /// Runs the job of the button with the id on a device that authenticates its users: a user who has not signed
        /// in is asked to first.
        /// </summary>
        private async Task EnqueueWebConnectAuthenticationWorkflow(string appId)
        {
            if (DeviceAuthorization.GetInstance().Esf.Esf_IsInvalid)
            {
                await this.OnIdCardAuth();
                return;
            }

            var button = this.HomeButtonCollection?.FirstOrDefault(b => b.WebConnectAppId == appId);
            if (button is WorkflowDisplayObject workflow)
            {
                await this.EnqueueWorkflow(workflow);
            }
            else
            {
                button?.PressedAction?.Invoke();
            }
        }

        /// <summary>
        /// Runs the selected button's job once the device update started by the view has finished.
        /// </summary>
        private async Task EnqueueWorkflow()
        {
            if (this.selectedTemplate?.HomeButton is WorkflowDisplayObject workflow)
            {
                await this.EnqueueWorkflow(workflow);
                return;
            }

            await this.WaitForDeviceUpdateAsync();
            this.RunSelectedButton();
        }

        private void RunSelectedButton()
        {
            var action = this.selectedTemplate?.HomeButton?.PressedAction;
            if (action != null)
            {
                this.InvokeOnMainThread(action);
            }
        }

        /// <summary>
        /// Deletes a workflow that is one of the device's stored workflows.
        /// </summary>
        private async Task<bool> DeleteMangementWorkflow(List<Workflow> localAppList, WorkflowDisplayObject workflow)
        {
            if (localAppList is null || !localAppList.Contains(workflow.Workflow))
            {
                return false;
            }

            return await this.DeleteWorkflow((result, scanSetting) => Task.CompletedTask, null, workflow);
        }
    }
}
