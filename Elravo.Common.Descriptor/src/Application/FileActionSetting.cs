/*
 * Defines an immutable message of settings for a file action (action kind, file type,
 * per-file-type parameters, cloud, SharePoint, email and FTP options, and several open/overwrite
 * flags), plus a Builder that creates and edits it. Each optional field pairs a value with a
 * has-flag; the has-flags alone decide what is written, counted, merged and checked by
 * IsInitialized. Parsing runs through a fresh Builder: the ParseFrom helpers call MergeFrom on a
 * stream, which dispatches on wire tags into the builder's private result, and then BuildParsed
 * hands that result out. The Builder is copy-on-write: it shares a read-only instance until the
 * first edit, when PrepareBuilder clones it, and BuildPartial freezes it again.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FileActionSetting : pb::GeneratedMessage<FileActionSetting, FileActionSetting.Builder> {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance; it is frozen at type initialization so
    /// its repeated list cannot be altered through any reference.
    /// </summary>
    private static readonly FileActionSetting defaultInstance = new FileActionSetting().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom finds them with Array.BinarySearch;
    /// adding a field means inserting its name in sorted position and its tag at the same index in
    /// the array below.
    /// </summary>
    private static readonly string[] _fileActionSettingFieldNames = new string[] { "cloud_service_type", "current_file_type", "file_action_type", "ftp_server_setting", "is_advanced_mode", "params_by_file_type", "send_to_email_param", "sharepoint_online_server_url", "sharepoint_url", "should_open_cloud_page", "should_open_directory", "should_open_email_preview", "should_open_sharepoint_online_page", "should_open_sharepoint_page", "should_overwrite" };
    /// <summary>
    /// Parallel to the name array: each entry is the wire tag (field number shifted left by 3, OR
    /// the wire type). For example, cloud_service_type is field 6 as a varint, so (6 &lt;&lt; 3) |
    /// 0 = 48, and ftp_server_setting is field 12 length-delimited, so (12 &lt;&lt; 3) | 2 = 98.
    /// </summary>
    private static readonly uint[] _fileActionSettingFieldTags = new uint[] { 48, 16, 8, 98, 72, 26, 90, 106, 58, 40, 32, 80, 112, 64, 120 };
    /// <summary>Field number for the "file_action_type" field.</summary>
    public const int FileActionTypeFieldNumber = 1;
    /// <summary>
    /// Presence flag for field 1; together with hasCurrentFileType it must be set for IsInitialized
    /// to report true.
    /// </summary>
    private bool hasFileActionType;
    private global::Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType fileActionType_;
    /// <summary>Field number for the "current_file_type" field.</summary>
    public const int CurrentFileTypeFieldNumber = 2;
    private bool hasCurrentFileType;
    private global::Elravo.Common.Descriptor.Element.FileType currentFileType_;
    /// <summary>Field number for the "params_by_file_type" field.</summary>
    public const int ParamsByFileTypeFieldNumber = 3;
    /// <summary>
    /// Repeated field 3; holds no has-flag, so presence is simply a non-zero Count, and
    /// MakeReadOnly freezes this list when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.FileActionParam> paramsByFileType_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.FileActionParam>();
    /// <summary>Field number for the "should_open_directory" field.</summary>
    public const int ShouldOpenDirectoryFieldNumber = 4;
    private bool hasShouldOpenDirectory;
    private bool shouldOpenDirectory_;
    /// <summary>Field number for the "should_open_cloud_page" field.</summary>
    public const int ShouldOpenCloudPageFieldNumber = 5;
    private bool hasShouldOpenCloudPage;
    private bool shouldOpenCloudPage_;
    /// <summary>Field number for the "cloud_service_type" field.</summary>
    public const int CloudServiceTypeFieldNumber = 6;
    private bool hasCloudServiceType;
    /// <summary>
    /// Unset value is DROPBOX rather than the enum's zero, so the getter returns DROPBOX while
    /// HasCloudServiceType is false; ClearCloudServiceType restores the same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CloudServiceType cloudServiceType_ = global::Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
    /// <summary>Field number for the "sharepoint_url" field.</summary>
    public const int SharepointUrlFieldNumber = 7;
    private bool hasSharepointUrl;
    private string sharepointUrl_ = "";
    /// <summary>Field number for the "should_open_sharepoint_page" field.</summary>
    public const int ShouldOpenSharepointPageFieldNumber = 8;
    private bool hasShouldOpenSharepointPage;
    private bool shouldOpenSharepointPage_;
    /// <summary>Field number for the "is_advanced_mode" field.</summary>
    public const int IsAdvancedModeFieldNumber = 9;
    private bool hasIsAdvancedMode;
    private bool isAdvancedMode_;
    /// <summary>Field number for the "should_open_email_preview" field.</summary>
    public const int ShouldOpenEmailPreviewFieldNumber = 10;
    private bool hasShouldOpenEmailPreview;
    private bool shouldOpenEmailPreview_;
    /// <summary>Field number for the "send_to_email_param" field.</summary>
    public const int SendToEmailParamFieldNumber = 11;
    private bool hasSendToEmailParam;
    private global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam sendToEmailParam_;
    /// <summary>Field number for the "ftp_server_setting" field.</summary>
    public const int FtpServerSettingFieldNumber = 12;
    private bool hasFtpServerSetting;
    private global::Elravo.Common.Descriptor.Element.FtpServerSetting ftpServerSetting_;
    /// <summary>Field number for the "sharepoint_online_server_url" field.</summary>
    public const int SharepointOnlineServerUrlFieldNumber = 13;
    private bool hasSharepointOnlineServerUrl;
    private string sharepointOnlineServerUrl_ = "";
    /// <summary>Field number for the "should_open_sharepoint_online_page" field.</summary>
    public const int ShouldOpenSharepointOnlinePageFieldNumber = 14;
    private bool hasShouldOpenSharepointOnlinePage;
    /// <summary>
    /// Unset value is true, unlike the other boolean fields, so ShouldOpenSharepointOnlinePage
    /// reads true until explicitly set to false; ClearShouldOpenSharepointOnlinePage restores true
    /// as well.
    /// </summary>
    private bool shouldOpenSharepointOnlinePage_ = true;
    /// <summary>Field number for the "should_overwrite" field.</summary>
    public const int ShouldOverwriteFieldNumber = 15;
    private bool hasShouldOverwrite;
    private bool shouldOverwrite_;
    
    /// <summary>
    /// Cached result of CalcSerializedSize; -1 means not yet computed. It is never invalidated,
    /// which holds because a built message is never modified afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Private so that new instances come only from the Builder or the static default.
    /// </summary>
    private FileActionSetting() { }
    
    public static FileActionSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FileActionSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override FileActionSetting ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reflection descriptor held by a separate holder class; the static constructor at the bottom
    /// touches it so that holder is initialized before use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__Descriptor; }
    }
    
    /// <summary>
    /// Accessor table used by the reflection-based members of the base GeneratedMessage, for
    /// example when merging from a message of another type.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<FileActionSetting, FileActionSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numeric values of the action kinds; many names below are aliases sharing the value of an
      /// earlier member, so they are indistinguishable once stored or serialized.
      /// </summary>
      public enum FileActionType {
        SAVE_TO_LOCAL = 0,
        OPEN_APPLICATION = 1,
        SEND_EMAIL = 2,
        SAVE_TO_CLOUD = 3,
        SAVE_TO_SHARERPOINT = 4,
        SEND_TO_EMAIL = 5,
        SAVE_TO_FTP = 6,
        SAVE_TO_SHARERPOINT_ONLINE = 7,
        Overwrite = 8,
        Copy = 10,
        /// <summary>
        /// From here on, entries equal to an earlier member are aliases: setting FAT_EMAIL stores
        /// 2, and reading it back yields the same value as SEND_EMAIL. Because several names share
        /// a number, .NET does not guarantee which name ToString returns for such a value.
        /// </summary>
        FAT_COPY = SAVE_TO_LOCAL,
        FAT_EMAIL = SEND_EMAIL,
        FAT_PRINT = OPEN_APPLICATION,
        FileOutput = SAVE_TO_LOCAL,
        Printer = OPEN_APPLICATION,
        SEND_TO_OTHER_EMAIL_APP = SEND_TO_EMAIL,
        Save = SAVE_TO_LOCAL,
        SaveOnlyAsFile = SAVE_TO_CLOUD,
        /// <summary>
        /// Not an alias: this member has its own number, so it is written and read as 35 and
        /// matches none of the other actions.
        /// </summary>
        SaveToPcOrNetworkFolderOrSendToCloudStorage = 35,
        SaveToSharePoint = SAVE_TO_SHARERPOINT,
        SaveToSharePointOnline = SAVE_TO_SHARERPOINT_ONLINE,
        SendLocal = SEND_EMAIL,
        SendMail = SEND_TO_EMAIL,
        Sharepoint = SAVE_TO_SHARERPOINT,
        UPLOAD_CLOUD = SAVE_TO_CLOUD,
        UploadFTPServer = SAVE_TO_FTP,
        Application = OPEN_APPLICATION,
        EmailAction = SEND_EMAIL,
        FILE_ACTION_ATTACH_TO_EMAIL = SEND_EMAIL,
        FILE_ACTION_OPEN_IN_APPLICATION = OPEN_APPLICATION,
        FILE_ACTION_SAVE_TO_CLOUD = SAVE_TO_CLOUD,
        FILE_ACTION_SAVE_TO_PC = SAVE_TO_LOCAL,
        FILE_ACTION_SAVE_TO_SHARE_POINT = SAVE_TO_SHARERPOINT,
        LocalSave = SAVE_TO_LOCAL,
        Mail = SEND_EMAIL,
        OpenByApplicationAction = OPEN_APPLICATION,
        SaveAction = SAVE_TO_LOCAL,
        SaveInFolder = SAVE_TO_LOCAL,
        ScanToApp = OPEN_APPLICATION,
        ScanToCloud = SAVE_TO_CLOUD,
        ScanToEmail = SEND_EMAIL,
        ScanToSharePoint = SAVE_TO_SHARERPOINT,
        // named by the Mac front end (006 DefaultDirectoryService)
        None = 59,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Reports whether field 1 was set or parsed; FileActionType alone cannot tell an unset field
    /// from an explicit SAVE_TO_LOCAL.
    /// </summary>
    public bool HasFileActionType {
      get { return hasFileActionType; }
    }
    public global::Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType FileActionType {
      get { return fileActionType_; }
    }
    
    public bool HasCurrentFileType {
      get { return hasCurrentFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType CurrentFileType {
      get { return currentFileType_; }
    }
    
    /// <summary>
    /// Returned list is the frozen internal one, so callers can read it but should not expect to
    /// modify it; use the Builder to change entries.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Application.FileActionParam> ParamsByFileTypeList {
      get { return paramsByFileType_; }
    }
    public int ParamsByFileTypeCount {
      get { return paramsByFileType_.Count; }
    }
    /// <summary>
    /// Plain index access; an index outside 0..Count-1 throws from the list.
    /// </summary>
    public global::Elravo.Common.Descriptor.Application.FileActionParam GetParamsByFileType(int index) {
      return paramsByFileType_[index];
    }
    
    public bool HasShouldOpenDirectory {
      get { return hasShouldOpenDirectory; }
    }
    public bool ShouldOpenDirectory {
      get { return shouldOpenDirectory_; }
    }
    
    public bool HasShouldOpenCloudPage {
      get { return hasShouldOpenCloudPage; }
    }
    public bool ShouldOpenCloudPage {
      get { return shouldOpenCloudPage_; }
    }
    
    public bool HasCloudServiceType {
      get { return hasCloudServiceType; }
    }
    public global::Elravo.Common.Descriptor.Element.CloudServiceType CloudServiceType {
      get { return cloudServiceType_; }
    }
    
    public bool HasSharepointUrl {
      get { return hasSharepointUrl; }
    }
    public string SharepointUrl {
      get { return sharepointUrl_; }
    }
    
    public bool HasShouldOpenSharepointPage {
      get { return hasShouldOpenSharepointPage; }
    }
    public bool ShouldOpenSharepointPage {
      get { return shouldOpenSharepointPage_; }
    }
    
    public bool HasIsAdvancedMode {
      get { return hasIsAdvancedMode; }
    }
    public bool IsAdvancedMode {
      get { return isAdvancedMode_; }
    }
    
    public bool HasShouldOpenEmailPreview {
      get { return hasShouldOpenEmailPreview; }
    }
    public bool ShouldOpenEmailPreview {
      get { return shouldOpenEmailPreview_; }
    }
    
    public bool HasSendToEmailParam {
      get { return hasSendToEmailParam; }
    }
    /// <summary>
    /// Never returns null: when field 11 is absent, the shared EmailMessageParam default instance
    /// is returned, so check HasSendToEmailParam to distinguish absence from an empty value.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam SendToEmailParam {
      get { return sendToEmailParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance; }
    }
    
    public bool HasFtpServerSetting {
      get { return hasFtpServerSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.FtpServerSetting FtpServerSetting {
      // As with SendToEmailParam, absence yields the FtpServerSetting default instance rather than
      // null.
      get { return ftpServerSetting_ ?? global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance; }
    }
    
    public bool HasSharepointOnlineServerUrl {
      get { return hasSharepointOnlineServerUrl; }
    }
    public string SharepointOnlineServerUrl {
      get { return sharepointOnlineServerUrl_; }
    }
    
    public bool HasShouldOpenSharepointOnlinePage {
      get { return hasShouldOpenSharepointOnlinePage; }
    }
    public bool ShouldOpenSharepointOnlinePage {
      get { return shouldOpenSharepointOnlinePage_; }
    }
    
    public bool HasShouldOverwrite {
      get { return hasShouldOverwrite; }
    }
    public bool ShouldOverwrite {
      get { return shouldOverwrite_; }
    }
    
    /// <summary>
    /// Fields 1 and 2 are mandatory, and every nested message present (each list element, field 11
    /// and field 12) must itself be initialized; other fields may be missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFileActionType) return false;
        if (!hasCurrentFileType) return false;
        // An empty list passes; one uninitialized element makes the whole message uninitialized.
        foreach (global::Elravo.Common.Descriptor.Application.FileActionParam element in ParamsByFileTypeList) {
          if (!element.IsInitialized) return false;
        }
        // Checked only when present, since the getter would otherwise return a default instance
        // that says nothing about this message.
        if (HasSendToEmailParam) {
          if (!SendToEmailParam.IsInitialized) return false;
        }
        if (HasFtpServerSetting) {
          if (!FtpServerSetting.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order, each only if its has-flag is set (or, for the
    /// repeated field, if the list is non-empty), then appends any preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _fileActionSettingFieldNames;
      if (hasFileActionType) {
        // Each write passes both the field number and its name; field_names[2] is
        // "file_action_type" because the name array is sorted alphabetically, not by field number.
        output.WriteEnum(1, field_names[2], (int) FileActionType, FileActionType);
      }
      if (hasCurrentFileType) {
        output.WriteEnum(2, field_names[1], (int) CurrentFileType, CurrentFileType);
      }
      // Emits one length-delimited entry per list element under field 3; an empty list writes
      // nothing.
      if (paramsByFileType_.Count > 0) {
        output.WriteMessageArray(3, field_names[5], paramsByFileType_);
      }
      if (hasShouldOpenDirectory) {
        output.WriteBool(4, field_names[10], ShouldOpenDirectory);
      }
      if (hasShouldOpenCloudPage) {
        output.WriteBool(5, field_names[9], ShouldOpenCloudPage);
      }
      if (hasCloudServiceType) {
        output.WriteEnum(6, field_names[0], (int) CloudServiceType, CloudServiceType);
      }
      if (hasSharepointUrl) {
        // An explicitly set empty string is still written, since only hasSharepointUrl is
        // consulted.
        output.WriteString(7, field_names[8], SharepointUrl);
      }
      if (hasShouldOpenSharepointPage) {
        output.WriteBool(8, field_names[13], ShouldOpenSharepointPage);
      }
      if (hasIsAdvancedMode) {
        output.WriteBool(9, field_names[4], IsAdvancedMode);
      }
      if (hasShouldOpenEmailPreview) {
        output.WriteBool(10, field_names[11], ShouldOpenEmailPreview);
      }
      if (hasSendToEmailParam) {
        output.WriteMessage(11, field_names[6], SendToEmailParam);
      }
      if (hasFtpServerSetting) {
        output.WriteMessage(12, field_names[3], FtpServerSetting);
      }
      if (hasSharepointOnlineServerUrl) {
        output.WriteString(13, field_names[7], SharepointOnlineServerUrl);
      }
      if (hasShouldOpenSharepointOnlinePage) {
        // Written whenever the has-flag is set, even when the value equals the default true.
        output.WriteBool(14, field_names[12], ShouldOpenSharepointOnlinePage);
      }
      if (hasShouldOverwrite) {
        output.WriteBool(15, field_names[14], ShouldOverwrite);
      }
      // Unknown fields captured during parsing are written back, so values this code does not
      // recognise survive a parse and re-serialize round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached size when available and otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the encoded size of each present field using the same presence checks as WriteTo; the
    /// two methods must stay in step or length prefixes written by enclosing messages will be
    /// wrong.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasFileActionType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FileActionType);
      }
      if (hasCurrentFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CurrentFileType);
      }
      // Each list element costs its tag, its length prefix and its own encoded size; an empty list
      // adds zero.
      foreach (global::Elravo.Common.Descriptor.Application.FileActionParam element in ParamsByFileTypeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasShouldOpenDirectory) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, ShouldOpenDirectory);
      }
      if (hasShouldOpenCloudPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, ShouldOpenCloudPage);
      }
      if (hasCloudServiceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) CloudServiceType);
      }
      if (hasSharepointUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SharepointUrl);
      }
      if (hasShouldOpenSharepointPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, ShouldOpenSharepointPage);
      }
      if (hasIsAdvancedMode) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, IsAdvancedMode);
      }
      if (hasShouldOpenEmailPreview) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, ShouldOpenEmailPreview);
      }
      if (hasSendToEmailParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, SendToEmailParam);
      }
      if (hasFtpServerSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, FtpServerSetting);
      }
      if (hasSharepointOnlineServerUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(13, SharepointOnlineServerUrl);
      }
      if (hasShouldOpenSharepointOnlinePage) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, ShouldOpenSharepointOnlinePage);
      }
      if (hasShouldOverwrite) {
        size += pb::CodedOutputStream.ComputeBoolSize(15, ShouldOverwrite);
      }
      // Unknown fields kept from parsing are counted because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      // Cached permanently, relying on the instance being immutable once built.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All parse helpers follow one pattern: a fresh Builder, a MergeFrom of the input, then
    /// BuildParsed to produce the read-only result.
    /// </summary>
    public static FileActionSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message bytes, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static FileActionSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static FileActionSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileActionSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the repeated list so the message can be shared safely among readers; scalar fields
    /// need no freezing because they are only written through the Builder on a private copy.
    /// </summary>
    private FileActionSetting MakeReadOnly() {
      paramsByFileType_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until the first edit, so creating one costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FileActionSetting prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<FileActionSetting, Builder> {
      /// <summary>
      /// True while result is shared with callers (the default instance, a prototype, or a built
      /// message); any setter must then clone first via PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private FileActionSetting result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts on the shared default instance; nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Borrows the given message without copying; PrepareBuilder copies it on the first edit, so
      /// the prototype itself is never altered.
      /// </summary>
      internal Builder(FileActionSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Ensures result is a private, writable instance and returns it. The flag is cleared before
      /// MergeFrom(original) runs, so MergeFrom's own call to PrepareBuilder finds a writable
      /// result and does not recurse; merging the default instance returns at once, leaving the
      /// fresh empty message.
      /// </summary>
      private FileActionSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          FileActionSetting original = result;
          result = new FileActionSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Reads result directly without copying, since checking does not modify anything.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Used by base-class code that writes into the message, so it forces the private copy first.
      /// </summary>
      protected override FileActionSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all edits by pointing back at the shared default instead of clearing fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing; a
      /// writable one must be copied now, or the two builders would edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.FileActionSetting.Descriptor; }
      }
      
      public override FileActionSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized, so missing fields 1 or 2 are allowed here. Marking the
      /// result read-only means a later edit on this Builder copies it rather than changing the
      /// message just returned; a second call without edits returns the same instance.
      /// </summary>
      public override FileActionSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this exact type take the field-by-field path below; any other IMessage goes
      /// through the base class's reflection-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FileActionSetting) {
          return MergeFrom((FileActionSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rule: scalars and strings present in other overwrite the current value, repeated
      /// entries are appended, and nested messages are merged field-wise rather than replaced.
      /// </summary>
      public override Builder MergeFrom(FileActionSetting other) {
        // Merging the default instance changes nothing, so it returns without forcing a copy.
        if (other == global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileActionType) {
          FileActionType = other.FileActionType;
        }
        if (other.HasCurrentFileType) {
          CurrentFileType = other.CurrentFileType;
        }
        // Appends, never replaces: merging two messages with 2 and 3 entries yields 5 entries.
        if (other.paramsByFileType_.Count != 0) {
          result.paramsByFileType_.Add(other.paramsByFileType_);
        }
        if (other.HasShouldOpenDirectory) {
          ShouldOpenDirectory = other.ShouldOpenDirectory;
        }
        if (other.HasShouldOpenCloudPage) {
          ShouldOpenCloudPage = other.ShouldOpenCloudPage;
        }
        if (other.HasCloudServiceType) {
          CloudServiceType = other.CloudServiceType;
        }
        if (other.HasSharepointUrl) {
          SharepointUrl = other.SharepointUrl;
        }
        if (other.HasShouldOpenSharepointPage) {
          ShouldOpenSharepointPage = other.ShouldOpenSharepointPage;
        }
        if (other.HasIsAdvancedMode) {
          IsAdvancedMode = other.IsAdvancedMode;
        }
        if (other.HasShouldOpenEmailPreview) {
          ShouldOpenEmailPreview = other.ShouldOpenEmailPreview;
        }
        if (other.HasSendToEmailParam) {
          // Merges into any existing email parameters instead of overwriting them; see
          // MergeSendToEmailParam.
          MergeSendToEmailParam(other.SendToEmailParam);
        }
        if (other.HasFtpServerSetting) {
          MergeFtpServerSetting(other.FtpServerSetting);
        }
        if (other.HasSharepointOnlineServerUrl) {
          SharepointOnlineServerUrl = other.SharepointOnlineServerUrl;
        }
        if (other.HasShouldOpenSharepointOnlinePage) {
          ShouldOpenSharepointOnlinePage = other.ShouldOpenSharepointOnlinePage;
        }
        if (other.HasShouldOverwrite) {
          ShouldOverwrite = other.ShouldOverwrite;
        }
        // Carries over unknown fields from other so they are not lost by merging.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known tags fill result
      /// directly; everything else is collected in an unknown-field builder, created only when
      /// first needed and assigned to UnknownFields at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag supplies either a numeric tag or, for streams that identify fields by name, a
        // tag of 0 together with the field name.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Converts a field name back to its tag: for "should_overwrite" the search finds index
            // 14, whose tag is 120, and the switch then handles it like a binary field 15.
            int field_ordinal = global::System.Array.BinarySearch(_fileActionSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fileActionSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is stored as an unknown field and the loop moves on without
              // entering the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name cannot identify a field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message; unknown fields gathered so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is field 1 as a varint.
            case 8: {
              object unknown;
              // When ReadEnum reports the number is not a member of FileActionType, the raw number
              // is kept as unknown varint field 1, so the has-flag stays false but the value is
              // written back on re-serialization.
              if(input.ReadEnum(ref result.fileActionType_, out unknown)) {
                result.hasFileActionType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.currentFileType_, out unknown)) {
                result.hasCurrentFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            // Tag 26 is field 3, length-delimited; each occurrence appends to the list, so entries
            // spread across the stream are all collected.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.paramsByFileType_, global::Elravo.Common.Descriptor.Application.FileActionParam.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              // The has-flag takes ReadBool's result, so the field counts as present only when a
              // value was read.
              result.hasShouldOpenDirectory = input.ReadBool(ref result.shouldOpenDirectory_);
              break;
            }
            case 40: {
              result.hasShouldOpenCloudPage = input.ReadBool(ref result.shouldOpenCloudPage_);
              break;
            }
            case 48: {
              object unknown;
              if(input.ReadEnum(ref result.cloudServiceType_, out unknown)) {
                result.hasCloudServiceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 58: {
              result.hasSharepointUrl = input.ReadString(ref result.sharepointUrl_);
              break;
            }
            case 64: {
              result.hasShouldOpenSharepointPage = input.ReadBool(ref result.shouldOpenSharepointPage_);
              break;
            }
            case 72: {
              result.hasIsAdvancedMode = input.ReadBool(ref result.isAdvancedMode_);
              break;
            }
            case 80: {
              result.hasShouldOpenEmailPreview = input.ReadBool(ref result.shouldOpenEmailPreview_);
              break;
            }
            case 90: {
              // Tag 90 is field 11. A fresh sub-builder is seeded with any value already read, so
              // a field repeated in the stream merges with the earlier occurrence instead of
              // replacing it.
              global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder();
              if (result.hasSendToEmailParam) {
                subBuilder.MergeFrom(SendToEmailParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the setter, which also sets hasSendToEmailParam; BuildPartial
              // skips the initialization check so a partial nested value is accepted here and
              // reported later by IsInitialized.
              SendToEmailParam = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              // Tag 98 is field 12, handled the same way as field 11, merging with any FTP
              // settings already read.
              global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FtpServerSetting.CreateBuilder();
              if (result.hasFtpServerSetting) {
                subBuilder.MergeFrom(FtpServerSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FtpServerSetting = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              result.hasSharepointOnlineServerUrl = input.ReadString(ref result.sharepointOnlineServerUrl_);
              break;
            }
            case 112: {
              result.hasShouldOpenSharepointOnlinePage = input.ReadBool(ref result.shouldOpenSharepointOnlinePage_);
              break;
            }
            case 120: {
              result.hasShouldOverwrite = input.ReadBool(ref result.shouldOverwrite_);
              break;
            }
          }
        }
        
        // Reached at the end of input; unknown fields gathered during this call replace the
        // builder's unknown-field set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      public bool HasFileActionType {
        get { return result.hasFileActionType; }
      }
      public global::Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType FileActionType {
        // Getters read result directly and never copy; only setters and the list getter force a
        // private copy.
        get { return result.FileActionType; }
        set { SetFileActionType(value); }
      }
      /// <summary>
      /// Every setter calls PrepareBuilder first, so a message previously returned from
      /// BuildPartial or used as a prototype is never modified.
      /// </summary>
      public Builder SetFileActionType(global::Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType value) {
        PrepareBuilder();
        result.hasFileActionType = true;
        result.fileActionType_ = value;
        return this;
      }
      public Builder ClearFileActionType() {
        PrepareBuilder();
        result.hasFileActionType = false;
        // Clearing resets both the flag and the value, so a later getter returns SAVE_TO_LOCAL and
        // WriteTo omits the field.
        result.fileActionType_ = global::Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL;
        return this;
      }
      
      public bool HasCurrentFileType {
        get { return result.hasCurrentFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType CurrentFileType {
        get { return result.CurrentFileType; }
        set { SetCurrentFileType(value); }
      }
      public Builder SetCurrentFileType(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasCurrentFileType = true;
        result.currentFileType_ = value;
        return this;
      }
      public Builder ClearCurrentFileType() {
        PrepareBuilder();
        result.hasCurrentFileType = false;
        // Cleared value is JPEG; the has-flag, not this value, decides whether the field is
        // written.
        result.currentFileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's own mutable list after forcing a private copy; once Build or
      /// BuildPartial freezes it, keep no reference to it for further edits.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.FileActionParam> ParamsByFileTypeList {
        get { return PrepareBuilder().paramsByFileType_; }
      }
      public int ParamsByFileTypeCount {
        get { return result.ParamsByFileTypeCount; }
      }
      public global::Elravo.Common.Descriptor.Application.FileActionParam GetParamsByFileType(int index) {
        return result.GetParamsByFileType(index);
      }
      /// <summary>
      /// Replaces an existing entry; the index must already exist, and null values are rejected
      /// before anything is copied.
      /// </summary>
      public Builder SetParamsByFileType(int index, global::Elravo.Common.Descriptor.Application.FileActionParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.paramsByFileType_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once, so later changes to that builder do not affect this
      /// list.
      /// </summary>
      public Builder SetParamsByFileType(int index, global::Elravo.Common.Descriptor.Application.FileActionParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paramsByFileType_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddParamsByFileType(global::Elravo.Common.Descriptor.Application.FileActionParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.paramsByFileType_.Add(value);
        return this;
      }
      public Builder AddParamsByFileType(global::Elravo.Common.Descriptor.Application.FileActionParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paramsByFileType_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Unlike the single-item adders, this makes no null check on the sequence itself here.
      /// </summary>
      public Builder AddRangeParamsByFileType(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.FileActionParam> values) {
        PrepareBuilder();
        result.paramsByFileType_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list; the repeated field is then omitted on write.
      /// </summary>
      public Builder ClearParamsByFileType() {
        PrepareBuilder();
        result.paramsByFileType_.Clear();
        return this;
      }
      
      public bool HasShouldOpenDirectory {
        get { return result.hasShouldOpenDirectory; }
      }
      public bool ShouldOpenDirectory {
        get { return result.ShouldOpenDirectory; }
        set { SetShouldOpenDirectory(value); }
      }
      public Builder SetShouldOpenDirectory(bool value) {
        PrepareBuilder();
        result.hasShouldOpenDirectory = true;
        result.shouldOpenDirectory_ = value;
        return this;
      }
      public Builder ClearShouldOpenDirectory() {
        PrepareBuilder();
        result.hasShouldOpenDirectory = false;
        result.shouldOpenDirectory_ = false;
        return this;
      }
      
      public bool HasShouldOpenCloudPage {
        get { return result.hasShouldOpenCloudPage; }
      }
      public bool ShouldOpenCloudPage {
        get { return result.ShouldOpenCloudPage; }
        set { SetShouldOpenCloudPage(value); }
      }
      public Builder SetShouldOpenCloudPage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenCloudPage = true;
        result.shouldOpenCloudPage_ = value;
        return this;
      }
      public Builder ClearShouldOpenCloudPage() {
        PrepareBuilder();
        result.hasShouldOpenCloudPage = false;
        result.shouldOpenCloudPage_ = false;
        return this;
      }
      
      public bool HasCloudServiceType {
        get { return result.hasCloudServiceType; }
      }
      public global::Elravo.Common.Descriptor.Element.CloudServiceType CloudServiceType {
        get { return result.CloudServiceType; }
        set { SetCloudServiceType(value); }
      }
      public Builder SetCloudServiceType(global::Elravo.Common.Descriptor.Element.CloudServiceType value) {
        PrepareBuilder();
        result.hasCloudServiceType = true;
        result.cloudServiceType_ = value;
        return this;
      }
      public Builder ClearCloudServiceType() {
        PrepareBuilder();
        result.hasCloudServiceType = false;
        result.cloudServiceType_ = global::Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
        return this;
      }
      
      public bool HasSharepointUrl {
        get { return result.hasSharepointUrl; }
      }
      public string SharepointUrl {
        get { return result.SharepointUrl; }
        set { SetSharepointUrl(value); }
      }
      public Builder SetSharepointUrl(string value) {
        // Null is rejected, so a present string field is never null; use ClearSharepointUrl to
        // remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSharepointUrl = true;
        result.sharepointUrl_ = value;
        return this;
      }
      public Builder ClearSharepointUrl() {
        PrepareBuilder();
        result.hasSharepointUrl = false;
        // Resets to the empty string and drops the has-flag, matching the field's unset state.
        result.sharepointUrl_ = "";
        return this;
      }
      
      public bool HasShouldOpenSharepointPage {
        get { return result.hasShouldOpenSharepointPage; }
      }
      public bool ShouldOpenSharepointPage {
        get { return result.ShouldOpenSharepointPage; }
        set { SetShouldOpenSharepointPage(value); }
      }
      public Builder SetShouldOpenSharepointPage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenSharepointPage = true;
        result.shouldOpenSharepointPage_ = value;
        return this;
      }
      public Builder ClearShouldOpenSharepointPage() {
        PrepareBuilder();
        result.hasShouldOpenSharepointPage = false;
        result.shouldOpenSharepointPage_ = false;
        return this;
      }
      
      public bool HasIsAdvancedMode {
        get { return result.hasIsAdvancedMode; }
      }
      public bool IsAdvancedMode {
        get { return result.IsAdvancedMode; }
        set { SetIsAdvancedMode(value); }
      }
      public Builder SetIsAdvancedMode(bool value) {
        PrepareBuilder();
        result.hasIsAdvancedMode = true;
        result.isAdvancedMode_ = value;
        return this;
      }
      public Builder ClearIsAdvancedMode() {
        PrepareBuilder();
        result.hasIsAdvancedMode = false;
        result.isAdvancedMode_ = false;
        return this;
      }
      
      public bool HasShouldOpenEmailPreview {
        get { return result.hasShouldOpenEmailPreview; }
      }
      public bool ShouldOpenEmailPreview {
        get { return result.ShouldOpenEmailPreview; }
        set { SetShouldOpenEmailPreview(value); }
      }
      public Builder SetShouldOpenEmailPreview(bool value) {
        PrepareBuilder();
        result.hasShouldOpenEmailPreview = true;
        result.shouldOpenEmailPreview_ = value;
        return this;
      }
      public Builder ClearShouldOpenEmailPreview() {
        PrepareBuilder();
        result.hasShouldOpenEmailPreview = false;
        result.shouldOpenEmailPreview_ = false;
        return this;
      }
      
      public bool HasSendToEmailParam {
        get { return result.hasSendToEmailParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam SendToEmailParam {
        get { return result.SendToEmailParam; }
        set { SetSendToEmailParam(value); }
      }
      public Builder SetSendToEmailParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSendToEmailParam = true;
        result.sendToEmailParam_ = value;
        return this;
      }
      public Builder SetSendToEmailParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSendToEmailParam = true;
        result.sendToEmailParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already present, the two are merged field-wise through a
      /// sub-builder; otherwise the incoming instance is stored as is. The result is marked present
      /// either way, even when the incoming value is empty.
      /// </summary>
      public Builder MergeSendToEmailParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSendToEmailParam &&
            result.sendToEmailParam_ != global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance) {
            result.sendToEmailParam_ = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder(result.sendToEmailParam_).MergeFrom(value).BuildPartial();
        } else {
          result.sendToEmailParam_ = value;
        }
        result.hasSendToEmailParam = true;
        return this;
      }
      public Builder ClearSendToEmailParam() {
        PrepareBuilder();
        result.hasSendToEmailParam = false;
        // Stores null; the getter then returns the default instance, so readers never see null.
        result.sendToEmailParam_ = null;
        return this;
      }
      
      public bool HasFtpServerSetting {
        get { return result.hasFtpServerSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.FtpServerSetting FtpServerSetting {
        get { return result.FtpServerSetting; }
        set { SetFtpServerSetting(value); }
      }
      public Builder SetFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFtpServerSetting = true;
        result.ftpServerSetting_ = value;
        return this;
      }
      public Builder SetFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFtpServerSetting = true;
        result.ftpServerSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeSendToEmailParam, applied to the FTP settings of field 12.
      /// </summary>
      public Builder MergeFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFtpServerSetting &&
            result.ftpServerSetting_ != global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance) {
            result.ftpServerSetting_ = global::Elravo.Common.Descriptor.Element.FtpServerSetting.CreateBuilder(result.ftpServerSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.ftpServerSetting_ = value;
        }
        result.hasFtpServerSetting = true;
        return this;
      }
      public Builder ClearFtpServerSetting() {
        PrepareBuilder();
        result.hasFtpServerSetting = false;
        result.ftpServerSetting_ = null;
        return this;
      }
      
      public bool HasSharepointOnlineServerUrl {
        get { return result.hasSharepointOnlineServerUrl; }
      }
      public string SharepointOnlineServerUrl {
        get { return result.SharepointOnlineServerUrl; }
        set { SetSharepointOnlineServerUrl(value); }
      }
      public Builder SetSharepointOnlineServerUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSharepointOnlineServerUrl = true;
        result.sharepointOnlineServerUrl_ = value;
        return this;
      }
      public Builder ClearSharepointOnlineServerUrl() {
        PrepareBuilder();
        result.hasSharepointOnlineServerUrl = false;
        result.sharepointOnlineServerUrl_ = "";
        return this;
      }
      
      public bool HasShouldOpenSharepointOnlinePage {
        get { return result.hasShouldOpenSharepointOnlinePage; }
      }
      public bool ShouldOpenSharepointOnlinePage {
        get { return result.ShouldOpenSharepointOnlinePage; }
        set { SetShouldOpenSharepointOnlinePage(value); }
      }
      public Builder SetShouldOpenSharepointOnlinePage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenSharepointOnlinePage = true;
        result.shouldOpenSharepointOnlinePage_ = value;
        return this;
      }
      public Builder ClearShouldOpenSharepointOnlinePage() {
        PrepareBuilder();
        result.hasShouldOpenSharepointOnlinePage = false;
        // Restores true, the unset value of this field, while marking it absent so it is not
        // written.
        result.shouldOpenSharepointOnlinePage_ = true;
        return this;
      }
      
      public bool HasShouldOverwrite {
        get { return result.hasShouldOverwrite; }
      }
      public bool ShouldOverwrite {
        get { return result.ShouldOverwrite; }
        set { SetShouldOverwrite(value); }
      }
      public Builder SetShouldOverwrite(bool value) {
        PrepareBuilder();
        result.hasShouldOverwrite = true;
        result.shouldOverwrite_ = value;
        return this;
      }
      public Builder ClearShouldOverwrite() {
        PrepareBuilder();
        result.hasShouldOverwrite = false;
        result.shouldOverwrite_ = false;
        return this;
      }
    }
    /// <summary>
    /// Discards the comparison; reading the holder's Descriptor only forces that class's static
    /// initialization to run before this type is used.
    /// </summary>
    static FileActionSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
