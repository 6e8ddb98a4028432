/*
 * Combines the MvvmCross IMvxCommand and ICommand contracts and adds a read-only Executable flag.
 */
using System.Windows.Input;

namespace Elravo.UI.Core.ViewModels
{
    using MvvmCross.Core.ViewModels;

    public interface IElravoMvxCommand : IMvxCommand, ICommand
    {
        bool Executable { get; }
    }
}
