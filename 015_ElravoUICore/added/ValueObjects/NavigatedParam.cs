// Written from its callers (TopViewModel's create and edit commands): the files handed to the home screen for printing.
using System.Collections.Generic;

namespace Elravo.UI.Core.ValueObjects
{
    public partial class NavigatedParam
    {
        public List<string> InputFileUrisOfPrint { get; set; } = new List<string>();
    }
}
