// Written from its callers (TopViewModel's create, edit and item commands): the files handed to the home screen for
// printing, and the connection of the printer navigated to.
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
    public partial class NavigatedParam
    {
        public NavigatedParam(ConnectionType connectionType)
        {
            this.ConnectionType = connectionType;
        }

        /// <summary>
        /// How the printer navigated to is connected; none when no printer is chosen.
        /// </summary>
        public ConnectionType ConnectionType { get; set; } = ConnectionType.none;

        public List<string> InputFileUrisOfPrint { get; set; } = new List<string>();
    }
}
