// Query2 (written from its callers): what a created query service answers, with the data RestoreService rebuilds it from.
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    public class QueryCapabilities
    {
        public QueryCapabilities(List<QueryParam> supportParams)
        {
            SupportParams = supportParams ?? new List<QueryParam>();
        }

        public List<QueryParam> SupportParams { get; }

        public QuerySerializableObject SerializedData { get; set; }
    }
}
