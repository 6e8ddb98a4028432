/*
 * Declares two flag-attributed enumerations, one for metadata types and one for metadata keys.
 */
using System;

namespace Elravo.Functions.WF {

    [Flags]
    public enum MetaType {
        PDF, CUSTOM
    }

   [Flags]
    public enum MetadataKey {
        CacheDirectory,
        PushScanInfo,
        FilePathList
    }
   
}
