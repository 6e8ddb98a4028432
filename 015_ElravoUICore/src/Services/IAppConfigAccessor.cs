using MvvmCross.Platform;

using Elravo.UI.Core.ValueObjects;
using Elravo.Functions.Preferences;
using Elravo.Functions.CustomSettings;

namespace Elravo.UI.Core.Services {
}
