using System;
using System.Collections;
using System.Management;
using Elravo.Libraries.Common.Windows.Wmi;

namespace Elravo.Libraries.Windows.Wmi
{
    /// <summary>
    /// Contains information about all namespaces.
    /// </summary>
    public class NameSpaces
    {
        #region enums
        public enum Win32NameSpaces
        {
            /// <summary>
            /// Contains objects that comply with the Common Information Model (an industry standard).
            /// </summary>
            Cimv2,

            /// <summary>
            /// Contains objects that adhere to the WMI plug and play drivers standards (this namespace is hidden!).
            /// </summary>
            WMI
        }
        #endregion

        #region method
        /// <summary>
        /// Geather all available cime objects
        /// </summary>
        private void GetRemNameSpacesRecursivly()
        {
            // identify root of the namespace tree
            ManagementPath managementPath = new ManagementPath("root");

            // clear objects
            _nameSpaces.Clear();

            // parse name spaces
            ParseNameSpaceChildren(managementPath);
        }

        /// <summary>
        /// Recrusivly parse all avialable WMI name spaces
        /// </summary>
        /// <param name="i_managementPath"></param>
        private void ParseNameSpaceChildren(ManagementPath i_managementPath)
        {
            // Initialize a ManagementObjectSearcher % assigned to the root directory
            ManagementObjectSearcher mos = new ManagementObjectSearcher();

            // Every recursion level builds its own searcher bound to this path, so nested
            // namespaces are queried one scope at a time.
            mos.Scope.Path = i_managementPath;
            // These context values ask WMI for the 64-bit provider view and make that view
            // required, so a 32-bit process still reaches 64-bit namespaces.
            mos.Scope.Options.Context.Add("__ProviderArchitecture" , 64);
            mos.Scope.Options.Context.Add("__RequiredArchitecture" , true);
            mos.Scope.Options.EnablePrivileges = true;

            try
            {
                // Connect throws for namespaces that cannot be opened, and the catches below
                // swallow it, so that branch is skipped silently.
                mos.Scope.Connect();
                mos.Query = new ObjectQuery("select * from __namespace");

                // Execute the query, and enumerate.
                foreach ( ManagementObject managementObject in mos.Get() )
                {
                    // are we already on 64-bit?
                    if ( !Environment.Is64BitProcess && (! ((uint) managementObject.GetPropertyValue("Capabilities") != 0xFFFF)))
                    {
                        // This branch runs only in a 32-bit process whose Capabilities value
                        // equals 0xFFFF, and such a namespace is logged but left out of the list.
                        Debugin.LogWarning("Ignore incompatible 64-bit namespace {0}\\{1}" , managementObject.Path.Path , managementObject.GetPropertyValue("Name"));
                    }
                    else
                    {
                        // CompleteName is the parent scope's namespace path with "\Name" appended, and LocalName
                        // is the namespace's own name.
                        _nameSpaces.Add(new NameSpace((string) managementObject.GetPropertyValue("Description") , managementObject.Scope.Path.NamespacePath + @"\" + managementObject.GetPropertyValue("Name") , (ManagementNameSpaceCapabilities) ((uint) managementObject.GetPropertyValue("Capabilities")) , (string) managementObject.GetPropertyValue("Name") , (string) managementObject.GetPropertyValue("Name")));
                    }

                    // this gets the current name space scope
                    ManagementScope msc = managementObject.Scope;

                    // calculate path for child namespace
                    string space = msc.Path.NamespacePath  + @"\" + (string) managementObject.GetPropertyValue("Name");

                    // parse children in a recrusive manor
                    if ( space != null )
                    {
                        // Every child is scanned before the loop moves on, so the list is filled
                        // depth-first.
                        ParseNameSpaceChildren(new ManagementPath(space));
                    }
                }

            }
            catch ( ManagementException )
            {
            }
            catch ( System.Runtime.InteropServices.COMException )
            {
                //  There are namespaces cannot be enumerated.
            }
            catch ( Exception )
            {
            }
        }
        #endregion
        #region  getter / cetter

        /// <summary>
        /// Gets a list of available name spaces (root, root\\Cimv2, root\\Microsoft and all sub-name-spaces).
        /// </summary>
        /// <returns>
        /// A list of available name spaces.
        /// </returns>
        public IList GetNamespaces()
        {
            // update name spaces
            GetRemNameSpacesRecursivly();

            // The same list instance is cleared and refilled on every call, so any reference a
            // caller kept from an earlier call changes too.
            return _nameSpaces;
        }
        #endregion

        #region fields

        /// <summary>
        /// Complete name of the name space, i.e. "root\\Cimv2", "root\\WMI", etc.
        /// </summary>
        private const string COMMON_NAMESPACE = @"root";

        /// <summary>
        /// Holds a list of name spaces found on this computer.
        /// </summary>
        private readonly IList _nameSpaces = new ArrayList();
        #endregion fields
    }
}
