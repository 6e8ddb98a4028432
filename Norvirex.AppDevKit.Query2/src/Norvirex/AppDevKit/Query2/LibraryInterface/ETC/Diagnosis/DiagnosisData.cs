// Query2 (written from its callers): the device's configuration report (PJL INFO CONFIG) as name/value pairs.
using System;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis
{
    public class DiagnosisData
    {
        public DiagnosisData(string rawText)
        {
            RawText = rawText ?? string.Empty;
            foreach (var line in RawText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = line.Split(new[] { '=' }, 2);
                if (pair.Length == 2) Items[pair[0].Trim()] = pair[1].Trim().Trim('"');
            }
        }

        public string RawText { get; }

        public Dictionary<string, string> Items { get; } = new Dictionary<string, string>();
    }
}
