using System.Collections.Generic;
using System.Linq;


namespace Norvirex.AppDevKit.UpdateCheck.Models.Applications
{
    /// <summary>
    /// Holds one application's identity and one update result per installed version.
    /// </summary>
    public class ApplicationsUpdateInformation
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
        /// The update check results for the application version.
        /// </summary>
        public List<KeyValuePair<ApplicationVersion, UpdateInformation>> UpdateCheckResults { get; }

        #endregion

        #region Init

        public ApplicationsUpdateInformation(ApplicationsInformation applicationInformation,
            IEnumerable<KeyValuePair<ApplicationVersion, UpdateInformation>> updateCheckResults)
        {
            this.Name = applicationInformation.Name;
            this.ID = applicationInformation.ID;
            this.Language = applicationInformation.Language;
            // Copied into a new list; passing null throws.
            this.UpdateCheckResults = updateCheckResults.ToList();
        }

        /// <summary>
        /// Starts each installed version with an empty UpdateInformation, in the same order as
        /// ApplicationVersions.
        /// </summary>
        public ApplicationsUpdateInformation(ApplicationsInformation applicationInformation)
            : this(applicationInformation, applicationInformation.ApplicationVersions.Select(a =>
                new KeyValuePair<ApplicationVersion, UpdateInformation>(a, new UpdateInformation())))
        {
        }

        #endregion
    }
}
