/*
 * Event data carrying whether authentication succeeded and whether the improvement program was
 * agreed.
 */
using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Class for message
    /// </summary>
	public class ApplicationAuthenticatedEventArgs : EventArgs
	{
        public bool Authenticated { get; set; }
        public bool ImprovementProgramAgreed { get; set; }
    }
}
