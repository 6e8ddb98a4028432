/*
 * One page of OneDrive search results. The JsonProperty attributes map the OData annotations onto
 * an approximate total match count and the URL of the next page.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WebStorageService.OneDrive
{
    public class SearchResponseInfo
    {
        public List<ItemInfoResponse> value { get; set; }
        [JsonProperty("@search.approximateCount")]
        public int SearchApproximateCount { get; set; }
        [JsonProperty("@odata.nextLink")]
        public string ODataNextLink { get; set; }
    }
}
