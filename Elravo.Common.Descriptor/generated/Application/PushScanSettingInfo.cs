// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PushScanSettingInfo : pb::GeneratedMessage<PushScanSettingInfo, PushScanSettingInfo.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the static default, from Builder, or
    /// from ParseFrom. Builder is the only code that writes the fields.
    /// </summary>
    private PushScanSettingInfo() { }
    /// <summary>
    /// This is the shared empty message. MakeReadOnly freezes its empty scanKeySettings_ list at
    /// startup, so the default can never gain elements through any path.
    /// </summary>
    private static readonly PushScanSettingInfo defaultInstance = new PushScanSettingInfo().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order for the parser's binary search. "is_set_push_scan" sits
    /// at index 0 with tag 8, and "scan_key_settings" sits at index 1 with tag 18.
    /// </summary>
    private static readonly string[] _pushScanSettingInfoFieldNames = new string[] { "is_set_push_scan", "scan_key_settings" };
    /// <summary>
    /// Field 1 is a varint bool, so its tag is 1 &lt;&lt; 3 | 0 = 8. Each ScanKeySetting in field 2
    /// is length-delimited, so its tag is 2 &lt;&lt; 3 | 2 = 18. These must match the case labels
    /// in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _pushScanSettingInfoFieldTags = new uint[] { 8, 18 };
    public static PushScanSettingInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushScanSettingInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PushScanSettingInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PushScanSettingInfo, PushScanSettingInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// FILE is 0 and is also the field default, so an unset ScanKeyType reads as FILE and only
      /// HasScanKeyType tells the difference. An unlisted wire value is kept as unknown field 1 and
      /// never reaches the field.
      /// </summary>
      public enum ScanKeyType {
        FILE = 0,
        EMAIL = 1,
        OCR = 2,
        IMAGE = 3,
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class ScanKeySetting : pb::GeneratedMessage<ScanKeySetting, ScanKeySetting.Builder> {
        /// <summary>
        /// The constructor is private; ScanKeySetting instances are created only by their own
        /// default, by their Builder, or by ParseFrom.
        /// </summary>
        private ScanKeySetting() { }
        /// <summary>
        /// This is the shared empty ScanKeySetting with all six fields unset. Because the required
        /// fields are missing, its IsInitialized is false.
        /// </summary>
        private static readonly ScanKeySetting defaultInstance = new ScanKeySetting().MakeReadOnly();
        /// <summary>
        /// The six names are sorted by ordinal comparison, not by field number. The tag array runs
        /// in parallel, so a name lookup for "photo_scan_param" finds index 3 and becomes tag 42,
        /// and "scan_key_type" finds index 4 and becomes tag 8.
        /// </summary>
        private static readonly string[] _scanKeySettingFieldNames = new string[] { "current_preset_type", "document_scan_param", "file_action_setting", "photo_scan_param", "scan_key_type", "scan_param" };
        /// <summary>
        /// Fields 1 and 4 are enums sent as varints, giving tags 8 and 32. Fields 2, 3, 5 and 6 are
        /// nested messages sent length-delimited, giving 2 &lt;&lt; 3 | 2 = 18, 26, 42 and 50.
        /// </summary>
        private static readonly uint[] _scanKeySettingFieldTags = new uint[] { 32, 50, 26, 42, 8, 18 };
        public static ScanKeySetting DefaultInstance {
          get { return defaultInstance; }
        }

        public override ScanKeySetting DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override ScanKeySetting ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<ScanKeySetting, ScanKeySetting.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__FieldAccessorTable; }
        }

        public const int ScanKeyTypeFieldNumber = 1;
        private bool hasScanKeyType;
        private global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType scanKeyType_ = global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType.FILE;
        public bool HasScanKeyType {
          get { return hasScanKeyType; }
        }
        public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType ScanKeyType {
          get { return scanKeyType_; }
        }

        public const int ScanParamFieldNumber = 2;
        private bool hasScanParam;
        /// <summary>
        /// The field stays null until it is set or parsed. Readers go through the ScanParam
        /// property, which replaces null with the shared default.
        /// </summary>
        private global::Elravo.Common.Descriptor.BaseFunc.ScanParam scanParam_;
        public bool HasScanParam {
          get { return hasScanParam; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
          // This getter never returns null; an unset field yields ScanParam.DefaultInstance.
          // HasScanParam is therefore the only reliable test for whether field 2 was supplied.
          get { return scanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
        }

        public const int FileActionSettingFieldNumber = 3;
        private bool hasFileActionSetting;
        private global::Elravo.Common.Descriptor.Application.FileActionSetting fileActionSetting_;
        public bool HasFileActionSetting {
          get { return hasFileActionSetting; }
        }
        public global::Elravo.Common.Descriptor.Application.FileActionSetting FileActionSetting {
          // Like ScanParam, this getter falls back to the FileActionSetting default when the field
          // is null, so callers must check HasFileActionSetting to tell a missing value from an
          // empty one.
          get { return fileActionSetting_ ?? global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance; }
        }

        public const int CurrentPresetTypeFieldNumber = 4;
        private bool hasCurrentPresetType;
        /// <summary>
        /// The default is the NULL member of PresetSettingType, and an unset field reads as that
        /// member.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.PresetSettingType currentPresetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
        public bool HasCurrentPresetType {
          get { return hasCurrentPresetType; }
        }
        public global::Elravo.Common.Descriptor.Element.PresetSettingType CurrentPresetType {
          get { return currentPresetType_; }
        }

        public const int PhotoScanParamFieldNumber = 5;
        private bool hasPhotoScanParam;
        /// <summary>
        /// Fields 5 and 6 have the same ScanParam type as field 2 but are separate optional fields,
        /// each with its own flag, tag and merge method.
        /// </summary>
        private global::Elravo.Common.Descriptor.BaseFunc.ScanParam photoScanParam_;
        public bool HasPhotoScanParam {
          get { return hasPhotoScanParam; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PhotoScanParam {
          get { return photoScanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
        }

        public const int DocumentScanParamFieldNumber = 6;
        private bool hasDocumentScanParam;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanParam documentScanParam_;
        public bool HasDocumentScanParam {
          get { return hasDocumentScanParam; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanParam DocumentScanParam {
          get { return documentScanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
        }

        /// <summary>
        /// Three fields are required: ScanKeyType, ScanParam and FileActionSetting, and a message
        /// missing any of them is uninitialized. Every nested message that is set, whether required
        /// or optional, must also be initialized, so a gap inside a set PhotoScanParam makes this
        /// return false too.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasScanKeyType) return false;
            if (!hasScanParam) return false;
            if (!hasFileActionSetting) return false;
            if (HasScanParam) {
              if (!ScanParam.IsInitialized) return false;
            }
            if (HasFileActionSetting) {
              if (!FileActionSetting.IsInitialized) return false;
            }
            if (HasPhotoScanParam) {
              if (!PhotoScanParam.IsInitialized) return false;
            }
            if (HasDocumentScanParam) {
              if (!DocumentScanParam.IsInitialized) return false;
            }
            return true;
          }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          // The size is computed and cached before writing. The write itself does not use the
          // number.
          CalcSerializedSize();
          string[] field_names = _scanKeySettingFieldNames;
          // Fields are written in ascending field-number order from 1 to 6, whatever order they
          // were set in. Each field_names index comes from the sorted name table; for example,
          // field 1 uses index 4.
          if (hasScanKeyType) {
            output.WriteEnum(1, field_names[4], (int) ScanKeyType, ScanKeyType);
          }
          if (hasScanParam) {
            // The has flag guarantees a real value here, so the getter's default fallback is never
            // what gets written.
            output.WriteMessage(2, field_names[5], ScanParam);
          }
          if (hasFileActionSetting) {
            output.WriteMessage(3, field_names[2], FileActionSetting);
          }
          if (hasCurrentPresetType) {
            output.WriteEnum(4, field_names[0], (int) CurrentPresetType, CurrentPresetType);
          }
          if (hasPhotoScanParam) {
            output.WriteMessage(5, field_names[3], PhotoScanParam);
          }
          if (hasDocumentScanParam) {
            output.WriteMessage(6, field_names[1], DocumentScanParam);
          }
          // Unknown fields, including enum numbers the parser did not recognize for fields 1 and
          // 4, are written after all known fields.
          UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// The value -1 marks the size as not computed. Once set, the cache is never cleared, so it
        /// assumes the instance is not changed after its size is first requested.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            return CalcSerializedSize();
          }
        }

        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Only set fields are counted. For example, a ScanKeyType of IMAGE (3) costs 2 bytes. A
          // ScanParam with a 10-byte body costs 12 (tag, a length byte of 10, and the body). An
          // empty FileActionSetting costs 2 (tag and a zero length). The total is 16 bytes before
          // unknown fields.
          size = 0;
          if (hasScanKeyType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ScanKeyType);
          }
          if (hasScanParam) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ScanParam);
          }
          if (hasFileActionSetting) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, FileActionSetting);
          }
          if (hasCurrentPresetType) {
            size += pb::CodedOutputStream.ComputeEnumSize(4, (int) CurrentPresetType);
          }
          if (hasPhotoScanParam) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, PhotoScanParam);
          }
          if (hasDocumentScanParam) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, DocumentScanParam);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Each ParseFrom overload merges the input into a new builder and finishes with
        /// BuildParsed. The delimited variants read a length prefix first and consume only that
        /// many bytes.
        /// </summary>
        public static ScanKeySetting ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static ScanKeySetting ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static ScanKeySetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ScanKeySetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// There is no repeated field to freeze, so nothing needs locking and the same instance is
        /// returned.
        /// </summary>
        private ScanKeySetting MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The builder begins by sharing this instance as read-only, and nothing is copied until a
        /// setter or merge runs.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(ScanKeySetting prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<ScanKeySetting, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          public Builder() {
            // The builder starts from the shared default and is marked read-only, so the first
            // mutation copies instead of editing the default.
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(ScanKeySetting cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          private bool resultIsReadOnly;
          private ScanKeySetting result;

          /// <summary>
          /// This is the copy-on-write step. A shared result is replaced by a new ScanKeySetting,
          /// and the original is merged into it. Because the new instance has no fields set, the
          /// Merge* methods take their plain-assignment branch and carry nested messages over by
          /// reference. The flag is cleared before MergeFrom so its own PrepareBuilder call does
          /// nothing.
          /// </summary>
          private ScanKeySetting PrepareBuilder() {
            if (resultIsReadOnly) {
              ScanKeySetting original = result;
              result = new ScanKeySetting();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override ScanKeySetting MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Clear points the builder back at the shared default; earlier edits are dropped, not
          /// undone.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A builder whose result is still shared can share it again. A builder holding private
          /// edits copies them through MergeFrom so the two builders never write into the same
          /// instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.Descriptor; }
          }

          public override ScanKeySetting DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.DefaultInstance; }
          }

          /// <summary>
          /// The current instance is returned without checking IsInitialized, so a result missing
          /// required fields can come out of here. Marking it shared makes the next setter copy
          /// first.
          /// </summary>
          public override ScanKeySetting BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// Any other message type goes to the base class's reflective merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is ScanKeySetting) {
              return MergeFrom((ScanKeySetting) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Scalar and enum fields set on other overwrite values here. Nested message fields are
          /// merged into any existing value through the Merge* methods rather than replaced. Unset
          /// fields on other leave current values in place, and unknown fields are combined.
          /// </summary>
          public override Builder MergeFrom(ScanKeySetting other) {
            if (other == global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasScanKeyType) {
              ScanKeyType = other.ScanKeyType;
            }
            if (other.HasScanParam) {
              MergeScanParam(other.ScanParam);
            }
            if (other.HasFileActionSetting) {
              MergeFileActionSetting(other.FileActionSetting);
            }
            if (other.HasCurrentPresetType) {
              CurrentPresetType = other.CurrentPresetType;
            }
            if (other.HasPhotoScanParam) {
              MergePhotoScanParam(other.PhotoScanParam);
            }
            if (other.HasDocumentScanParam) {
              MergeDocumentScanParam(other.DocumentScanParam);
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            // The parse loop appends onto whatever the builder already holds: scalars are
            // overwritten and nested messages are merged. Zero tags that carry a field name are
            // translated through the sorted table, and names that are not found go to unknown
            // fields.
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_scanKeySettingFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _scanKeySettingFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // A zero tag reaches the switch only when no field name came with it, and the wire
                // format does not allow that.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes this message when it is being read as a group. Unknown
                  // fields gathered so far are stored before the early return.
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
                case 8: {
                  object unknown;
                  // Tag 8 is field 1. A listed value is stored and its flag set. An unlisted
                  // number leaves ScanKeyType unchanged and is kept as unknown varint field 1, so
                  // WriteTo still emits it.
                  if(input.ReadEnum(ref result.scanKeyType_, out unknown)) {
                    result.hasScanKeyType = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(1, (ulong)(int)unknown);
                  }
                  break;
                }
                case 18: {
                  // Tag 18 is field 2. If field 2 was already read, the new bytes are merged into
                  // the earlier value instead of replacing it, so two partial occurrences combine
                  // into one ScanParam.
                  global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
                  if (result.hasScanParam) {
                    subBuilder.MergeFrom(ScanParam);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  // The assignment goes through SetScanParam, which sets the has flag.
                  // BuildPartial is used so an incomplete ScanParam is still stored, and
                  // completeness is judged later by IsInitialized.
                  ScanParam = subBuilder.BuildPartial();
                  break;
                }
                case 26: {
                  // Tag 26 is field 3. The same merge-then-store steps apply, with
                  // FileActionSetting as the nested type.
                  global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.FileActionSetting.CreateBuilder();
                  if (result.hasFileActionSetting) {
                    subBuilder.MergeFrom(FileActionSetting);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  FileActionSetting = subBuilder.BuildPartial();
                  break;
                }
                case 32: {
                  object unknown;
                  // Tag 32 is field 4. An unlisted preset number is kept as unknown varint field
                  // 4, and CurrentPresetType keeps its previous value.
                  if(input.ReadEnum(ref result.currentPresetType_, out unknown)) {
                    result.hasCurrentPresetType = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(4, (ulong)(int)unknown);
                  }
                  break;
                }
                case 42: {
                  // Tag 42 is field 5. It uses ScanParam like field 2 but stores into
                  // PhotoScanParam with its own flag.
                  global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
                  if (result.hasPhotoScanParam) {
                    subBuilder.MergeFrom(PhotoScanParam);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  PhotoScanParam = subBuilder.BuildPartial();
                  break;
                }
                case 50: {
                  // Tag 50 is field 6. It is read the same way into DocumentScanParam.
                  global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
                  if (result.hasDocumentScanParam) {
                    subBuilder.MergeFrom(DocumentScanParam);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  DocumentScanParam = subBuilder.BuildPartial();
                  break;
                }
              }
            }

            // On normal end of input, unknown fields collected during the loop replace the
            // builder's unknown set; if none were collected, the set is left unchanged.
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          public bool HasScanKeyType {
            get { return result.hasScanKeyType; }
          }
          public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType ScanKeyType {
            get { return result.ScanKeyType; }
            // The setter forwards to SetScanKeyType so copy-on-write and the has flag are always
            // applied.
            set { SetScanKeyType(value); }
          }
          public Builder SetScanKeyType(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType value) {
            PrepareBuilder();
            result.hasScanKeyType = true;
            result.scanKeyType_ = value;
            return this;
          }
          /// <summary>
          /// Clearing resets the value to FILE and unsets the flag. ScanKeyType is required, so the
          /// message stops being initialized until it is set again.
          /// </summary>
          public Builder ClearScanKeyType() {
            PrepareBuilder();
            result.hasScanKeyType = false;
            result.scanKeyType_ = global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType.FILE;
            return this;
          }

          public bool HasScanParam {
            get { return result.hasScanParam; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
            get { return result.ScanParam; }
            set { SetScanParam(value); }
          }
          /// <summary>
          /// This replaces field 2 outright, unlike MergeScanParam. A null value is rejected before
          /// PrepareBuilder runs, so the builder is left untouched on failure.
          /// </summary>
          public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasScanParam = true;
            result.scanParam_ = value;
            return this;
          }
          /// <summary>
          /// The builder variant stores the result of builderForValue.Build() at call time.
          /// </summary>
          public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasScanParam = true;
            result.scanParam_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// When a value other than the shared default is already set, the two ScanParams are
          /// combined field by field through a ScanParam builder. Otherwise value is stored as it
          /// is. Either way the has flag ends up true.
          /// </summary>
          public Builder MergeScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasScanParam &&
                result.scanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
                result.scanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.scanParam_).MergeFrom(value).BuildPartial();
            } else {
              result.scanParam_ = value;
            }
            result.hasScanParam = true;
            return this;
          }
          /// <summary>
          /// Setting the field to null makes the getter fall back to the default. Because ScanParam
          /// is required, IsInitialized returns false afterwards.
          /// </summary>
          public Builder ClearScanParam() {
            PrepareBuilder();
            result.hasScanParam = false;
            result.scanParam_ = null;
            return this;
          }

          public bool HasFileActionSetting {
            get { return result.hasFileActionSetting; }
          }
          public global::Elravo.Common.Descriptor.Application.FileActionSetting FileActionSetting {
            get { return result.FileActionSetting; }
            set { SetFileActionSetting(value); }
          }
          /// <summary>
          /// This replaces field 3 outright; null is rejected before any state changes.
          /// </summary>
          public Builder SetFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasFileActionSetting = true;
            result.fileActionSetting_ = value;
            return this;
          }
          /// <summary>
          /// The builder variant stores builderForValue.Build() as field 3.
          /// </summary>
          public Builder SetFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasFileActionSetting = true;
            result.fileActionSetting_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// When a non-default value is already present, the two FileActionSettings are combined
          /// through a builder; otherwise value is stored directly.
          /// </summary>
          public Builder MergeFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasFileActionSetting &&
                result.fileActionSetting_ != global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance) {
                result.fileActionSetting_ = global::Elravo.Common.Descriptor.Application.FileActionSetting.CreateBuilder(result.fileActionSetting_).MergeFrom(value).BuildPartial();
            } else {
              result.fileActionSetting_ = value;
            }
            result.hasFileActionSetting = true;
            return this;
          }
          /// <summary>
          /// FileActionSetting is required, so clearing it leaves the message uninitialized until
          /// it is set again.
          /// </summary>
          public Builder ClearFileActionSetting() {
            PrepareBuilder();
            result.hasFileActionSetting = false;
            result.fileActionSetting_ = null;
            return this;
          }

          public bool HasCurrentPresetType {
            get { return result.hasCurrentPresetType; }
          }
          public global::Elravo.Common.Descriptor.Element.PresetSettingType CurrentPresetType {
            get { return result.CurrentPresetType; }
            set { SetCurrentPresetType(value); }
          }
          /// <summary>
          /// There is no null check because the value is an enum. Any value, listed or not, is
          /// stored and marked set.
          /// </summary>
          public Builder SetCurrentPresetType(global::Elravo.Common.Descriptor.Element.PresetSettingType value) {
            PrepareBuilder();
            result.hasCurrentPresetType = true;
            result.currentPresetType_ = value;
            return this;
          }
          /// <summary>
          /// Clearing resets the value to NULL and unsets the flag, so field 4 is left out of both
          /// WriteTo and the size.
          /// </summary>
          public Builder ClearCurrentPresetType() {
            PrepareBuilder();
            result.hasCurrentPresetType = false;
            result.currentPresetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
            return this;
          }

          public bool HasPhotoScanParam {
            get { return result.hasPhotoScanParam; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PhotoScanParam {
            get { return result.PhotoScanParam; }
            set { SetPhotoScanParam(value); }
          }
          /// <summary>
          /// This replaces PhotoScanParam outright; null is rejected before PrepareBuilder runs.
          /// </summary>
          public Builder SetPhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasPhotoScanParam = true;
            result.photoScanParam_ = value;
            return this;
          }
          public Builder SetPhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasPhotoScanParam = true;
            result.photoScanParam_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// An existing non-default PhotoScanParam is combined with value field by field; an unset
          /// or default one is simply replaced.
          /// </summary>
          public Builder MergePhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasPhotoScanParam &&
                result.photoScanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
                result.photoScanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.photoScanParam_).MergeFrom(value).BuildPartial();
            } else {
              result.photoScanParam_ = value;
            }
            result.hasPhotoScanParam = true;
            return this;
          }
          /// <summary>
          /// Field 5 is optional, so clearing it does not affect IsInitialized.
          /// </summary>
          public Builder ClearPhotoScanParam() {
            PrepareBuilder();
            result.hasPhotoScanParam = false;
            result.photoScanParam_ = null;
            return this;
          }

          public bool HasDocumentScanParam {
            get { return result.hasDocumentScanParam; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.ScanParam DocumentScanParam {
            get { return result.DocumentScanParam; }
            set { SetDocumentScanParam(value); }
          }
          /// <summary>
          /// This replaces DocumentScanParam outright; null is rejected first.
          /// </summary>
          public Builder SetDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasDocumentScanParam = true;
            result.documentScanParam_ = value;
            return this;
          }
          public Builder SetDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasDocumentScanParam = true;
            result.documentScanParam_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// Same merge rule as the other message fields: an existing non-default value is combined
          /// with value, otherwise value is stored.
          /// </summary>
          public Builder MergeDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasDocumentScanParam &&
                result.documentScanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
                result.documentScanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.documentScanParam_).MergeFrom(value).BuildPartial();
            } else {
              result.documentScanParam_ = value;
            }
            result.hasDocumentScanParam = true;
            return this;
          }
          /// <summary>
          /// Field 6 is optional, so clearing it leaves IsInitialized unaffected.
          /// </summary>
          public Builder ClearDocumentScanParam() {
            PrepareBuilder();
            result.hasDocumentScanParam = false;
            result.documentScanParam_ = null;
            return this;
          }

        }
        static ScanKeySetting() {
          // Reading the holder's Descriptor property makes the first use of ScanKeySetting also
          // initialize the class holding the descriptors and accessor tables.
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.Descriptor, null);
        }
      }

    }
    #endregion

    public const int IsSetPushScanFieldNumber = 1;
    private bool hasIsSetPushScan;
    /// <summary>
    /// The value defaults to false, so an unset flag and an explicit false read the same.
    /// HasIsSetPushScan distinguishes them, and IsInitialized requires the flag to be set.
    /// </summary>
    private bool isSetPushScan_ = false;
    public bool HasIsSetPushScan {
      get { return hasIsSetPushScan; }
    }
    public bool IsSetPushScan {
      get { return isSetPushScan_; }
    }

    public const int ScanKeySettingsFieldNumber = 2;
    /// <summary>
    /// This list belongs to the instance. It stays mutable while a builder owns the instance and is
    /// frozen by MakeReadOnly when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting> scanKeySettings_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting> ScanKeySettingsList {
      // Callers get a read-only view, so a built message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(scanKeySettings_); }
    }
    public int ScanKeySettingsCount {
      get { return scanKeySettings_.Count; }
    }
    public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting GetScanKeySettings(int index) {
      // An index outside 0 to Count-1 is rejected by the list indexer.
      return scanKeySettings_[index];
    }

    public override bool IsInitialized {
      get {
        // The bool is required. The list may be empty, but every element present must pass its own
        // IsInitialized, so one ScanKeySetting lacking FileActionSetting makes the whole message
        // uninitialized.
        if (!hasIsSetPushScan) return false;
        foreach (global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting element in ScanKeySettingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size cache is filled before writing. The write does not use the number.
      CalcSerializedSize();
      string[] field_names = _pushScanSettingInfoFieldNames;
      if (hasIsSetPushScan) {
        output.WriteBool(1, field_names[0], IsSetPushScan);
      }
      // An empty list writes nothing. Otherwise each element becomes its own field-2 record of tag
      // 18, a length, and the element's bytes, in list order.
      if (scanKeySettings_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], scanKeySettings_);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // For example, a set bool plus two elements with 4-byte and 6-byte bodies gives 2 + (1 + 1 +
      // 4) + (1 + 1 + 6) = 16 bytes, plus unknown fields.
      size = 0;
      if (hasIsSetPushScan) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsSetPushScan);
      }
      foreach (global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting element in ScanKeySettingsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a new builder and ends with BuildParsed. The delimited
    /// variants first read a length prefix and parse only that many bytes.
    /// </summary>
    public static PushScanSettingInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PushScanSettingInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PushScanSettingInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanSettingInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private PushScanSettingInfo MakeReadOnly() {
      // Freezing the list is what makes a built message immutable. A builder that edits after
      // BuildPartial copies into a new list through PrepareBuilder instead of touching this one.
      scanKeySettings_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance, frozen list included, until the first change forces a
    /// copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PushScanSettingInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PushScanSettingInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder starts from the shared default, whose list is frozen, so the first edit must
        // copy it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PushScanSettingInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private PushScanSettingInfo result;

      /// <summary>
      /// Copy-on-write step: the new instance gets a fresh, unfrozen list, and MergeFrom appends
      /// the original elements into it. The built message's frozen list is never edited, and its
      /// ScanKeySetting elements are shared by reference. The flag is cleared before MergeFrom so
      /// the nested PrepareBuilder call does nothing.
      /// </summary>
      private PushScanSettingInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PushScanSettingInfo original = result;
          result = new PushScanSettingInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PushScanSettingInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear points back at the shared default, dropping both the flag and any list edits made
      /// since the last copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A builder whose result is still shared can share it again. A builder holding private
      /// changes copies them, including the list elements, so the two builders keep separate lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Descriptor; }
      }

      public override PushScanSettingInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.DefaultInstance; }
      }

      /// <summary>
      /// The list is frozen as the message is handed out. A later Add on this builder first copies
      /// into a new list, so the returned message is unchanged. IsInitialized is not checked here.
      /// </summary>
      public override PushScanSettingInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PushScanSettingInfo) {
          return MergeFrom((PushScanSettingInfo) other);
        } else {
          // Any other message type goes through the base class's descriptor-driven merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PushScanSettingInfo other) {
        // Merging the shared default changes nothing, so the method returns before a copy is
        // forced.
        if (other == global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsSetPushScan) {
          // The bool is overwritten only when other has it set.
          IsSetPushScan = other.IsSetPushScan;
        }
        if (other.scanKeySettings_.Count != 0) {
          // Elements are appended, not replaced. A builder holding 2 settings merged with a
          // message holding 3 ends up with 5, in that order, and duplicates are kept.
          result.scanKeySettings_.Add(other.scanKeySettings_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Each tag-18 record adds one more list element, and an end-group tag ends the message
        // early. Name-based input is mapped through the sorted two-entry table first.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pushScanSettingInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pushScanSettingInfoFieldTags[field_ordinal];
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
              // A zero tag arrives here only without a usable field name, and the wire format does
              // not allow that.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, the end-group tag finishes it, after storing
              // any unknown fields found so far.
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
            case 8: {
              // Tag 8 is field 1. The has flag takes ReadBool's return value, so it is set only
              // when a value was read.
              result.hasIsSetPushScan = input.ReadBool(ref result.isSetPushScan_);
              break;
            }
            case 18: {
              // ReadMessageArray parses ScanKeySetting records, using the default instance as the
              // prototype, and appends them to the list. Repeated occurrences of tag 18 all add
              // entries; none replaces an earlier one.
              input.ReadMessageArray(tag, field_name, result.scanKeySettings_, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // On normal end of input, unknown fields collected in the loop are committed.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIsSetPushScan {
        get { return result.hasIsSetPushScan; }
      }
      public bool IsSetPushScan {
        get { return result.IsSetPushScan; }
        // The setter forwards to SetIsSetPushScan so copy-on-write and the has flag always apply.
        set { SetIsSetPushScan(value); }
      }
      public Builder SetIsSetPushScan(bool value) {
        PrepareBuilder();
        result.hasIsSetPushScan = true;
        result.isSetPushScan_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to false and unsets the flag. Field 1 is required, so the
      /// message becomes uninitialized until it is set again.
      /// </summary>
      public Builder ClearIsSetPushScan() {
        PrepareBuilder();
        result.hasIsSetPushScan = false;
        result.isSetPushScan_ = false;
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting> ScanKeySettingsList {
        // PrepareBuilder runs first, so the returned list is the builder's own unfrozen copy and
        // changes made through it go straight into the message being built.
        get { return PrepareBuilder().scanKeySettings_; }
      }
      public int ScanKeySettingsCount {
        // Reading needs no copy, so the count and indexed lookups below read result directly
        // without PrepareBuilder.
        get { return result.ScanKeySettingsCount; }
      }
      public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting GetScanKeySettings(int index) {
        return result.GetScanKeySettings(index);
      }
      public Builder SetScanKeySettings(int index, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting value) {
        // This replaces the element at index, which must already exist. Null is rejected before
        // any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.scanKeySettings_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores builderForValue.Build() at index, replacing the existing element.
      /// </summary>
      public Builder SetScanKeySettings(int index, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.scanKeySettings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddScanKeySettings(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting value) {
        // Appends one element at the end; null is rejected before the copy-on-write step.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.scanKeySettings_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends builderForValue.Build() at the end of the list.
      /// </summary>
      public Builder AddScanKeySettings(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.scanKeySettings_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in enumeration order after the existing ones.
      /// </summary>
      public Builder AddRangeScanKeySettings(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting> values) {
        PrepareBuilder();
        result.scanKeySettings_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the builder's own list. The frozen list of any message built earlier keeps its
      /// elements.
      /// </summary>
      public Builder ClearScanKeySettings() {
        PrepareBuilder();
        result.scanKeySettings_.Clear();
        return this;
      }

    }
    static PushScanSettingInfo() {
      // Touching the holder's Descriptor makes the first use of PushScanSettingInfo also
      // initialize the class that holds its descriptor and accessor table.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
