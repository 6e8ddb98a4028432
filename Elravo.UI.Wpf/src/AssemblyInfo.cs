using System.Runtime.CompilerServices;
using System.Windows;

[assembly: InternalsVisibleTo("Elravo.UI.Shared.Test", AllInternalsVisible = true)]
