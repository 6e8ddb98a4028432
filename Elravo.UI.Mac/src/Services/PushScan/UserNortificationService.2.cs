/*
 * Shows push-scan progress as macOS user notifications and reacts when the user clicks one. Notify
 * turns a PushScanUserNotificationInfo into an NSUserNotification that is delivered at once. Its
 * userInfo stores the register id and, for the completed state, the save path and scan key type.
 * The nested delegate makes notifications show even while the app is frontmost. On a click it
 * passes the notification to PushScanService.ShowFinderIfNeeded on the main thread, which can read
 * the stored values through the public keys.
 */
using System;
using Foundation;
using AppKit;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class UserNortificationService
    {
        /// <summary>
        /// Lazily created shared instance; GetInstance has no locking.
        /// </summary>
        private static UserNortificationService service = null;

        private static readonly NSString NotificationKey = new NSString("NotificationKey");
        /// <summary>
        /// Public so that code handling a clicked notification can read the same userInfo entries.
        /// </summary>
        public static readonly NSString SavePathKey = new NSString("SavePathKey");
        public static readonly NSString ScanKeyTypeKey = new NSString("ScanKeyTypeKey");

        private UserNortificationService()
        {}

        public static UserNortificationService GetInstance()
        {
            if (service == null)
            {
                service = new UserNortificationService();
            }
            return service;
        }

        public void Notify(PushScanUserNotificationInfo info)
        {
            NSUserNotificationCenter.DefaultUserNotificationCenter.DeliverNotification(CreateUserNotification(info));
        }

        private NSUserNotification CreateUserNotification(PushScanUserNotificationInfo info)
        {
            NSMutableDictionary dict = new NSMutableDictionary();
            dict.SetValueForKey(info.RegisterID, NotificationKey);
            // Only the Complate state carries a save path and type; Start and Error notifications
            // hold just the register id.
            if (info.State == PushScanUserNotificationInfo.PushScanUserNotificationState.Complate)
            {
                dict.SetValueForKey(info.SavePath, SavePathKey);
                // The type is stored as its enum name; for example, ScanKeyType.Mail becomes
                // "Mail".
                dict.SetValueForKey(info.Type.ToString().ToNSString(), ScanKeyTypeKey);
            }

            return new NSUserNotification()
            {
                Title = info.Title,
                Subtitle = info.SubTitle,
                InformativeText = info.InformativeText,
                DeliveryDate = NSDate.Now,
                UserInfo = dict
            };
        }

        public class PushScanUserNotificationCenterDelegate : NSUserNotificationCenterDelegate
        {
            public override bool ShouldPresentNotification(NSUserNotificationCenter center, NSUserNotification notification)
            {
                // Returning true asks the center to present every notification, including while
                // this app is active.
                return true;
            }

            public override void DidActivateNotification(NSUserNotificationCenter center, NSUserNotification notification)
            {
                switch (notification.ActivationType)
                {
                    case NSUserNotificationActivationType.ActionButtonClicked:
                    case NSUserNotificationActivationType.ContentsClicked:
                    case NSUserNotificationActivationType.AdditionalActionClicked:
                        // The Finder handling is marshalled to the main thread before it runs.
                        base.InvokeOnMainThread(() => PushScanService.ShowFinderIfNeeded(notification));
                        break;
                    // Other activation types, such as no activation or a reply, are ignored.
                    default:
                        break;
                }
            }
        }
    }

    public class PushScanUserNotificationInfo : NSObject
    {
        public enum PushScanUserNotificationState
        {
            Start,
            Error,
            Complate
        }
        public NSString RegisterID;
        public string Title;
        public string SubTitle;
        public string InformativeText;
        public PushScanUserNotificationState State;
        public NSString SavePath;
        public PushScanSettingInfo.Types.ScanKeyType Type;

        public PushScanUserNotificationInfo(
            string registerID,
            string title,
            string subTitle,
            string informativeText,
            PushScanUserNotificationState state,
            string savePath,
            PushScanSettingInfo.Types.ScanKeyType type)
        {
            RegisterID = new NSString(registerID);
            Title = title;
            SubTitle = subTitle;
            InformativeText = informativeText;
            State = state;
            // A null save path is stored as an empty NSString, so SavePath itself is never null
            // after construction.
            SavePath = new NSString(savePath ?? string.Empty);
            Type = type;
        }
    }
}
