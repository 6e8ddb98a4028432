using MvvmCross.Platform;

using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services {
}
