using System;

namespace BfLogger
{
    /// <summary>
    /// Fixed values of the operation log. The log server is a setting of the machine: the environment
    /// variable ELRAVO_JALVEVIK_SERVER_URL; without it the address is empty and BfPlatformLibrary keeps
    /// the entries without uploading them.
    /// </summary>
    public static class BfConstParam
    {
        private static readonly string ServerUrl = Environment.GetEnvironmentVariable("ELRAVO_JALVEVIK_SERVER_URL") ?? string.Empty;
        public static readonly string JALVEVIK_SERVER_BASE_URL_FOR_RELEASE = ServerUrl;
        public static readonly string JALVEVIK_SERVER_BASE_URL_FOR_QA = ServerUrl;
        public static readonly string JALVEVIK_SERVER_BASE_URL_FOR_DEVELOPMENT = ServerUrl;
        public const string JALVEVIK_LOG_VERSION_100 = "1.0.0";
    }
}
