/*
 * Declares a custom-color dialog that reports its outcome to a listener: either the chosen
 * DropOutCustomColor or a cancel.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services
{
    public interface IDropOutCustomColorDialogService
    {
        /// <summary>
        /// Takes the color to start from and the listener that receives ColorSelected or Canceled.
        /// </summary>
        void ShowDialog(DropOutCustomColor color, IDropOutCustomColorDialogServiceListener listener);
        void Dismiss();
    }

    public interface IDropOutCustomColorDialogServiceListener
    {
        void ColorSelected(DropOutCustomColor customColor);
        void Canceled();
    }
}
