/*
 * Delivers push-scan results as macOS user notifications. A shared instance turns a
 * PushServiceUserNotificationInfo into an NSUserNotification with line breaks removed and delivers
 * it at once. For push-scan infos in the complete state, it also stores the save path and scan key
 * type in the notification's user info under the two public keys. The nested delegate reacts to a
 * click or reply by passing the notification to PushScanService on the main thread.
 */
using System;
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;
using AppKit;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class UserNortificationService
    {
        public static readonly NSString SavePathKey = new("SavePathKey");
        public static readonly NSString ScanKeyTypeKey = new("ScanKeyTypeKey");
        private static UserNortificationService service;

        private UserNortificationService()
        {
        }

        public static UserNortificationService GetInstance()
        {
            service = service ?? new UserNortificationService();
            return service;
        }

        public void Notify(PushServiceUserNotificationInfo info)
        {
            NSUserNotificationCenter.DefaultUserNotificationCenter.DeliverNotification(CreateUserNotification(info));
        }

        private NSUserNotification CreateUserNotification(PushServiceUserNotificationInfo info)
        {
            var userNotification = new NSUserNotification();
            // Every push-scan info gets a user-info dictionary, but it is filled only in the
            // complete state; start and error notifications carry an empty one.
            if (info is PushScanUserNotificationInfo pushScanInfo)
            {
                var dic = new NSMutableDictionary();
                if (info.State == PushServiceUserNotificationInfo.PushServiceNotificationState.Complate)
                {
                    // SavePath is not null here because the PushScanUserNotificationInfo
                    // constructor turns a null path into an empty string.
                    dic.SetValueForKey((NSObject)((PushScanUserNotificationInfo)info).SavePath, SavePathKey);
                    // The scan key type is stored by its enum name.
                    dic.SetValueForKey(((PushScanUserNotificationInfo)info).Type.ToString().ToNSString(), ScanKeyTypeKey);
                }

                userNotification.UserInfo = dic;
            }


            userNotification.Title = RemoveNewLineCode(info.Title);
            userNotification.Subtitle = RemoveNewLineCode(info.SubTitle);
            userNotification.InformativeText = RemoveNewLineCode(info.InformativeText);
            userNotification.DeliveryDate = NSDate.Now;
            return userNotification;
        }

        private string RemoveNewLineCode(string source)
        {
            // Removes every carriage return and line feed; e.g. "Scan\r\ndone" becomes "Scandone".
            // Null and empty strings are returned unchanged.
            if (source != null && !source.Equals(string.Empty))
            {
                return source.Replace("\r", "").Replace("\n", "");
            }

            return source;
        }

        #region USER_NOTIFICATION_CENTER_DELEGATE

        public class PushScanUserNotificationCenterDelegate : NSUserNotificationCenterDelegate
        {
            public override bool ShouldPresentNotification(NSUserNotificationCenter center, NSUserNotification notification)
            {
                // Returning true lets the notification appear even when the app is frontmost.
                return true;
            }

            public override void DidActivateNotification(NSUserNotificationCenter center, NSUserNotification notification)
            {
                switch (notification.ActivationType)
                {
                    case NSUserNotificationActivationType.ActionButtonClicked:
                    case NSUserNotificationActivationType.ContentsClicked:
                    case NSUserNotificationActivationType.Replied:
                        // Clicks on the action button or body, and replies, all hand the
                        // notification to PushScanService on the main thread; any other activation
                        // type does nothing.
                        InvokeOnMainThread(() =>
                        {
                            PushScanService.ShowFinderIfNeeded(notification);
                        });
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Plain data passed from the push services to Notify: title, subtitle, body text, and a state
    /// that decides whether push-scan save data is attached.
    /// </summary>
    public class PushServiceUserNotificationInfo : NSObject
    {
        public enum PushServiceNotificationState
        {
            Start,
            Error,
            Complate
        }

        public string Title;
        public string SubTitle;
        public string InformativeText;
        public PushServiceNotificationState State;

        public PushServiceUserNotificationInfo(string title, string subTitle, string informativeText, PushServiceNotificationState state)
        {
            Title = title;
            SubTitle = subTitle;
            InformativeText = informativeText;
            State = state;
        }
    }

    public class PushScanUserNotificationInfo : PushServiceUserNotificationInfo
    {
        public NSString SavePath;
        public Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType Type;

        public PushScanUserNotificationInfo(string title, string subTitle, string informativeText, PushServiceUserNotificationInfo.PushServiceNotificationState state,
                                            string savePath, Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType type) : base(title, subTitle, informativeText, state)
        {
            // A null path is stored as an empty NSString, so the complete-state user info never
            // receives null.
            SavePath = new NSString(savePath ?? string.Empty);
            Type = type;
        }
    }
}
