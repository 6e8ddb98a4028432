namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// SectionID class. Define stable SectionIDs for help link
    /// </summary>
    public class SectionIDConst
    {
        /// <summary>
        /// SectionID const STEP 1
        /// </summary>
        public const string SECTION_HEADING_1 = "section-heading-1";

        /// <summary>
        /// SectionID const STEP 1-1
        /// </summary>
        public const string SECTION_1_1 = "section-1-1";

        /// <summary>
        /// SectionID const STEP 1-2
        /// </summary>
        public const string SECTION_1_2 = "section-1-2";

        /// <summary>
        /// SectionID const STEP 1-3
        /// </summary>
        public const string SECTION_1_3 = "section-1-3";

        /// <summary>
        /// SectionID const STEP 1-4
        /// </summary>
        public const string SECTION_1_4 = "section-1-4";

        /// <summary>
        /// SectionID const STEP 2
        /// </summary>
        public const string SECTION_HEADING_2 = "section-heading-2";

        /// <summary>
        /// SectionID const STEP 2-1
        /// </summary>
        public const string SECTION_2_1 = "section-2-1";

        /// <summary>
        /// SectionID const STEP 2-2
        /// </summary>
        public const string SECTION_2_2 = "section-2-2";

        /// <summary>
        /// SectionID const STEP 3
        /// </summary>
        public const string SECTION_HEADING_3 = "section-heading-3";

        /// <summary>
        /// SectionID const STEP 3-2
        /// </summary>
        public const string SECTION_3_2 = "section-3-2";

        /// <summary>
        /// SectionID const STEP 3-3
        /// </summary>
        public const string SECTION_3_3 = "section-3-3";

        /// <summary>
        /// SectionID const STEP 3-4
        /// </summary>
        public const string SECTION_3_4 = "section-3-4";

        /// <summary>
        /// SectionID const STEP 4
        /// </summary>
        public const string SECTION_HEADING_4 = "section-heading-4";

        /// <summary>
        /// SectionID const STEP 4-1
        /// </summary>
        public const string SECTION_4_1 = "section-4-1";
    }
}
