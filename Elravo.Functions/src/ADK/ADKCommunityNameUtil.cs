/*
 * Passes community name settings to an IADKCommunityName service resolved from RDI, and holds get
 * and set names that change only to values of 1 to 32 printable ASCII characters. Inject returns
 * false without acting when no implementation is registered. The other types keep their
 * constructor arguments or hand them to a base class.
 */
using System;
using System.Linq;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.Functions.ADK
{
    public static class ADKCommunityNameUtil
    {
        public static bool Inject(CommunityNameInfo communityNameInfo)
        {
            // Checking first avoids resolving an unregistered service; false tells callers that
            // nothing received the names.
            if (RDI.IsRegistered<IADKCommunityName>())
            {
                RDI.Resolve<IADKCommunityName>().InjectCommunityNameContainer(communityNameInfo);
                return true;
            }
            return false;
        }
    }

    public class BocSupportResult
    {
        public BocResult BocResult;
        public BocCapability BocCapability;

        public BocSupportResult(BocResult bocResult, BocCapability caps)
        {
            BocResult = bocResult;
            BocCapability = caps;
        }
    }
    public class CommunityNameInfo
    {
        public string Get { get; private set; }
        public string Set { get; private set; }

        public void UpdateCommunityName(string get, string set)
        {
            // Each name is checked on its own, so a rejected one keeps its earlier value (null at
            // first) while the other may still change.
            if (ISAvailableCommunityName(get))
            {
                Get = get;
            }
            if (ISAvailableCommunityName(set))
            {
                Set = set;
            }
        }

        private bool ISAvailableCommunityName(string communityName)
        {
            try
            {
                // A tab (code 9) or any non-ASCII character rejects the name.
                if (communityName.ToCharArray().Where(c => (c < 32 || c > 126)).Count() > 0)  //32～126以外の文字を検索
                    return false;
                // An empty name or one of 33 characters fails here.
                if (communityName.Length < 1 || communityName.Length > 32)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // A null name throws at ToCharArray and ends here: logged, then rejected.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.TECHNICAL_ERROR, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(ex)).Wait();
            }
            return false;
        }
    }
    /// <summary>
    /// ADK用プレビュー情報
    /// </summary>
    public class ADKESPrintPreviewProgress : ADKPrintPreviewProgress
    {
        public ADKESPrintPreviewProgress(int PageIndex, int PageTotalNum, ElravoPrintPreviewImage ElravoPrintPreviewImage)
            : base(PageIndex, PageTotalNum, ElravoPrintPreviewImage)
        {
        }
    }
}
