// Query2 (written from its callers): a PJL exchange that did not end in an answer.
using System;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
    public class PJLCommandException : Exception
    {
        public PJLCommandException(BrCommunicationResult result) : base($"PJL communication failed: {result}")
        {
            Result = result;
        }

        public BrCommunicationResult Result { get; }
    }

    public static class PJLAnswer
    {
        /// <summary>
        /// The answer's text, or PJLCommandException when the exchange failed.
        /// </summary>
        public static string Text(BrCommunicationReceiveResult result)
        {
            if (result.Result != BrCommunicationResult.NoError) throw new PJLCommandException(result.Result);
            return result.ReceivedData ?? string.Empty;
        }

        /// <summary>
        /// The value of a "KEY=value" line of the answer (quotes removed); null when absent.
        /// </summary>
        public static string Value(string answer, string key)
        {
            foreach (var line in answer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var trimmed = line.Trim();
                if (trimmed.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase)) return trimmed.Substring(key.Length + 1).Trim('"');
            }
            return null;
        }
    }
}
