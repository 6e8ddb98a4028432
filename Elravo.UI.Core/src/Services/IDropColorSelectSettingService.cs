/*
 * Contract exposing one flag for whether the custom drop-color option is hidden.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IDropColorSelectSettingService
    {
        bool DropColorCustomHidden();
    }
}
