/*
 * Converts a scanner device's description into a flat set of Foundation values and back, so that a
 * device's push-scan entry can be stored as an NSDictionary. One constructor builds the values
 * from a DeviceInfoCapability. The other reads them back from a dictionary that GetNSDictionary
 * produced, using the same seven key strings. The static helpers supply the protocol number,
 * device name and display name that the first constructor needs.
 */
using System;
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Mac.Utils;
using Elravo.Common.Descriptor.Element;


namespace Elravo.UI.Mac.Services.PushScan
{
	public class PushScanInfo
	{
		public NSString Key { get; private set; }

		public NSNumber bPass { get; private set; }

		public NSNumber nProtocol { get; private set; }

		public NSString sDev { get; private set; }

		public NSString sDisp { get; private set; }

		public NSString sIP { get; private set; }

		public NSString sNode { get; private set; }

		public NSString sSerialNo { get; private set; }

        public PushScanInfo(DeviceInfoCapability deviceInfo, string displayName = null)
		{
            Key = deviceInfo.UniqueId.ToNSString();
			// A device built from capability data always starts with bPass false; only the
			// dictionary constructor can restore a stored value.
			bPass = new NSNumber(false);
			// GetProtocol returns 1 for DNSSD with a node name, 2 for DNSSD without one, and 0 for
			// USB or any other interface.
			nProtocol = (NSNumber)GetProtocol(deviceInfo);
			// The ?? fallbacks keep these text properties from being null when a source value is
			// missing.
			sDev = GetDeviceName(deviceInfo) ?? NSString.Empty;
			sDisp = GetDisplayName(displayName);
			sIP = deviceInfo.ConnectionInfo.IpAddress.ToNSString() ?? NSString.Empty;
			sNode = deviceInfo.ConnectionInfo.NodeName.ToNSString() ?? NSString.Empty;
			sSerialNo = deviceInfo.SerialNumber.ToNSString() ?? NSString.Empty;
		}

        public PushScanInfo(NSString uniqueID, NSDictionary nsDic)
		{
			Key = uniqueID;
			// Each lookup goes through GetValue and an as-cast, so a missing key or a value of
			// another type leaves that property null.
			bPass = GetValue(nsDic, "bPass".ToNSString()) as NSNumber;
            nProtocol = GetValue(nsDic, "nProtocol".ToNSString()) as NSNumber;
            sDev = GetValue(nsDic, "sDev".ToNSString()) as NSString;
            sDisp = GetValue(nsDic, "sDisp".ToNSString()) as NSString;
            sIP = GetValue(nsDic, "sIP".ToNSString()) as NSString;
            sNode = GetValue(nsDic, "sNode".ToNSString()) as NSString;
            sSerialNo = GetValue(nsDic, "sSerialNo".ToNSString()) as NSString;
		}

		public NSDictionary GetNSDictionary()
		{
            NSMutableDictionary nsDic = new NSMutableDictionary();
            // These key strings must stay identical to those read in the dictionary constructor,
            // or a round trip loses values.
            nsDic.Add("bPass".ToNSString(), bPass);
            nsDic.Add("nProtocol".ToNSString(), nProtocol);
            nsDic.Add("sDev".ToNSString(), sDev);
            nsDic.Add("sDisp".ToNSString(), sDisp);
            nsDic.Add("sIP".ToNSString(), sIP);
            nsDic.Add("sNode".ToNSString(), sNode);
            nsDic.Add("sSerialNo".ToNSString(), sSerialNo);
			return nsDic;
		}

        public static int GetProtocol(DeviceInfoCapability deviceInfo)
        {
			int iProtocol = 0;
			switch (deviceInfo.ConnectionInfo.Interface)
			{
				case ConnectionType.DNSSD:
					if (string.IsNullOrEmpty(deviceInfo.ConnectionInfo.NodeName))
					{
                        iProtocol = 2;
					}
					else
					{
                        iProtocol = 1;
					}
					break;
				case ConnectionType.USB:
                    iProtocol = 0;
					break;
			}
            return iProtocol;
        }

		public static NSString GetDeviceName(DeviceInfoCapability deviceInfo)
		{
            // Removes every occurrence of the vendor name followed by a space; for example, model
            // "Acme X100" with vendor "Acme" gives "X100".
            return deviceInfo.ModelName.Replace(deviceInfo.VendorName + " ", string.Empty).ToNSString();
		}

		public static NSString GetDisplayName(string displayName = null)
		{
			string name = displayName;
            // A null or empty name falls back to PushScanSetupService.DefaultDisplayPCName, so the
            // display name is never empty unless that default is.
            if (string.IsNullOrEmpty(name))
			{
				name = PushScanSetupService.DefaultDisplayPCName;
			}
            return name.ToNSString();
		}

        public static NSObject GetValue(NSDictionary nsDic, NSString key)
	    {
            // TryGetValue leaves result null when the key is absent, so callers get null instead
            // of an exception.
            NSObject result;
            nsDic.TryGetValue(key, out result);
            return result;
        }
    }
}
