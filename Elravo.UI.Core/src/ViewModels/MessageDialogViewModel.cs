/*
 * Holds the content and settings of a message dialog (type, title, text, button list and flags for
 * the optional support-site, close and open buttons) and exposes the commands a view binds to. A
 * selected button is handed back through the dialog service's listener. The open and after-closed
 * commands call optional actions that whoever builds the dialog assigns. Each command is built on
 * first access and reused afterwards.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Core.ViewModels
{
    public class MessageDialogViewModel : MvxViewModel
    {
        private readonly IMessageDialogService service;

        public MessageDialogType MessageType { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public List<MessageDialogButton> Buttons { get; set; }

        private ElravoMvxCommand<MessageDialogButton> buttonSelectedCommand;

        /// <summary>
        /// Logs a trace, then passes the chosen button to the listener the service returns,
        /// together with the service itself, so the listener can tell which dialog raised it.
        /// </summary>
        public ElravoMvxCommand<MessageDialogButton> ButtonSelectedCommand => buttonSelectedCommand
            ?? (buttonSelectedCommand = new ElravoMvxCommand<MessageDialogButton>(async button =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                service.GetListener().MessageDialogButtonSelected(service, button);
            }));

        public bool ShouldShowSupportSiteButton { get; set; }

        public bool ShouldShowWindowCloseButton { get; set; }

        public string Url { get; set; }

        private ElravoMvxCommand linkCommand;

        /// <summary>
        /// The browser service is resolved each time the command runs, so Url is read as it is when
        /// the link is used, not when the command is built.
        /// </summary>
        public ElravoMvxCommand LinkCommand => linkCommand
            ?? (linkCommand = new ElravoMvxCommand(() => Mvx.Resolve<IWebBrowserService>().Open(Url)));

        public MessageDialogViewModel(IMessageDialogService service)
        {
            this.service = service;
        }

        public Action DialogClosedAction { get; set; }

        private ElravoMvxCommand openCommand;

        public ElravoMvxCommand OpenCommand => openCommand
            ?? (openCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                OpenCommandAction?.Invoke();
            }));

        private ElravoMvxCommand afterClosedActionCommand;

        /// <summary>
        /// After the trace log, a null DialogClosedAction means the command does nothing further.
        /// </summary>
        public ElravoMvxCommand AfterClosedActionCommand => afterClosedActionCommand
            ?? (afterClosedActionCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                DialogClosedAction?.Invoke();
            }));

        public bool ShouldShowOpenButton { get; set; }
        public string OpenButtonTitle { get; set; }
        public Action OpenCommandAction { get; set; }
    }
}
