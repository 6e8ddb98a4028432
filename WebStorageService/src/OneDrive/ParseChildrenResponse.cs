/*
 * One page of a folder's children listing; NextLink, bound from @odata.nextLink, holds the URL of
 * the following page.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WebStorageService.OneDrive
{
    public class ParseChildrenResponse
    {
        public List<ItemInfoResponse> value { get; set; }
        [JsonProperty("@odata.nextLink")]
        public string NextLink { get; set; }
    }
}
