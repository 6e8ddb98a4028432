/*
 * Merges metadata by ignoring the base and returning the delta unchanged.
 */
namespace Elravo.Functions.WF.Metadata.Merger
{
	public class DefaultMerger : IMetadataMerger
    {
        public string MergeMetadata(string baseMetadata, string deltaMetadata)
        {
			return deltaMetadata;
        }
    }
}
