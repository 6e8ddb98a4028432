// Stand-in for System.Configuration.Install.Installer: holds the installers a service assembly declares; installing is left to the installer program.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace System.Configuration.Install
{
    public class Installer : Component
    {
        public Collection<Installer> Installers { get; } = new Collection<Installer>();
    }
}
