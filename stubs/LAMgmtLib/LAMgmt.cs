// Stands in for the vendor's licence-management library (LAMgmtLib): no licence server is reached; every request is refused.
using System;
using System.Threading.Tasks;

namespace LAMgmtLib
{
    public interface ILogger
    {
        void Write(string dbgMessage);
    }

    /// <summary>Where the device-provisioning service would be reached.</summary>
    public class Parameters
    {
        public string GlobalDeviceEndpoint { get; set; }
        public string Id { get; set; }
        public string IdScope { get; set; }
        public string PrimaryKey { get; set; }
    }

    /// <summary>The consent record that would be sent.</summary>
    public class ClientInfo
    {
        public string CLIENT_ID { get; set; }
        public string CLIENT_BRANCH_ID { get; set; }
        public string CONSENT_DOCUMENT_ID { get; set; }
        public bool CONSENT_RESULT_FLG { get; set; }
        public DateTime CONSENT_UTC_DATE { get; set; }
        public string PRODUCT_SERIES_NAME { get; set; }
        public string APPLICATION_ID { get; set; }
    }

    public class RegistrationResult
    {
        public string Status { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class LAMgmt
    {
        readonly ILogger logger;

        public LAMgmt(Parameters parameters, ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>The licence server is not reached: the record is refused.</summary>
        public Task<(bool result, RegistrationResult regResult)> SendAsync(ClientInfo clientInfo)
        {
            logger?.Write("licence server not available: refused");
            return Task.FromResult((false, new RegistrationResult { Status = "Refused", ErrorCode = -1, ErrorMessage = "licence server not available" }));
        }
    }

    /// <summary>The transfer-permit check: the server is not reached, so the answer grants nothing (an empty result).</summary>
    public class TransferPermitChecker
    {
        public TransferPermitChecker(ILogger logger) { }

        public bool UseTestServer { get; set; }

        public Task<Tuple<string, int>> GetAsync(string regionName, string url, string apiKey, int retryCount) =>
            Task.FromResult(Tuple.Create("{}", 0));
    }
}
