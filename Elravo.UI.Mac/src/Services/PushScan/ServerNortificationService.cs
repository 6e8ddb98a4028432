/*
 * Exchanges distributed notifications with other processes, such as a push-scan server app. One
 * shared instance from CreateInstance owns an NSDistributedNotificationCenter. Send posts an event
 * name for launch or server updates, together with a string naming this app and, when present, its
 * PushScan.plist. RegisterReceivingEvent listens for execute requests and hands the device id and
 * scan key type to a callback. Dispose removes that observer and releases the center.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Foundation;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class ServerNortificationService : IDisposable
    {
        public enum SendEventType
        {
            FinishLaunching,
            UpdateNET,
            UpdateUSB
        }

        private static ServerNortificationService service;
        private readonly NSDistributedNotificationCenter dnc;
        private readonly object lockObj = new();
        private NSObject receivingObserver;

        private ServerNortificationService()
        {
            dnc = new NSDistributedNotificationCenter();
        }

        /// <summary>
        /// Lazy singleton: the first call creates the instance and later calls return the same one.
        /// </summary>
        public static ServerNortificationService CreateInstance()
        {
            var dnc = service ?? new ServerNortificationService();
            service = dnc;
            return dnc;
        }

        /// <summary>
        /// Each of the three enum values maps to a notification name in sendEventKey; a value
        /// outside that map posts nothing.
        /// </summary>
        public void Send(SendEventType eventType)
        {
            var sendingObject = CreateSendingObject();
            if (sendEventKey.TryGetValue(eventType, out var sendEventKeyProp))
            {
                dnc.PostNotificationName(sendEventKeyProp.ToNSString(), sendingObject.ToNSString());
            }
        }

        public void RegisterReceivingEvent(Action<Tuple<string, ScanKeyType>> receivingEvent)
        {
            lock (lockObj)
            {
                // Only the first registration installs an observer; later calls are ignored, even
                // with a different callback, and the lock keeps two threads from both installing
                // one.
                if (receivingObserver == null)
                {
                    receivingObserver = dnc.AddObserver(ReceiveEventKey.ToNSString(),
                                                        notification =>
                                                        {
                                                            var deviceUniqueId = notification.UserInfo.ValueForKey(ReceivedObjKey_DeviceUniqueID.ToNSString()) as NSString;
                                                            var scanKeyType = notification.UserInfo.ValueForKey(ReceivedObjKey_ScanKeyType.ToNSString()) as NSString;
                                                            // A request is forwarded only when both user-info
                                                            // values are strings and the scan key type is one of
                                                            // the four names in scanKeyTypeDic; anything else is
                                                            // dropped without notice.
                                                            if (deviceUniqueId != null && scanKeyType != null && scanKeyTypeDic.ContainsKey(scanKeyType))
                                                            {
                                                                receivingEvent.Invoke(new Tuple<string, ScanKeyType>(deviceUniqueId, scanKeyTypeDic[scanKeyType]));
                                                            }
                                                        });
                }
            }
        }

        /// <summary>
        /// Removes the receiving observer before disposing the center it was added to.
        /// </summary>
        public void Dispose()
        {
            if (dnc != null)
            {
                if (receivingObserver != null)
                {
                    dnc.RemoveObserver(receivingObserver);
                }

                dnc.Dispose();
            }
        }

        private string CreateSendingObject()
        {
            var plistPath = Path.Combine(MvvmCross.Mvx.IoCProvider.Resolve<IDataStoreService>().GetUserApplicationDataDirectory().Path, "PushScan.plist");
            if (File.Exists(plistPath))
            {
                // The object string is the bundle identifier, followed by a colon and the plist's
                // full path only when that file exists in the user application data directory.
                return NSBundle.MainBundle.BundleIdentifier + ":" + plistPath;
            }

            return NSBundle.MainBundle.BundleIdentifier;
        }

        #region PushScanServerApp event

        /// <summary>
        /// Static initializers run in textual order, so these names must stay above the
        /// dictionaries that read them; if they were moved below, the maps would store null values.
        /// </summary>
        private static readonly string SendFinishLaunchingEventKey = "FinishLaunching";
        private static readonly string SendUpdateNETEventKey = "UpdateNETServer";
        private static readonly string SendUpdateUSBEventKey = "UpdateUSBServer";
        private static readonly string ReceiveEventKey = "ExecutePushScan";
        private static readonly string ReceivedObjKey_DeviceUniqueID = "DeviceUniqueID";
        private static readonly string ReceivedObjKey_ScanKeyType = "ScanKeyType";

        private static readonly Dictionary<SendEventType, string> sendEventKey = new()
                                                                                 {
                                                                                     { SendEventType.FinishLaunching, SendFinishLaunchingEventKey },
                                                                                     { SendEventType.UpdateNET, SendUpdateNETEventKey },
                                                                                     { SendEventType.UpdateUSB, SendUpdateUSBEventKey }
                                                                                 };

        /// <summary>
        /// Maps the scan key type strings of incoming requests to ScanKeyType values.
        /// </summary>
        private static readonly Dictionary<NSString, ScanKeyType> scanKeyTypeDic = new()
                                                                                   {
                                                                                       { "IMAGE".ToNSString(), ScanKeyType.IMAGE },
                                                                                       { "EMAIL".ToNSString(), ScanKeyType.EMAIL },
                                                                                       { "OCR".ToNSString(), ScanKeyType.OCR },
                                                                                       { "FILE".ToNSString(), ScanKeyType.FILE }
                                                                                   };

        #endregion
    }
}
