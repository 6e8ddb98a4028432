/*
 * OneDrive sharing-link response; the nested Link object holds the link type and the URL to open
 * in a browser.
 */
using System;

namespace WebStorageService.OneDrive
{
    public class LinkResponseInfo
    {
        public InnerLinkInfo Link { get; set; }

        public class InnerLinkInfo
        {
            public string Type { get; set; }
            public string WebUrl { get; set; }
        }
    }
}
