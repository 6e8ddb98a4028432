// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ExternalAppInfo : pb::GeneratedMessage<ExternalAppInfo, ExternalAppInfo.Builder> {
    /// <summary>
    /// Private so that instances come only from DefaultInstance or a Builder, which writes the
    /// fields of its own instance directly.
    /// </summary>
    private ExternalAppInfo() { }
    /// <summary>
    /// Shared empty message: new builders start from it, and MergeFrom compares against it by
    /// reference to skip empty merges.
    /// </summary>
    private static readonly ExternalAppInfo defaultInstance = new ExternalAppInfo().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, which is why the order differs from
    /// field-number order. external_app_setting, field 1, sits at index 2.
    /// </summary>
    private static readonly string[] _externalAppInfoFieldNames = new string[] { "application_name", "created_date", "external_app_setting", "is_custom" };
    /// <summary>
    /// Each entry is the tag for the name at the same index, computed as (field number &lt;&lt; 3)
    /// | wire type. For example, 18 = (2 &lt;&lt; 3) | 2 for the application_name string, 24 = (3
    /// &lt;&lt; 3) | 0 for the varint bool, and 10 = (1 &lt;&lt; 3) | 2 for the embedded message.
    /// </summary>
    private static readonly uint[] _externalAppInfoFieldTags = new uint[] { 18, 34, 10, 24 };
    public static ExternalAppInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExternalAppInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ExternalAppInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo.internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ExternalAppInfo, ExternalAppInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo.internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__FieldAccessorTable; }
    }

    public const int ExternalAppSettingFieldNumber = 1;
    private bool hasExternalAppSetting;
    /// <summary>
    /// Null while unset or cleared. The property below substitutes the shared empty
    /// ExternalAppSetting, so readers never see null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Application.ExternalAppSetting externalAppSetting_;
    public bool HasExternalAppSetting {
      get { return hasExternalAppSetting; }
    }
    public global::Elravo.Common.Descriptor.Application.ExternalAppSetting ExternalAppSetting {
      get { return externalAppSetting_ ?? global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance; }
    }

    public const int ApplicationNameFieldNumber = 2;
    private bool hasApplicationName;
    private string applicationName_ = "";
    public bool HasApplicationName {
      get { return hasApplicationName; }
    }
    public string ApplicationName {
      get { return applicationName_; }
    }

    public const int IsCustomFieldNumber = 3;
    private bool hasIsCustom;
    /// <summary>
    /// The presence flag separates an explicit false from an unset field; only the flag decides
    /// whether the field is written.
    /// </summary>
    private bool isCustom_ = false;
    public bool HasIsCustom {
      get { return hasIsCustom; }
    }
    public bool IsCustom {
      get { return isCustom_; }
    }

    public const int CreatedDateFieldNumber = 4;
    private bool hasCreatedDate;
    private string createdDate_ = "";
    public bool HasCreatedDate {
      get { return hasCreatedDate; }
    }
    public string CreatedDate {
      get { return createdDate_; }
    }

    /// <summary>
    /// All four fields are required, and the nested message must itself report initialized. The
    /// flag checks come first and return false before the nested check runs.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasExternalAppSetting) return false;
        if (!hasApplicationName) return false;
        if (!hasIsCustom) return false;
        if (!hasCreatedDate) return false;
        if (HasExternalAppSetting) {
          if (!ExternalAppSetting.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order. field_names is indexed by the sorted table, so field 1 uses
    /// index 2 and field 4 uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later size queries on this instance reuse it.
      CalcSerializedSize();
      string[] field_names = _externalAppInfoFieldNames;
      if (hasExternalAppSetting) {
        output.WriteMessage(1, field_names[2], ExternalAppSetting);
      }
      if (hasApplicationName) {
        output.WriteString(2, field_names[0], ApplicationName);
      }
      if (hasIsCustom) {
        output.WriteBool(3, field_names[3], IsCustom);
      }
      if (hasCreatedDate) {
        output.WriteString(4, field_names[1], CreatedDate);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since 0 is a valid size. It is never reset here, so it relies on
    /// the instance not changing after the first size query.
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
    /// Sums each present field with its tag. For example, IsCustom true adds 1 tag byte plus 1
    /// value byte, and ApplicationName "ab" adds 1 + 1 + 2 = 4. The nested message adds its own
    /// size plus its tag and length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasExternalAppSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ExternalAppSetting);
      }
      if (hasApplicationName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ApplicationName);
      }
      if (hasIsCustom) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsCustom);
      }
      if (hasCreatedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(4, CreatedDate);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads build through a fresh builder, merge the input, and finish with
    /// BuildParsed.
    /// </summary>
    public static ExternalAppInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message, so several messages can be read in turn from one
    /// stream.
    /// </summary>
    public static ExternalAppInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ExternalAppInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExternalAppInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. It is protected from later change only by the Builder setting
    /// resultIsReadOnly before handing it out.
    /// </summary>
    private ExternalAppInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance until its first change triggers a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ExternalAppInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ExternalAppInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ExternalAppInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with DefaultInstance, a prototype or a built message, and
      /// must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ExternalAppInfo result;

      /// <summary>
      /// Copy-on-write: clears the flag before MergeFrom so the nested PrepareBuilder call does not
      /// copy again, then copies the shared instance's set fields into a fresh one. Merging from
      /// DefaultInstance copies nothing.
      /// </summary>
      private ExternalAppInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ExternalAppInfo original = result;
          result = new ExternalAppInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ExternalAppInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared empty message instead of clearing in place, since the old result
      /// may already belong to a caller.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because both builders copy before writing. A mutable one
      /// is copied so the builders never share a writable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Descriptor; }
      }

      public override ExternalAppInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ExternalAppInfo.DefaultInstance; }
      }

      /// <summary>
      /// After this, the returned message is never changed by this builder: the next setter copies
      /// it first.
      /// </summary>
      public override ExternalAppInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types use the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ExternalAppInfo) {
          return MergeFrom((ExternalAppInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields set in other. The nested message is merged field by field rather than
      /// replaced, while scalar fields overwrite.
      /// </summary>
      public override Builder MergeFrom(ExternalAppInfo other) {
        if (other == global::Elravo.Common.Descriptor.Application.ExternalAppInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasExternalAppSetting) {
          MergeExternalAppSetting(other.ExternalAppSetting);
        }
        if (other.HasApplicationName) {
          ApplicationName = other.ApplicationName;
        }
        if (other.HasIsCustom) {
          IsCustom = other.IsCustom;
        }
        if (other.HasCreatedDate) {
          CreatedDate = other.CreatedDate;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end. The unknown-field builder is created lazily from the
      /// current UnknownFields and stored back on exit, including the early return on an end-group
      /// tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input carries tag 0 plus a field name. A known name is mapped to its tag
          // through the parallel tables; an unknown one is kept as an unknown field and the loop
          // continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_externalAppInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _externalAppInfoFieldTags[field_ordinal];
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
              // A zero tag without a name identifies no field, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group of an outer message,
              // so the rest of the stream is left to the caller.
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
              // A repeated occurrence of field 1 is merged into what was already read, not
              // replaced: the sub-builder is seeded with the current value before reading. The
              // setter then marks the field present.
              global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.ExternalAppSetting.CreateBuilder();
              if (result.hasExternalAppSetting) {
                subBuilder.MergeFrom(ExternalAppSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExternalAppSetting = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // ReadString's return value becomes the presence flag. Repeated strings and bools
              // overwrite, so the last occurrence wins.
              result.hasApplicationName = input.ReadString(ref result.applicationName_);
              break;
            }
            case 24: {
              result.hasIsCustom = input.ReadBool(ref result.isCustom_);
              break;
            }
            case 34: {
              result.hasCreatedDate = input.ReadString(ref result.createdDate_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasExternalAppSetting {
        get { return result.hasExternalAppSetting; }
      }
      public global::Elravo.Common.Descriptor.Application.ExternalAppSetting ExternalAppSetting {
        get { return result.ExternalAppSetting; }
        set { SetExternalAppSetting(value); }
      }
      public Builder SetExternalAppSetting(global::Elravo.Common.Descriptor.Application.ExternalAppSetting value) {
        // Null is rejected, so a present nested message is never null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalAppSetting = true;
        result.externalAppSetting_ = value;
        return this;
      }
      public Builder SetExternalAppSetting(global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExternalAppSetting = true;
        // The builder is built at this moment, so later changes to builderForValue do not reach
        // this message.
        result.externalAppSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges field by field only when a non-default value is already present. Otherwise the
      /// given instance is stored as is, for example on the first call or after
      /// ClearExternalAppSetting.
      /// </summary>
      public Builder MergeExternalAppSetting(global::Elravo.Common.Descriptor.Application.ExternalAppSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExternalAppSetting &&
            result.externalAppSetting_ != global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance) {
            result.externalAppSetting_ = global::Elravo.Common.Descriptor.Application.ExternalAppSetting.CreateBuilder(result.externalAppSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.externalAppSetting_ = value;
        }
        result.hasExternalAppSetting = true;
        return this;
      }
      public Builder ClearExternalAppSetting() {
        PrepareBuilder();
        result.hasExternalAppSetting = false;
        // Reset to null; the getter then reports the shared empty ExternalAppSetting.
        result.externalAppSetting_ = null;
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
        // Null is rejected, so ApplicationName is always "" or a set value.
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

      public bool HasIsCustom {
        get { return result.hasIsCustom; }
      }
      public bool IsCustom {
        get { return result.IsCustom; }
        set { SetIsCustom(value); }
      }
      /// <summary>
      /// A bool cannot be null, so unlike the string setters there is no check.
      /// </summary>
      public Builder SetIsCustom(bool value) {
        PrepareBuilder();
        result.hasIsCustom = true;
        result.isCustom_ = value;
        return this;
      }
      public Builder ClearIsCustom() {
        PrepareBuilder();
        result.hasIsCustom = false;
        result.isCustom_ = false;
        return this;
      }

      public bool HasCreatedDate {
        get { return result.hasCreatedDate; }
      }
      public string CreatedDate {
        get { return result.CreatedDate; }
        set { SetCreatedDate(value); }
      }
      public Builder SetCreatedDate(string value) {
        // Null is rejected. The value is stored as given, and no date format is checked.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreatedDate = true;
        result.createdDate_ = value;
        return this;
      }
      public Builder ClearCreatedDate() {
        PrepareBuilder();
        result.hasCreatedDate = false;
        result.createdDate_ = "";
        return this;
      }

    }
    static ExternalAppInfo() {
      // Touching the descriptor forces the class holding the descriptor data to initialize first,
      // so Descriptor and InternalFieldAccessors are ready. The comparison result is unused.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
