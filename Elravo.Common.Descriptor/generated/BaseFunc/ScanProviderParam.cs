// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ScanProviderParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanProviderParam : pb::GeneratedMessage<ScanProviderParam, ScanProviderParam.Builder> {
    /// <summary>
    /// Holds the settings for one scan request as an immutable protocol buffer message with a
    /// mutable Builder. Each field pairs a value with a has-flag, and only fields whose flag is set
    /// are written, sized or merged. Parsing goes from the static ParseFrom overloads into
    /// Builder.MergeFrom, which reads tags into the builder's working instance and finishes with
    /// BuildParsed. The Builder shares its result with a prototype or the default until the first
    /// change, when PrepareBuilder copies it. BuildPartial then marks the result shared again, so
    /// later edits copy it instead of altering a message already returned.
    /// </summary>
    private ScanProviderParam() { }
    /// <summary>
    /// Shared empty message with no has-flag set; Builder() and Clear() point at it, and MergeFrom
    /// compares against it by reference so it can skip merging it.
    /// </summary>
    private static readonly ScanProviderParam defaultInstance = new ScanProviderParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so MergeFrom can binary-search a field name; each entry lines up with
    /// the tag at the same index in _scanProviderParamFieldTags, and WriteTo picks names by index,
    /// e.g. index 5 for scan_param.
    /// </summary>
    private static readonly string[] _scanProviderParamFieldNames = new string[] { "application_name", "cache_dir", "decrypted_user_authentication_info", "file_transfer_setting", "scan_data_transfer_mode", "scan_param", "scannedCount", "should_use_barcode" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: application_name is
    /// field 6, length-delimited, so 6&lt;&lt;3|2 = 50; scannedCount is field 8, varint, so
    /// 8&lt;&lt;3|0 = 64.
    /// </summary>
    private static readonly uint[] _scanProviderParamFieldTags = new uint[] { 50, 34, 42, 26, 16, 10, 64, 56 };
    public static ScanProviderParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanProviderParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanProviderParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Reads a static field of the Proto.ScanProviderParam class, which is filled when that class
      // initialises; the static constructor at the end of this class forces that to happen first.
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanProviderParam, ScanProviderParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__FieldAccessorTable; }
    }

    public const int ScanParamFieldNumber = 1;
    private bool hasScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam scanParam_;
    public bool HasScanParam {
      get { return hasScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
      // Never returns null: an unset sub-message reads as ScanParam.DefaultInstance, so only
      // HasScanParam tells absent from empty.
      get { return scanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    public const int ScanDataTransferModeFieldNumber = 2;
    private bool hasScanDataTransferMode;
    /// <summary>
    /// An unset mode reads as TRANSFERMODE_FILE, and ClearScanDataTransferMode restores the same
    /// value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanDataTransferMode scanDataTransferMode_ = global::Elravo.Common.Descriptor.Element.ScanDataTransferMode.TRANSFERMODE_FILE;
    public bool HasScanDataTransferMode {
      get { return hasScanDataTransferMode; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanDataTransferMode ScanDataTransferMode {
      get { return scanDataTransferMode_; }
    }

    public const int FileTransferSettingFieldNumber = 3;
    private bool hasFileTransferSetting;
    private global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting fileTransferSetting_;
    public bool HasFileTransferSetting {
      get { return hasFileTransferSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting FileTransferSetting {
      // Same fallback as ScanParam: null becomes the shared default, so check
      // HasFileTransferSetting.
      get { return fileTransferSetting_ ?? global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.DefaultInstance; }
    }

    public const int CacheDirFieldNumber = 4;
    private bool hasCacheDir;
    private string cacheDir_ = "";
    public bool HasCacheDir {
      get { return hasCacheDir; }
    }
    public string CacheDir {
      get { return cacheDir_; }
    }

    public const int DecryptedUserAuthenticationInfoFieldNumber = 5;
    private bool hasDecryptedUserAuthenticationInfo;
    private global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo decryptedUserAuthenticationInfo_;
    public bool HasDecryptedUserAuthenticationInfo {
      get { return hasDecryptedUserAuthenticationInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo DecryptedUserAuthenticationInfo {
      // Same fallback to the shared default when unset.
      get { return decryptedUserAuthenticationInfo_ ?? global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.DefaultInstance; }
    }

    public const int ApplicationNameFieldNumber = 6;
    private bool hasApplicationName;
    private string applicationName_ = "";
    public bool HasApplicationName {
      get { return hasApplicationName; }
    }
    public string ApplicationName {
      get { return applicationName_; }
    }

    public const int ShouldUseBarcodeFieldNumber = 7;
    private bool hasShouldUseBarcode;
    private bool shouldUseBarcode_ = false;
    public bool HasShouldUseBarcode {
      get { return hasShouldUseBarcode; }
    }
    public bool ShouldUseBarcode {
      get { return shouldUseBarcode_; }
    }

    public const int ScannedCountFieldNumber = 8;
    private bool hasScannedCount;
    private int scannedCount_ = 0;
    public bool HasScannedCount {
      get { return hasScannedCount; }
    }
    public int ScannedCount {
      get { return scannedCount_; }
    }

    /// <summary>
    /// True only when scan_param and cache_dir are both flagged and every sub-message that is
    /// present is itself initialized; optional sub-messages that are unset are not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasScanParam) return false;
        if (!hasCacheDir) return false;
        if (HasScanParam) {
          if (!ScanParam.IsInitialized) return false;
        }
        if (HasFileTransferSetting) {
          if (!FileTransferSetting.IsInitialized) return false;
        }
        if (HasDecryptedUserAuthenticationInfo) {
          if (!DecryptedUserAuthenticationInfo.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's size, including the size of each present sub-message,
      // before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _scanProviderParamFieldNames;
      // Fields go out in field-number order, 1 to 8, each only when its has-flag is set, so a
      // field set explicitly to its default value is still written.
      if (hasScanParam) {
        output.WriteMessage(1, field_names[5], ScanParam);
      }
      if (hasScanDataTransferMode) {
        output.WriteEnum(2, field_names[4], (int) ScanDataTransferMode, ScanDataTransferMode);
      }
      if (hasFileTransferSetting) {
        output.WriteMessage(3, field_names[3], FileTransferSetting);
      }
      if (hasCacheDir) {
        output.WriteString(4, field_names[1], CacheDir);
      }
      if (hasDecryptedUserAuthenticationInfo) {
        output.WriteMessage(5, field_names[2], DecryptedUserAuthenticationInfo);
      }
      if (hasApplicationName) {
        output.WriteString(6, field_names[0], ApplicationName);
      }
      if (hasShouldUseBarcode) {
        output.WriteBool(7, field_names[7], ShouldUseBarcode);
      }
      if (hasScannedCount) {
        output.WriteInt32(8, field_names[6], ScannedCount);
      }
      // Fields not recognised during parsing are written after the known ones, so they survive a
      // parse and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once CalcSerializedSize stores a value, it and SerializedSize
    /// return that value on every later call without counting again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag and encoded payload of each flagged field, then adds the unknown fields, and
    /// stores the total in memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ScanParam);
      }
      if (hasScanDataTransferMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ScanDataTransferMode);
      }
      if (hasFileTransferSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, FileTransferSetting);
      }
      if (hasCacheDir) {
        size += pb::CodedOutputStream.ComputeStringSize(4, CacheDir);
      }
      if (hasDecryptedUserAuthenticationInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DecryptedUserAuthenticationInfo);
      }
      if (hasApplicationName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, ApplicationName);
      }
      if (hasShouldUseBarcode) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, ShouldUseBarcode);
      }
      if (hasScannedCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, ScannedCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ScanProviderParam ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts a fresh builder on the shared default, merges the input
      // into it and finishes with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanProviderParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so several messages can be read
      // one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanProviderParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanProviderParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; whether it may be changed is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private ScanProviderParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change, so no fields are copied up
    /// front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanProviderParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanProviderParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default; nothing is allocated until the first setter or merge calls
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanProviderParam cloneFrom) {
        // Shares cloneFrom as read-only, so changes made through this builder copy it first and
        // never alter the prototype.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a returned message or another builder, so any change
      /// must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanProviderParam result;

      /// <summary>
      /// Every mutator calls this first. When result is shared, it makes a fresh empty message,
      /// clears the flag and merges the old contents in. The flag must be cleared before MergeFrom,
      /// because MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private ScanProviderParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanProviderParam original = result;
          result = new ScanProviderParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ScanProviderParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default, so a message returned earlier by BuildPartial is left
        // untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a result still being edited is copied into a new
      /// builder, so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.Descriptor; }
      }

      public override ScanProviderParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized, so required fields may be missing. Setting the flag makes
      /// the next change copy first, which keeps the returned message unchanged; two calls with no
      /// edit between them return the same instance.
      /// </summary>
      public override ScanProviderParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type are handed to the base class merge.
        if (other is ScanProviderParam) {
          return MergeFrom((ScanProviderParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ScanProviderParam other) {
        // Merging the shared default changes nothing, so this returns before PrepareBuilder can
        // copy a shared result.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.DefaultInstance) return this;
        PrepareBuilder();
        // Sub-messages are merged into any existing value, scalar and string fields present in
        // other overwrite the current value, and fields unset in other are left alone.
        if (other.HasScanParam) {
          MergeScanParam(other.ScanParam);
        }
        if (other.HasScanDataTransferMode) {
          ScanDataTransferMode = other.ScanDataTransferMode;
        }
        if (other.HasFileTransferSetting) {
          MergeFileTransferSetting(other.FileTransferSetting);
        }
        if (other.HasCacheDir) {
          CacheDir = other.CacheDir;
        }
        if (other.HasDecryptedUserAuthenticationInfo) {
          MergeDecryptedUserAuthenticationInfo(other.DecryptedUserAuthenticationInfo);
        }
        if (other.HasApplicationName) {
          ApplicationName = other.ApplicationName;
        }
        if (other.HasShouldUseBarcode) {
          ShouldUseBarcode = other.ShouldUseBarcode;
        }
        if (other.HasScannedCount) {
          ScannedCount = other.ScannedCount;
        }
        // Unknown fields of other are merged in as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Uses the empty registry, so no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends, or until an end-group tag closes this message when it is
      /// embedded as a group, and sends each tag to its field case.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created from the current unknown fields only when the first unrecognised field appears,
        // and stored back only on return.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name means the input names its fields instead of numbering
          // them. The name is mapped to its numeric tag through the sorted name table, e.g.
          // cache_dir is found at index 1 and becomes tag 34; a name with no match is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanProviderParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanProviderParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that carries no name is invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message, and pending unknown fields are saved before
              // returning. Any other unmatched tag is kept as unknown, including a known field
              // number arriving with a different wire type, since its tag value differs.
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
            case 10: {
              // Repeated occurrences of field 1 merge: the existing value is copied into the
              // sub-builder before the new bytes are read over it. BuildPartial leaves the
              // required-field check to this message's IsInitialized, which checks sub-messages
              // that are present.
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasScanParam) {
                subBuilder.MergeFrom(ScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the property setter, which also sets hasScanParam.
              ScanParam = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum fills the field only for a value the enum defines. An undefined number is
              // kept as an unknown varint under field 2, so a later WriteTo emits it again, and
              // hasScanDataTransferMode keeps its previous value.
              if(input.ReadEnum(ref result.scanDataTransferMode_, out unknown)) {
                result.hasScanDataTransferMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.CreateBuilder();
              if (result.hasFileTransferSetting) {
                subBuilder.MergeFrom(FileTransferSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Same merge-then-set pattern as field 1.
              FileTransferSetting = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Strings and scalars are read straight into the working instance's fields, which is
              // possible because PrepareBuilder has already made that instance private to this
              // builder; the has-flag takes the read call's return value.
              result.hasCacheDir = input.ReadString(ref result.cacheDir_);
              break;
            }
            case 42: {
              global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.CreateBuilder();
              if (result.hasDecryptedUserAuthenticationInfo) {
                subBuilder.MergeFrom(DecryptedUserAuthenticationInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Same merge-then-set pattern as field 1.
              DecryptedUserAuthenticationInfo = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              result.hasApplicationName = input.ReadString(ref result.applicationName_);
              break;
            }
            case 56: {
              result.hasShouldUseBarcode = input.ReadBool(ref result.shouldUseBarcode_);
              break;
            }
            case 64: {
              result.hasScannedCount = input.ReadInt32(ref result.scannedCount_);
              break;
            }
          }
        }

        // Reached when the stream runs out; pending unknown fields are saved, as in the end-group
        // case.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasScanParam {
        get { return result.hasScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
        get { return result.ScanParam; }
        set { SetScanParam(value); }
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        // Null is rejected; otherwise the given message is stored as it is.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanParam = true;
        result.scanParam_ = value;
        return this;
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
        // The value stored is the result of builderForValue.Build() at the time of the call.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanParam = true;
        result.scanParam_ = builderForValue.Build();
        return this;
      }
      public Builder MergeScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default value is already present: if scan_param holds A, merging
        // B gives A with B's set fields laid over it; if it is unset or the shared default, B
        // simply replaces it.
        if (result.hasScanParam &&
            result.scanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.scanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.scanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.scanParam_ = value;
        }
        result.hasScanParam = true;
        return this;
      }
      public Builder ClearScanParam() {
        PrepareBuilder();
        result.hasScanParam = false;
        // With the value nulled, the ScanParam getter falls back to the default instance.
        result.scanParam_ = null;
        return this;
      }

      public bool HasScanDataTransferMode {
        get { return result.hasScanDataTransferMode; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanDataTransferMode ScanDataTransferMode {
        get { return result.ScanDataTransferMode; }
        set { SetScanDataTransferMode(value); }
      }
      public Builder SetScanDataTransferMode(global::Elravo.Common.Descriptor.Element.ScanDataTransferMode value) {
        PrepareBuilder();
        result.hasScanDataTransferMode = true;
        result.scanDataTransferMode_ = value;
        return this;
      }
      public Builder ClearScanDataTransferMode() {
        PrepareBuilder();
        result.hasScanDataTransferMode = false;
        // Resets to the same value the field starts with.
        result.scanDataTransferMode_ = global::Elravo.Common.Descriptor.Element.ScanDataTransferMode.TRANSFERMODE_FILE;
        return this;
      }

      public bool HasFileTransferSetting {
        get { return result.hasFileTransferSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting FileTransferSetting {
        get { return result.FileTransferSetting; }
        set { SetFileTransferSetting(value); }
      }
      public Builder SetFileTransferSetting(global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileTransferSetting = true;
        result.fileTransferSetting_ = value;
        return this;
      }
      public Builder SetFileTransferSetting(global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileTransferSetting = true;
        result.fileTransferSetting_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFileTransferSetting(global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge rule as MergeScanParam.
        if (result.hasFileTransferSetting &&
            result.fileTransferSetting_ != global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.DefaultInstance) {
            result.fileTransferSetting_ = global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.CreateBuilder(result.fileTransferSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.fileTransferSetting_ = value;
        }
        result.hasFileTransferSetting = true;
        return this;
      }
      public Builder ClearFileTransferSetting() {
        PrepareBuilder();
        result.hasFileTransferSetting = false;
        // With the value nulled, the getter falls back to the shared default.
        result.fileTransferSetting_ = null;
        return this;
      }

      public bool HasCacheDir {
        get { return result.hasCacheDir; }
      }
      public string CacheDir {
        get { return result.CacheDir; }
        set { SetCacheDir(value); }
      }
      public Builder SetCacheDir(string value) {
        // Null throws, but an empty string is accepted and sets the flag, which is enough for
        // IsInitialized's cache_dir check.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCacheDir = true;
        result.cacheDir_ = value;
        return this;
      }
      public Builder ClearCacheDir() {
        PrepareBuilder();
        result.hasCacheDir = false;
        result.cacheDir_ = "";
        return this;
      }

      public bool HasDecryptedUserAuthenticationInfo {
        get { return result.hasDecryptedUserAuthenticationInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo DecryptedUserAuthenticationInfo {
        get { return result.DecryptedUserAuthenticationInfo; }
        set { SetDecryptedUserAuthenticationInfo(value); }
      }
      public Builder SetDecryptedUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDecryptedUserAuthenticationInfo = true;
        result.decryptedUserAuthenticationInfo_ = value;
        return this;
      }
      public Builder SetDecryptedUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDecryptedUserAuthenticationInfo = true;
        result.decryptedUserAuthenticationInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDecryptedUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge rule as MergeScanParam.
        if (result.hasDecryptedUserAuthenticationInfo &&
            result.decryptedUserAuthenticationInfo_ != global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.DefaultInstance) {
            result.decryptedUserAuthenticationInfo_ = global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.CreateBuilder(result.decryptedUserAuthenticationInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.decryptedUserAuthenticationInfo_ = value;
        }
        result.hasDecryptedUserAuthenticationInfo = true;
        return this;
      }
      public Builder ClearDecryptedUserAuthenticationInfo() {
        PrepareBuilder();
        result.hasDecryptedUserAuthenticationInfo = false;
        result.decryptedUserAuthenticationInfo_ = null;
        return this;
      }

      public bool HasApplicationName {
        get { return result.hasApplicationName; }
      }
      public string ApplicationName {
        get { return result.ApplicationName; }
        set { SetApplicationName(value); }
      }
      public Builder SetApplicationName(string value) {
        // Null throws; an empty string still marks the field present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationName = true;
        result.applicationName_ = value;
        return this;
      }
      public Builder ClearApplicationName() {
        PrepareBuilder();
        result.hasApplicationName = false;
        result.applicationName_ = "";
        return this;
      }

      public bool HasShouldUseBarcode {
        get { return result.hasShouldUseBarcode; }
      }
      public bool ShouldUseBarcode {
        get { return result.ShouldUseBarcode; }
        set { SetShouldUseBarcode(value); }
      }
      public Builder SetShouldUseBarcode(bool value) {
        PrepareBuilder();
        result.hasShouldUseBarcode = true;
        result.shouldUseBarcode_ = value;
        return this;
      }
      public Builder ClearShouldUseBarcode() {
        PrepareBuilder();
        result.hasShouldUseBarcode = false;
        // Resets to false, so the getter reads the same whether the field was cleared or never
        // set.
        result.shouldUseBarcode_ = false;
        return this;
      }

      public bool HasScannedCount {
        get { return result.hasScannedCount; }
      }
      public int ScannedCount {
        get { return result.ScannedCount; }
        set { SetScannedCount(value); }
      }
      public Builder SetScannedCount(int value) {
        // Any int is stored, including negatives, which as int32 varints take ten bytes on the
        // wire.
        PrepareBuilder();
        result.hasScannedCount = true;
        result.scannedCount_ = value;
        return this;
      }
      public Builder ClearScannedCount() {
        PrepareBuilder();
        result.hasScannedCount = false;
        result.scannedCount_ = 0;
        return this;
      }

    }
    static ScanProviderParam() {
      // The result of the comparison is discarded. Reading the Descriptor property forces the
      // Proto.ScanProviderParam class to initialise, which fills the descriptor and accessor table
      // returned by Descriptor and InternalFieldAccessors.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanProviderParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
