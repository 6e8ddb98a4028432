namespace Elravo.Functions.WF.Metadata.Merger
{

    /// <summary>
    /// Interface of object that merge meta data
    /// <para>
    /// Condition of object by providing these interface
    ///</para>
    /// <para>
    /// 1.Add or update delta with object added by base1, return base2 added delta(It does not matter the base1 if change or not).
    ///   (be OK addition "get key before base1 included by base2 and no included in delta" and no change "specifying delta of key included in base1")
    /// 2.be able to add or updates a key that not included in delta within value specified by base1 return base2.
    /// 3.Return String empty when base1 and delta are empty or null
    /// </para>
    /// </summary>
    public interface IMetadataMerger
    {

        /// <summary>
        /// <para>
        /// Merge metadata.
        /// </para>
        /// <para>base   : Pull and add any key..</para>
        /// <para>delta  : Pull and add the new or update key </para>
        /// </summary>
        /// <param name="baseMetadata"></param>
        /// <param name="deltaMetadata"></param>
        /// <returns></returns>
        string MergeMetadata(string baseMetadata, string deltaMetadata);
    }
}
