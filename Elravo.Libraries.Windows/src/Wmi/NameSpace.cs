using System.Management;
using Elravo.Libraries.Common.Windows.Wmi;

namespace Elravo.Libraries.Windows.Wmi
{
    /// <summary>
    /// Contains information about the root\\Cimv2 name space.
    /// </summary>
    public class NameSpace
    {
       #region enums
        /// <summary>
        /// This enum is declared separately from NameSpaces.Win32NameSpaces, so the two types
        /// cannot be swapped even though their members match.
        /// </summary>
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

       #region constructor

       /// <summary>
       /// Creates the name space information.
       /// </summary>
       /// <param name="i_description"></param>
       /// <param name="i_completeName"></param>
       /// <param name="i_capabilities"></param>
       /// <param name="i_relativeName"></param>
       /// <param name="i_localName"></param>
       public NameSpace(string i_description , string i_completeName , ManagementNameSpaceCapabilities i_capabilities , string i_relativeName , string i_localName)
       {
           // All five values are stored as given, with no null or format check, so the caller must
           // supply consistent names.
           Description = i_description;
           CompleteName = i_completeName;
           Capabilities = i_capabilities;
           RelativeName = i_relativeName;
           LocalName = i_localName;
       }

       #endregion constructor

       #region getter / setter

       /// <summary>
       /// Filled from the WMI __namespace Description property, which may be null.
       /// </summary>
       public string Description { get; set; }

       /// <summary>
       /// The complete name of the name space, i.e. "root\\Cimv2", "root\\WMI", etc.
       /// used to connect to the name space.
       /// </summary>
       /// <returns>The complete name of the name space i.e. "root\\Cimv2"</returns>
       public string CompleteName { get; set; }

       /// <summary>
       /// Descibes the capabilities of this name space (bit-wise flags).
       /// </summary>
       public ManagementNameSpaceCapabilities Capabilities { get; set; }

       /// <summary>
       /// Represents the relative part of the name space name, for example "Cimv2" - "root\" is only
       /// applied to local name spaces.
       /// </summary>
       public string RelativeName { get; set; }

       /// <summary>
       /// Contains only the local part of the name space, i.e. root\\Cimv2 would point to Cimv2.
       /// </summary>
       public string LocalName { get; set; }

       #endregion getter / setter

    }
}
