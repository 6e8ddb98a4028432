namespace Elravo.Common.Descriptor.Element
{
    public enum ESPjFeedMode
    {
        /// <summary>
        /// The values 0 to 3 follow declaration order, and FREE is the default.
        /// </summary>
        PJ_FEED_MODE_FREE,			//Automatically Released Paper Issuing
        PJ_FEED_MODE_FIXEDPAGE,		//Constant Page Length (Shortest roll paper length)
        PJ_FEED_MODE_ENDOFPAGE,		//The Paper is Discharged after the End of Print
        PJ_FEED_MODE_ENDOFPAGERETRACT	//The Paper is Retracted after the End of Print
    }
}
