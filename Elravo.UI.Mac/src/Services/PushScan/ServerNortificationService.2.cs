/*
 * Exchanges messages with a separate push-scan server process through the macOS distributed
 * notification center. Send posts one of three named events. Its object string carries this app's
 * bundle identifier and, when the file exists, the path of PushScan.plist in the user data
 * directory. RegisterReceivingEvent installs a single observer for "ExecutePushScan" messages and
 * turns their userInfo into a device id and a scan key type for the callback. CreateInstance hands
 * out one shared instance, and Dispose removes the observer and releases the center.
 */
using System;
using System.IO;
using Foundation;
using Elravo.Common.Descriptor.Application;
using System.Collections.Generic;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class ServerNortificationService : IDisposable
    {
        private object lockObj = new object();
        /// <summary>
        /// Shared instance; CreateInstance assigns it without taking lockObj.
        /// </summary>
        private static ServerNortificationService service = null;

        #region PushScanService Event Key

        // Send event key
        private static readonly string SendFinishLaunchingEventKey = "FinishLaunching";
        private static readonly string SendUpdateNETEventKey = "UpdateNETServer";
        private static readonly string SendUpdateUSBEventKey = "UpdateUSBServer";

        // Receive event
        private static readonly string ReceiveEventKey = "ExecutePushScan";
        // object of userInfo
        private static readonly string ReceivedObjKey_DeviceUniqueID = "DeviceUniqueID";
        /// <summary>
        /// UserInfo keys that an incoming ExecutePushScan notification must carry.
        /// </summary>
        private static readonly string ReceivedObjKey_ScanKeyType = "ScanKeyType";
        #endregion
        #region Definitions of Event type
        /// <summary>
        /// Each value maps through sendEventKey to the notification name posted by Send.
        /// </summary>
        public enum SendEventType
        {
            FinishLaunching,
            UpdateNET,
            UpdateUSB
        }
        #endregion

        /// <summary>
        /// Dictionary of event key
        /// </summary>
        private static readonly Dictionary<SendEventType, string> sendEventKey = new Dictionary<SendEventType, string>()
        {
            {SendEventType.FinishLaunching, SendFinishLaunchingEventKey},
            {SendEventType.UpdateNET, SendUpdateNETEventKey},
            {SendEventType.UpdateUSB, SendUpdateUSBEventKey}
        };

        /// <summary>
        /// Dictionary of Scan key type
        /// </summary>
        private static readonly Dictionary<NSString, PushScanSettingInfo.Types.ScanKeyType> scanKeyTypeDic = new Dictionary<NSString, PushScanSettingInfo.Types.ScanKeyType>()
        {
            {"IMAGE".ToNSString(), PushScanSettingInfo.Types.ScanKeyType.Image},
            {"EMAIL".ToNSString(), PushScanSettingInfo.Types.ScanKeyType.Mail},
            {"OCR".ToNSString(), PushScanSettingInfo.Types.ScanKeyType.Ocr},
            {"FILE".ToNSString(), PushScanSettingInfo.Types.ScanKeyType.File},
        };

        /// <summary>
        /// The same center is used both to post outgoing events and to observe incoming ones.
        /// </summary>
        private NSDistributedNotificationCenter dnc;
        /// <summary>
        /// Non-null once an observer is registered; RegisterReceivingEvent checks it to avoid a
        /// second registration.
        /// </summary>
        private NSObject receivingObserver;

        private ServerNortificationService()
        {
            dnc = new NSDistributedNotificationCenter();
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public static ServerNortificationService CreateInstance()
        {
            // Later calls return the first instance, even after it has been disposed.
            service = service ?? new ServerNortificationService();
            return service;
        }

        /// <summary>
        /// Send a notification message to PushScan Server.
        /// </summary>
        public void Send(SendEventType eventType)
        {
            // The object string is built on every send, so it reflects whether PushScan.plist
            // exists at that moment.
            var sendingObject = CreateSendingObject();
            string eventKey;
            // Every enum value has an entry, so a lookup fails only for a cast value outside the
            // enum; in that case nothing is posted.
            if (sendEventKey.TryGetValue(eventType, out eventKey))
            {
                dnc.PostNotificationName(eventKey.ToNSString(), sendingObject);
            }
        }
        /// <summary>
        /// Register a receiving notification event. This method allow to receives only one time.
        /// </summary>
        /// <param name="receivingEvent">Receiving event.</param>
        public void RegisterReceivingEvent(Action<Tuple<string, PushScanSettingInfo.Types.ScanKeyType>> receivingEvent)
        {
            // The lock keeps concurrent callers from adding two observers; once one is registered,
            // later callbacks passed here are ignored.
            lock (lockObj)
            {
                if (receivingObserver == null)
                {
                    receivingObserver = dnc.AddObserver(ReceiveEventKey.ToNSString(), (notification) =>
                    {
                        // A notification missing either value, or whose scan key is not IMAGE,
                        // EMAIL, OCR or FILE, is dropped without calling the callback.
                        var deviceUniqueID = notification.UserInfo.ValueForKey(ReceivedObjKey_DeviceUniqueID.ToNSString()) as NSString;
                        var scanKeyType = notification.UserInfo.ValueForKey(ReceivedObjKey_ScanKeyType.ToNSString()) as NSString;
                        if (deviceUniqueID != null && scanKeyType != null && scanKeyTypeDic.ContainsKey(scanKeyType))
                        {
                            // The device id NSString is converted to string for the tuple, and the
                            // key text is mapped to the ScanKeyType enum.
                            receivingEvent.Invoke(new Tuple<string, PushScanSettingInfo.Types.ScanKeyType>(deviceUniqueID, scanKeyTypeDic[scanKeyType]));
                        }
                    });
                }
            }
        }

        public void Dispose()
        {
            if (dnc != null)
            {
                // The observer is removed before the center is disposed, so no callbacks arrive
                // through a released center.
                if (receivingObserver != null)
                {
                    dnc.RemoveObserver(receivingObserver);
                }
                dnc.Dispose();
            }
        }

        private string CreateSendingObject()
        {
			var sendingObject = Path.Combine(Mvx.Resolve<IDataStoreService>().GetUserApplicationDataDirectory().Path, "PushScan.plist");
            if (File.Exists(sendingObject))
            {
                // For example, "<bundle id>:<data directory>/PushScan.plist"; without the file,
                // only the bundle identifier is sent.
                return NSBundle.MainBundle.BundleIdentifier + ":" + sendingObject;                
            }
            else
            {
                return NSBundle.MainBundle.BundleIdentifier;
            }
        }
    }
}
