using System.Collections.Generic;
using System.Linq;


namespace Norvirex.AppDevKit.UpdateCheck.Models.Applications
{
    /// <summary>
    /// Describes one installed application and the versions of it that are checked for updates.
    /// </summary>
    public class ApplicationsInformation
    {
        #region Properties

        /// <summary>
        /// The name of the application.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// ID of application.
        /// </summary>
        public string ID {get;}

        /// <summary>
        /// The language of the application.
        /// </summary>
        public string Language { get; }

        /// <summary>
        /// The versions of current installed application.
        /// </summary>
        public List<ApplicationVersion> ApplicationVersions { get; }

        #endregion

        #region Init

        public ApplicationsInformation(string name, string id, string language, IEnumerable<ApplicationVersion> applicationVersions)
        {
            this.Name = name;
            this.ID = id;
            this.Language = language;
            // The versions are copied into a new list; a null sequence throws.
            this.ApplicationVersions = applicationVersions.ToList();
        }

        #endregion
    }
}
