/*
 * Builds named subdirectories under the roots an IDataStoreService provides, with one helper per
 * feature. Each helper first asks the service for a root (temp, cache, device or user application
 * data), then calls GetDirectory with that root, a fixed name and true. Print, scan, send and
 * request-help folders go under the temp root, and preview and icon folders go under the cache
 * root. Per-device folders go under the device root, keyed by a unique id, while UI settings and
 * service icons go under user application data. The class holds no state, and every call goes back
 * to the service.
 */
using System;
using System.Linq;
using System.IO;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services {
  public static class DataStoreServiceUtil {

    /// <summary>
    /// These public names become folder names, so renaming one changes which folder the helpers
    /// below resolve.
    /// </summary>
    public static readonly string Print = "Print";
    public static readonly string Scan = "Scan";
    public static readonly string ScanToApp = "ScanToApp";
    public static readonly string AttachToEmail = "AttachToEmail";
    public static readonly string ScanToEmail = "ScanToEmail";
    public static readonly string ScanToCloud = "ScanToCloud";
    public static readonly string DocumentPreview = "DocumentPreview";
    public static readonly string ScanToSharePoint = "ScanToSharePoint";
    public static readonly string ScanToSharePointOnline = "ScanToSharePointOnline";
    public static readonly string ScanToFTPServer = "ScanToFTPServer";
    public static readonly string Icon = "Icon";
    public static readonly string ServiceIcon = "ServiceIcon";

    /// <summary>
    /// These names are used only inside this class: RequestHelp sits under the temp root and
    /// UISettings under user application data.
    /// </summary>
    private static readonly string _uiSetting = "UISettings";
    private static readonly string _RequestHelp = "RequestHelp";

    /// <summary>
    /// Each temp-root helper below follows this same two-step pattern, and only the folder name
    /// differs.
    /// </summary>
    public static IDirectory GetRequestHelpDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil._RequestHelp, true);
    }

    public static IDirectory GetPrintDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory( dir, DataStoreServiceUtil.Print, true);
    }

    public static IDirectory GetScanDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.Scan, true);
    }

    public static IDirectory GetScanToAppDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToApp, true);
    }

    public static IDirectory GetAttachToEmailDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.AttachToEmail, true);
    }

    public static IDirectory GetScanToEmailDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToEmail, true);
    }

    public static IDirectory GetScanToSharePointOnlineDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToSharePointOnline, true);
    }

    public static IDirectory GetScanToCloudDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToCloud, true);
    }

    public static IDirectory GetScanToSharePointDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToSharePoint, true);
    }

    public static IDirectory GetScanToFTPServerDirectory(IDataStoreService service) {
      var dir = service.GetTempDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.ScanToFTPServer, true);
    }

    public static IDirectory GetDocumentPreviewDirectory(IDataStoreService service) {
      // Cacheにしないとバックアップ復元した際にファイルパス解決ができなくなる
      var dir = service.GetCacheDirectory();
      return service.GetDirectory(dir, DataStoreServiceUtil.DocumentPreview, true);
    }

    /// <summary>
    /// Uses device.UniqueId as given for the folder name under the device root, and the string
    /// overload below does the same for callers that hold only the id.
    /// </summary>
    public static IDirectory GetDeviceDirectory(IDataStoreService service, DeviceInfoCapability device) {
      var dir = service.GetDeviceDirectory();
      string s = device.UniqueId;
      return service.GetDirectory(dir, s, true);
    }

    public static IDirectory GetDeviceDirectory(IDataStoreService service, string deviceUniqueId) {
      var dir = service.GetDeviceDirectory();
      return service.GetDirectory(dir, deviceUniqueId, true);
    }

    /// <summary>
    /// Icons live under the cache root and service icons under user application data, so the two
    /// folders are kept apart.
    /// </summary>
    public static IDirectory GetIconDirectory(IDataStoreService service) {
      var path = service.GetCacheDirectory();
      return service.GetDirectory(path, Icon, true);
    }

    public static IDirectory GetServiceIconDirectory(IDataStoreService service) {
      var path = service.GetUserApplicationDataDirectory();
      return service.GetDirectory(path, ServiceIcon, true);
    }

    public static IDirectory GetUISettingsDirectory(IDataStoreService service) {
      var path = service.GetUserApplicationDataDirectory();
      return service.GetDirectory(path, _uiSetting, true);
    }

    /// <summary>
    /// Removes each character from Path.GetInvalidPathChars by folding Replace over them; for
    /// example "a\0b" becomes "ab". A null input throws at the first Replace.
    /// </summary>
    private static string CreateValidPathString(string s) {
      var invalidChars = Path.GetInvalidPathChars();
      return invalidChars.Aggregate(s, (current, c) => current.Replace(c.ToString(), string.Empty));
    }
  }
}
