// Query2 (written from its callers): reads whether a network device locks functions per user.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB
{
    public class SecureFucntionLockInformation
    {
        public SecureFucntionLockInformation(bool isEnabled, List<string> lockedFunctions)
        {
            IsEnabled = isEnabled;
            // A null list becomes empty, so LockedFunctions is never null. The XML writer
            // enumerates it without a check.
            LockedFunctions = lockedFunctions ?? new List<string>();
        }

        public bool IsEnabled { get; }
        public List<string> LockedFunctions { get; }
    }

    public class SecureFucntionLockMibCommand
    {
        public async Task<SecureFucntionLockInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // Both the lock state and the function list are read in one MibQuery evaluation.
            var state = new OID_BrSecureFunctionLock();
            var functions = new OID_BrSecureFunctionLockFunctions();
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { state, functions }, token).ConfigureAwait(false);
            // The function list arrives as one comma-separated string. Each entry is trimmed and
            // blank entries are dropped, so "Copy, Scan,, " gives ["Copy", "Scan"], and a missing
            // value gives an empty list.
            var locked = (functions.GetValue() ?? string.Empty).Split(',').Select(f => f.Trim()).Where(f => f.Length > 0).ToList();
            // Only a state value of exactly 1 counts as enabled. A missing value or any other
            // number reads as off.
            return new SecureFucntionLockInformation(state.GetValue() == 1, locked);
        }
    }
}
