/*
 * Backs a popup notification that offers an application update. The view binds to its text
 * properties and fixed icon, and invoking OpenCommand sends an ApplicationUpdate action through
 * the popup item action repeater that the base class holds. Each settable property raises
 * PropertyChanged only when the new value differs from the stored one. The command object is
 * created on first access and reused afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf;

public class ApplicationUpdateNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
{
    #region Constructor
    /// <summary>
    /// The URL is written to the field directly, so no PropertyChanged is raised while the object
    /// is being built.
    /// </summary>
    public ApplicationUpdateNotifyViewModel(IPopupItemActionRepeater repeater, string updateUrl) : base(repeater)
    {
        _updateUrl = updateUrl;
    }
    #endregion

    #region Members
    /// <summary>
    /// Pack URI into the resource assembly named in its path; Icon returns it unchanged, so it
    /// needs no change notification.
    /// </summary>
    private const string InformationIcon = "pack://application:,,,/Elravo.UI.Wpf.Resources;component/Resources/Image/17_Notification/png/Notification_information.png";

    #region The used properties of ItemView

    private string _appName;
    private string _buttonName;
    private string _message;
    private string _subMessage;
    private string _updateUrl;
    #endregion
    #region Commands
    private UpdaterExecuteCommand _openCommand;
    #endregion
    #endregion

    #region Properties
    public string AppName
    {
        get
        {
            return _appName;
        }
        set
        {
            // Ordinal string comparison: assigning the same text, or null over null, returns early
            // and raises nothing; the other setters below follow the same pattern.
            if (_appName == value)
            {
                return;
            }
            _appName = value;
            NotifyPropertyChanged(nameof(AppName));
        }
    }
    public string ButtonName
    {
        get
        {
            return _buttonName;
        }
        set
        {
            if (_buttonName == value)
            {
                return;
            }
            _buttonName = value;
            NotifyPropertyChanged(nameof(ButtonName));
        }
    }
    public string Icon => InformationIcon;
    public string Message
    {
        get
        {
            return _message;
        }
        set
        {
            if (_message == value)
            {
                return;
            }
            _message = value;
            NotifyPropertyChanged(nameof(Message));
        }
    }
    public string SubMessage
    {
        get
        {
            return _subMessage;
        }
        set
        {
            if (_subMessage == value)
            {
                return;
            }
            _subMessage = value;
            NotifyPropertyChanged(nameof(SubMessage));
        }
    }
    public string UpdateUrl
    {
        get
        {
            return _updateUrl;
        }
        set
        {
            if (_updateUrl == value)
            {
                return;
            }
            _updateUrl = value;
            NotifyPropertyChanged(nameof(UpdateUrl));
        }
    }
    #endregion

    #region Commands
    public ICommand OpenCommand
    {
        get
        {
            // Built lazily with the repeater the base class holds at first access; every later
            // read returns the same instance.
            _openCommand = _openCommand ?? new UpdaterExecuteCommand(_actionRepeater);
            return _openCommand;
        }
    }
    #endregion

    #region Commands class
    public class UpdaterExecuteCommand : ICommand
    {
        #region Members
        IPopupItemActionRepeater _repeater = null;
        #endregion

        #region Constructor
        public UpdaterExecuteCommand(IPopupItemActionRepeater repeater)
        {
            _repeater = repeater;
        }
        #endregion

        #region Event of ICommand
        public event EventHandler CanExecuteChanged
        {
            // Empty accessors ignore subscriptions; CanExecute is always true, so there is never a
            // state change to announce.
            add { }
            remove { }
        }
        #endregion

        #region Methods of ICommand
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            // With no repeater the call does nothing; otherwise the action carries whatever the
            // view bound as the command parameter.
            _repeater?.RelayPopupItemAction(new PopupItemAction()
            {
                ActionType = PopupItemAction.ItemAction.ApplicationUpdate,
                Parameter = parameter,
            });
        }
        #endregion
    }
    #endregion
}
