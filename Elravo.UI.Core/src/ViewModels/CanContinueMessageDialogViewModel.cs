/*
 * Holds the state of a message dialog whose button choice is forwarded to a listener obtained from
 * the injected service. The caller sets the type, title, message, buttons, support-site flag and
 * URL, and CanClose raises change notification so a bound view can follow it. Each command is
 * built on first access and then reused. Selecting a button logs a trace, then hands the service
 * and the chosen button to the service's listener. The link command opens Url through a browser
 * service resolved at the time of the call, and window closing runs the optional close callback.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class CanContinueMessageDialogViewModel : MvxViewModel
    {
        private ICanContinueMessageDialogViewService service;
        private bool canClose;

        public CanContinueMessageDialogViewModel(ICanContinueMessageDialogViewService service)
        {
            this.service = service;
        }

        public MessageDialogType MessageType { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public List<MessageDialogButton> Buttons { get; set; }

        public bool ShouldShowSupportSiteButton { get; set; }

        public string Url { get; set; }

        public bool CanClose
        {
            get { return canClose; }
            set
            {
                canClose = value;
                // Only the CanClose setter raises PropertyChanged, so bindings see changes to this
                // property but not to the plain auto-properties set after binding.
                RaisePropertyChanged(() => CanClose);
            }
        }

        public Action formCloseAction { get; set; }

        private ElravoMvxCommand<MessageDialogButton> buttonSelectedCommand;
        public ElravoMvxCommand<MessageDialogButton> ButtonSelectedCommand => buttonSelectedCommand ??
            (buttonSelectedCommand = new ElravoMvxCommand<MessageDialogButton>(async button =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                service.GetListener().CanContinueMessageDialogButtonSelected(service, button);
            }));

        private ElravoMvxCommand linkCommand;
        public ElravoMvxCommand LinkCommand => linkCommand ??
            (linkCommand = new ElravoMvxCommand(() =>
            {
                Mvx.Resolve<IWebBrowserService>().Open(Url);
            }));

        private ElravoMvxCommand windowClosingCommand;
        public ElravoMvxCommand WindowClosingCommand => windowClosingCommand ??
            (windowClosingCommand = new ElravoMvxCommand(() =>
            {
                // With no callback assigned, closing the window does nothing here.
                formCloseAction?.Invoke();
            }));
    }
}
