/*
 * Holds the outcome of a secure function lock query: error info plus lock data that XmlSerializer
 * can read from a SecureFunctionLock element. ToString renders that data as tab-indented lines.
 */
using System.Xml.Serialization;

using Elravo.Common.Error;

namespace Elravo.Functions.Device
{
    public class GetSecureFunctionLockInfoResult
    {
        public ElravoErrorInfo ErrorInfo { get; private set; }
        public SecureFunctionLockClass SecureFunctionLockInfo { get; private set; }


        public GetSecureFunctionLockInfoResult(ElravoErrorInfo errorInfo, SecureFunctionLockClass secureFunctionLockInfo)
        {
            ErrorInfo = errorInfo;
            SecureFunctionLockInfo = secureFunctionLockInfo;
        }
    }

    [XmlRoot("SecureFunctionLock")]
    public class SecureFunctionLockClass
    {
        [XmlElement("State")]
        public string State { get; set; }
        [XmlElement("LockedFunctions")]
        public FunctionClass LockFunctions { get; set; }
        public override string ToString()
        {
            System.Text.StringBuilder secureFunctionLockInfo =new System.Text.StringBuilder();

            secureFunctionLockInfo.AppendLine("\tSecureFunctionLock");
            secureFunctionLockInfo.AppendLine("\t\tState : "+State);
            // When no LockedFunctions element was deserialized, only the heading and State lines
            // are written.
            if (LockFunctions != null)
            {
                secureFunctionLockInfo.AppendLine("\t\tLockedFunctions :");
                foreach (string lockFunction in LockFunctions.Function)
                {
                    secureFunctionLockInfo.AppendLine("\t\t\t" + lockFunction);
                }
            }
            return secureFunctionLockInfo.ToString();
        }
    }

    public class FunctionClass
    {
        /// <summary>
        /// Without a wrapper element, each repeated Function child of LockedFunctions becomes one
        /// list entry, in document order.
        /// </summary>
        [XmlElement("Function")]
        public System.Collections.Generic.List<string> Function { get; set; }
    }
}
