/*
 * Edits a firmware auto-update setup in place: the update method, the days of the week and a
 * from/to time window. The constructor keeps a copy of the starting values, and comparing against
 * it tells whether anything changed. Every edit calls OnChanged, which refreshes the two error
 * flags and the OK command's enabled state. OK saves only when something changed, uploads a log in
 * the background, and then dismisses. Closing with unsaved changes brings up a Yes/No prompt
 * instead, and the prompt's Yes path is the only other way that sets canClose.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using System.Globalization;
using Elravo.Common.Device;
using Elravo.Common.Log;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
    public class FirmwareUpdateSetupDialogViewModel : MvxViewModel, IMessageDialogListener
    {
        private readonly IMessageDialogService _messageDialogService = Mvx.Resolve<IMessageDialogService>();
        private readonly IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();
        private readonly List<MessageDialogButton> _buttons;
        private IFirmwareUpdateSetupService _service;

        public FirmwareUpdateSetup Setup { get; set; }
        /// <summary>
        /// This copy is compared with Setup through Equals, both to skip saving when nothing
        /// changed and to decide whether closing needs a prompt.
        /// </summary>
        private FirmwareUpdateSetup _orgSetup;

        /// <summary>
        /// AutoUpdate, AutoCheck and Off act as a radio group over Setup.Method. Their setters
        /// ignore false, so unchecking one never changes the method, and setting one to true raises
        /// change notifications for the other two.
        /// </summary>
        public bool AutoUpdate
        {
            get
            {
                return Setup.Method == Method.App;
            }
            set
            {
                if (value)
                {
                    Setup.Method = Method.App;
                    RaisePropertyChanged(() => AutoCheck);
                    RaisePropertyChanged(() => Off);
                    OnChanged();
                }
            }
        }
        public bool CanAutoCheck
        {
            get
            {
                return Setup.Capability.AutoCheck;
            }
        }

        public bool AutoCheck
        {
            get
            {
                return Setup.Method == Method.BeforeUpdate;
            }
            set
            {
                if (value)
                {
                    Setup.Method = Method.BeforeUpdate;
                    RaisePropertyChanged(() => AutoUpdate);
                    RaisePropertyChanged(() => Off);
                    OnChanged();
                }
            }
        }

        public bool Off
        {
            get
            {
                return Setup.Method == Method.Off;
            }
            set
            {
                if (value)
                {
                    Setup.Method = Method.Off;
                    RaisePropertyChanged(() => AutoUpdate);
                    RaisePropertyChanged(() => AutoCheck);
                    OnChanged();
                }
            }
        }

        public FirmwareUpdateSetupDialogViewModel(IFirmwareUpdateSetupService service, FirmwareUpdateSetup setup)
        {
            // The copy is taken first because Setup is the caller's own object, and every setter
            // below writes straight into it.
            _orgSetup = new FirmwareUpdateSetup(setup);
            Setup = setup;
            _service = service;
            _buttons = new List<MessageDialogButton>()
            {
                new MessageDialogButton()
                {
                    Title = _displayStringService.GetString("APP_OK_FUNCTION")
                }
            };
        }

        public string[] DayNames
        {
            get
            {
                // The names follow the current culture, with Sunday first as .NET orders DayNames.
                return CultureInfo.CurrentCulture.DateTimeFormat.DayNames;
            }
        }

        /// <summary>
        /// Each day setter writes into Setup.DaysOfWeek and calls OnChanged, but does not raise its
        /// own property change.
        /// </summary>
        public bool Sunday
        {
            get
            {
                return Setup.DaysOfWeek.Sunday;
            }
            set
            {
                Setup.DaysOfWeek.Sunday = value;
                OnChanged();
            }
        }

        public bool Monday
        {
            get
            {
                return Setup.DaysOfWeek.Monday;
            }
            set
            {
                Setup.DaysOfWeek.Monday = value;
                OnChanged();
            }
        }

        public bool Tuesday
        {
            get
            {
                return Setup.DaysOfWeek.Tuesday;
            }
            set
            {
                Setup.DaysOfWeek.Tuesday = value;
                OnChanged();
            }
        }

        public bool Wednesday
        {
            get
            {
                return Setup.DaysOfWeek.Wednesday;
            }
            set
            {
                Setup.DaysOfWeek.Wednesday = value;
                OnChanged();
            }
        }

        public bool Thursday
        {
            get
            {
                return Setup.DaysOfWeek.Thursday;
            }
            set
            {
                Setup.DaysOfWeek.Thursday = value;
                OnChanged();
            }
        }

        public bool Friday
        {
            get
            {
                return Setup.DaysOfWeek.Friday;
            }
            set
            {
                Setup.DaysOfWeek.Friday = value;
                OnChanged();
            }
        }

        public bool Saturday
        {
            get
            {
                return Setup.DaysOfWeek.Saturday;
            }
            set
            {
                Setup.DaysOfWeek.Saturday = value;
                OnChanged();
            }
        }

        public Time TimeFrom
        {
            get
            {
                return Setup.TimeFrom;
            }
            set
            {
                Setup.TimeFrom = value;
                OnChanged();
            }
        }

        public Time TimeTo
        {
            get
            {
                return Setup.TimeTo;
            }
            set
            {
                Setup.TimeTo = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Re-validating here means any edit to the method, a day or a time can enable or disable
        /// OK at once.
        /// </summary>
        private void OnChanged()
        {
            RaisePropertyChanged(() => HasDaysOfWeekError);
            RaisePropertyChanged(() => HasTimeFromToError);

            OkCommand.RaiseCanExecuteChanged();
        }

        public bool HasDaysOfWeekError
        {
            get
            {
                // The checks apply only to Method.App; with any other method both flags are false
                // and OK stays enabled.
                if (Setup.Method != Method.App)
                {
                    return false;
                }

                // The error is raised when the byte form of DaysOfWeek is zero.
                return (byte)Setup.DaysOfWeek == 0;
            }
        }

        public bool HasTimeFromToError
        {
            get
            {
                if (Setup.Method != Method.App)
                {
                    return false;
                }

                // Only hours are compared, minutes are ignored. For example, 08:00 to 08:30 gives
                // 8 >= 8, an error; 22:00 to 06:00 is an error; 06:00 to 22:00 passes.
                return (Setup.TimeFrom.Hour >= Setup.TimeTo.Hour);
            }
        }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return okCommand ?? (okCommand = new ElravoMvxCommand(() =>
                {
                    // Because of short-circuiting, Update is never called when nothing changed. If
                    // Update returns false, nothing else happens and the dialog stays open.
                    if (Setup.Equals(_orgSetup) || _service.Update(Setup))
                    {
                        if (!Setup.Equals(_orgSetup))
                        {
                            // The log upload runs only after a real change and on the thread pool,
                            // so OK is not held up; an exception is written to the error log and
                            // not rethrown.
                            Task.Run(() =>
                            {
                                try
                                {
                                    _service.UploadFWAutoUpdateSettingLogIfNeeded(Setup);
                                }
                                catch (Exception ex)
                                {
                                    LogOutput.LogWriteAsync(LogOutput.Event.Error, "Failed to upload log", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(ex));
                                }
                            });
                        }
                        // canClose is set before Dismiss, so any later onClosing call returns
                        // false without prompting.
                        canClose = true;
                        _service.Dismiss();
                    }
                }, () =>
                {
                    return !HasDaysOfWeekError && !HasTimeFromToError;
                }));
            }
        }

        private bool canClose = false;
        /// <summary>
        /// Returns false with no prompt when canClose is already set or nothing changed. Otherwise
        /// it schedules the confirmation prompt and returns true.
        /// </summary>
        public bool onClosing()
        {
            if (canClose || Setup.Equals(_orgSetup))
            {
                return false;
            }

            // The prompt is queued through Task.Run and then shown synchronously on the main
            // thread, so this method returns true before the prompt appears.
            Task.Run(() =>
            {
                Mvx.Resolve<IMainThreadService>().InvokeOnMainThreadSynchronously(() =>
                {
                    _messageDialogService.Show(this, MessageDialogType.YesNo,
                        title: _displayStringService.GetString("APP_AUTOFIRMUPDATE_TITLE"),
                        message: _displayStringService.GetString("BTNREG_NOTSETTING_ERROR_MESSAGE"),
                        buttons: new List<MessageDialogButton>()
                        {
                            new MessageDialogButton()
                            {
                                // Yes dismisses without calling Update, and sets canClose so the
                                // resulting close is not prompted again.
                                Title = _displayStringService.GetString("APP_YES_FUNCTION"),
                                PressedAction = () => {canClose = true; _service.Dismiss();}
                            },
                            new MessageDialogButton()
                            {
                                Title = _displayStringService.GetString("APP_NO_FUNCTION")
                            },
                        });
                });
            });

            return true;
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Only the Yes button carries an action; No simply falls through to dismissing the
            // message dialog.
            button.PressedAction?.Invoke();
            dialogService.Dismiss();
        }
    }
}
