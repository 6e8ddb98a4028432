// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.FileActionParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FileActionParam : pb::GeneratedMessage<FileActionParam, FileActionParam.Builder> {
    /// <summary>
    /// Private constructor, so instances come only from DefaultInstance, parsing or a Builder, and
    /// only the Builder writes the fields below.
    /// </summary>
    private FileActionParam() { }
    /// <summary>
    /// Shared empty instance. It is every Builder's starting point and the fallback that the
    /// sub-message getters of other messages return, so it must never be modified in place.
    /// </summary>
    private static readonly FileActionParam defaultInstance = new FileActionParam().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order (email_option first), not field-number order, because the
    /// parser finds them with Array.BinarySearch. Index i here pairs with index i of
    /// _fileActionParamFieldTags.
    /// </summary>
    private static readonly string[] _fileActionParamFieldNames = new string[] { "email_option", "file_convert_option", "file_save_setting", "launch_app_option", "use_high_compression_mode_for_pdf", "use_os_default_open_app" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. The four message fields use type 2:
    /// email_option (3 &lt;&lt; 3) | 2 = 26, file_convert_option 18, file_save_setting 10,
    /// launch_app_option 34. The two bools use type 0 (varint): 5 &lt;&lt; 3 = 40 and 6 &lt;&lt; 3
    /// = 48.
    /// </summary>
    private static readonly uint[] _fileActionParamFieldTags = new uint[] { 26, 18, 10, 34, 40, 48 };
    public static FileActionParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override FileActionParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FileActionParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileActionParam.internal__static_Elravo_Common_Descriptor_Application_FileActionParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FileActionParam, FileActionParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileActionParam.internal__static_Elravo_Common_Descriptor_Application_FileActionParam__FieldAccessorTable; }
    }

    public const int FileSaveSettingFieldNumber = 1;
    private bool hasFileSaveSetting;
    /// <summary>
    /// Stays null while unset or after ClearFileSaveSetting; the getter below substitutes
    /// FileSaveSetting.DefaultInstance, so callers never see null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Application.FileSaveSetting fileSaveSetting_;
    public bool HasFileSaveSetting {
      get { return hasFileSaveSetting; }
    }
    public global::Elravo.Common.Descriptor.Application.FileSaveSetting FileSaveSetting {
      // Returns the empty default when unset; use HasFileSaveSetting to tell an unset field from
      // one set to an empty message.
      get { return fileSaveSetting_ ?? global::Elravo.Common.Descriptor.Application.FileSaveSetting.DefaultInstance; }
    }

    public const int FileConvertOptionFieldNumber = 2;
    private bool hasFileConvertOption;
    /// <summary>
    /// Holds a message from the Converter namespace; like the other sub-message fields, it stays
    /// null until set.
    /// </summary>
    private global::Elravo.Common.Descriptor.Converter.CSDKParam fileConvertOption_;
    public bool HasFileConvertOption {
      get { return hasFileConvertOption; }
    }
    public global::Elravo.Common.Descriptor.Converter.CSDKParam FileConvertOption {
      get { return fileConvertOption_ ?? global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance; }
    }

    public const int EmailOptionFieldNumber = 3;
    private bool hasEmailOption;
    private global::Elravo.Common.Descriptor.Application.EmailSetting emailOption_;
    public bool HasEmailOption {
      get { return hasEmailOption; }
    }
    public global::Elravo.Common.Descriptor.Application.EmailSetting EmailOption {
      get { return emailOption_ ?? global::Elravo.Common.Descriptor.Application.EmailSetting.DefaultInstance; }
    }

    public const int LaunchAppOptionFieldNumber = 4;
    private bool hasLaunchAppOption;
    /// <summary>
    /// Holds a nested ExternalAppSetting, whose own two required strings are checked through
    /// IsInitialized below.
    /// </summary>
    private global::Elravo.Common.Descriptor.Application.ExternalAppSetting launchAppOption_;
    public bool HasLaunchAppOption {
      get { return hasLaunchAppOption; }
    }
    public global::Elravo.Common.Descriptor.Application.ExternalAppSetting LaunchAppOption {
      get { return launchAppOption_ ?? global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance; }
    }

    public const int UseHighCompressionModeForPdfFieldNumber = 5;
    private bool hasUseHighCompressionModeForPdf;
    /// <summary>
    /// Defaults to false, so UseHighCompressionModeForPdf reads false both when unset and when set
    /// to false; only the has-flag tells the two apart.
    /// </summary>
    private bool useHighCompressionModeForPdf_ = false;
    public bool HasUseHighCompressionModeForPdf {
      get { return hasUseHighCompressionModeForPdf; }
    }
    public bool UseHighCompressionModeForPdf {
      get { return useHighCompressionModeForPdf_; }
    }

    public const int UseOsDefaultOpenAppFieldNumber = 6;
    private bool hasUseOsDefaultOpenApp;
    private bool useOsDefaultOpenApp_ = false;
    public bool HasUseOsDefaultOpenApp {
      get { return hasUseOsDefaultOpenApp; }
    }
    public bool UseOsDefaultOpenApp {
      get { return useOsDefaultOpenApp_; }
    }

    /// <summary>
    /// The file save setting is the one required field. Each sub-message that is present must also
    /// report IsInitialized, so a LaunchAppOption without a CommandLine makes this whole message
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFileSaveSetting) return false;
        if (HasFileSaveSetting) {
          if (!FileSaveSetting.IsInitialized) return false;
        }
        // Optional sub-messages are checked only when present. ExternalAppSetting.DefaultInstance,
        // for example, has neither required string set and would report false.
        if (HasFileConvertOption) {
          if (!FileConvertOption.IsInitialized) return false;
        }
        if (HasEmailOption) {
          if (!EmailOption.IsInitialized) return false;
        }
        if (HasLaunchAppOption) {
          if (!LaunchAppOption.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, whatever the order of the name array, each only when
    /// its has-flag is set, and appends unknown fields last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _fileActionParamFieldNames;
      if (hasFileSaveSetting) {
        // field_names[2] is "file_save_setting": the indexes follow the sorted name array, not the
        // field numbers.
        output.WriteMessage(1, field_names[2], FileSaveSetting);
      }
      if (hasFileConvertOption) {
        output.WriteMessage(2, field_names[1], FileConvertOption);
      }
      if (hasEmailOption) {
        output.WriteMessage(3, field_names[0], EmailOption);
      }
      if (hasLaunchAppOption) {
        output.WriteMessage(4, field_names[3], LaunchAppOption);
      }
      if (hasUseHighCompressionModeForPdf) {
        output.WriteBool(5, field_names[4], UseHighCompressionModeForPdf);
      }
      if (hasUseOsDefaultOpenApp) {
        output.WriteBool(6, field_names[5], UseOsDefaultOpenApp);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; an empty message is a valid 0.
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
    /// Each set sub-message costs one tag byte, a varint length and its own SerializedSize, and
    /// each set bool costs two bytes. With only a FileSaveSetting whose body is 5 bytes plus
    /// UseOsDefaultOpenApp true, the total is (1+1+5) + 2 = 9. The sum is cached on the first call
    /// and never recomputed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileSaveSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, FileSaveSetting);
      }
      if (hasFileConvertOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FileConvertOption);
      }
      if (hasEmailOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, EmailOption);
      }
      if (hasLaunchAppOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LaunchAppOption);
      }
      if (hasUseHighCompressionModeForPdf) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, UseHighCompressionModeForPdf);
      }
      if (hasUseOsDefaultOpenApp) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, UseOsDefaultOpenApp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads create a Builder, merge the input into it and finish with
    /// BuildParsed.
    /// </summary>
    public static FileActionParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileActionParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileActionParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileActionParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileActionParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileActionParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length before the message body, for streams that carry several messages back
    /// to back.
    /// </summary>
    public static FileActionParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FileActionParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FileActionParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileActionParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only state lives in the Builder's resultIsReadOnly flag.
    /// </summary>
    private FileActionParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned Builder shares this instance until its first modification.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FileActionParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FileActionParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared DefaultInstance marked read-only, so nothing is allocated until a
      /// value is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FileActionParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be shared (DefaultInstance, a prototype passed to CreateBuilder, or a
      /// message already returned by BuildPartial); PrepareBuilder copies before any write while
      /// this is true.
      /// </summary>
      private bool resultIsReadOnly;
      private FileActionParam result;

      /// <summary>
      /// Copy-on-write: swaps in a new private instance and merges the old values into it. The flag
      /// must be cleared before MergeFrom(original), since that call goes back through
      /// PrepareBuilder and would otherwise copy again. Sub-messages are taken over by reference
      /// through the Merge* methods' else branch, not deep-copied.
      /// </summary>
      private FileActionParam PrepareBuilder() {
        if (resultIsReadOnly) {
          FileActionParam original = result;
          result = new FileActionParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FileActionParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a writable one is merged into a fresh
      /// Builder, so the two builders never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.FileActionParam.Descriptor; }
      }

      public override FileActionParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.FileActionParam.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without checking required fields, then marks it read-only, so later changes
      /// through this builder go to a fresh copy and the returned message stays as it was.
      /// </summary>
      public override FileActionParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the field-by-field path below; any other IMessage goes to the base
      /// class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FileActionParam) {
          return MergeFrom((FileActionParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Bools from other overwrite. Sub-messages go through the Merge* methods, so a set
      /// sub-message is combined with any existing one rather than replacing it. Passing the
      /// default instance returns at once.
      /// </summary>
      public override Builder MergeFrom(FileActionParam other) {
        if (other == global::Elravo.Common.Descriptor.Application.FileActionParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileSaveSetting) {
          MergeFileSaveSetting(other.FileSaveSetting);
        }
        if (other.HasFileConvertOption) {
          MergeFileConvertOption(other.FileConvertOption);
        }
        if (other.HasEmailOption) {
          MergeEmailOption(other.EmailOption);
        }
        if (other.HasLaunchAppOption) {
          MergeLaunchAppOption(other.LaunchAppOption);
        }
        if (other.HasUseHighCompressionModeForPdf) {
          UseHighCompressionModeForPdf = other.UseHighCompressionModeForPdf;
        }
        if (other.HasUseOsDefaultOpenApp) {
          UseOsDefaultOpenApp = other.UseOsDefaultOpenApp;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag returns false. Known tags go straight into result. The unknown-field
      /// builder is created only when the first unrecognized field arrives and starts from the
      /// existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For a name-only tag, the name is looked up in the sorted array to recover its tag:
          // "launch_app_option" is at index 3 and maps to 34. Names not found become unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fileActionParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fileActionParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid on the wire, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and is complete, so
              // unknown fields are saved and the method returns before the end of input.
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
              // If the field already holds a value, it is merged into the sub-builder first, so
              // repeated occurrences of field 1 are combined rather than the last one replacing
              // the rest.
              global::Elravo.Common.Descriptor.Application.FileSaveSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.FileSaveSetting.CreateBuilder();
              if (result.hasFileSaveSetting) {
                subBuilder.MergeFrom(FileSaveSetting);
              }
              // Reads the length-prefixed body into the sub-builder with the same extension
              // registry.
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the nested required-field check here; the outer IsInitialized
              // covers it. Assigning through the property goes through SetFileSaveSetting, which
              // also sets the has-flag.
              FileSaveSetting = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder subBuilder = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder();
              if (result.hasFileConvertOption) {
                subBuilder.MergeFrom(FileConvertOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FileConvertOption = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Application.EmailSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.EmailSetting.CreateBuilder();
              if (result.hasEmailOption) {
                subBuilder.MergeFrom(EmailOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EmailOption = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.ExternalAppSetting.CreateBuilder();
              if (result.hasLaunchAppOption) {
                subBuilder.MergeFrom(LaunchAppOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LaunchAppOption = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              // ReadBool reports whether a value was read, and that becomes the has-flag; a
              // repeated tag keeps the last value.
              result.hasUseHighCompressionModeForPdf = input.ReadBool(ref result.useHighCompressionModeForPdf_);
              break;
            }
            case 48: {
              result.hasUseOsDefaultOpenApp = input.ReadBool(ref result.useOsDefaultOpenApp_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly, so inspecting a builder never causes a copy.
      /// </summary>
      public bool HasFileSaveSetting {
        get { return result.hasFileSaveSetting; }
      }
      public global::Elravo.Common.Descriptor.Application.FileSaveSetting FileSaveSetting {
        get { return result.FileSaveSetting; }
        set { SetFileSaveSetting(value); }
      }
      /// <summary>
      /// Rejects null; the message is stored by reference.
      /// </summary>
      public Builder SetFileSaveSetting(global::Elravo.Common.Descriptor.Application.FileSaveSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileSaveSetting = true;
        result.fileSaveSetting_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder, unlike the BuildPartial calls in the parser, so the
      /// nested builder's own required-field rule applies here.
      /// </summary>
      public Builder SetFileSaveSetting(global::Elravo.Common.Descriptor.Application.FileSaveSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileSaveSetting = true;
        result.fileSaveSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines instead of replacing: when a non-default value is already present, a new message
      /// is built from it with value merged on top, and value's set fields win. Otherwise value is
      /// stored as is.
      /// </summary>
      public Builder MergeFileSaveSetting(global::Elravo.Common.Descriptor.Application.FileSaveSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileSaveSetting &&
            result.fileSaveSetting_ != global::Elravo.Common.Descriptor.Application.FileSaveSetting.DefaultInstance) {
            result.fileSaveSetting_ = global::Elravo.Common.Descriptor.Application.FileSaveSetting.CreateBuilder(result.fileSaveSetting_).MergeFrom(value).BuildPartial();
        } else {
          // Also covers an existing value that is the default instance: nothing would be kept from
          // it, so value is taken directly.
          result.fileSaveSetting_ = value;
        }
        result.hasFileSaveSetting = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and stores null; the getter then falls back to the default instance, and
      /// WriteTo skips the field.
      /// </summary>
      public Builder ClearFileSaveSetting() {
        PrepareBuilder();
        result.hasFileSaveSetting = false;
        result.fileSaveSetting_ = null;
        return this;
      }

      public bool HasFileConvertOption {
        get { return result.hasFileConvertOption; }
      }
      public global::Elravo.Common.Descriptor.Converter.CSDKParam FileConvertOption {
        get { return result.FileConvertOption; }
        set { SetFileConvertOption(value); }
      }
      public Builder SetFileConvertOption(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileConvertOption = true;
        result.fileConvertOption_ = value;
        return this;
      }
      public Builder SetFileConvertOption(global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileConvertOption = true;
        result.fileConvertOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeFileSaveSetting, applied to the convert option.
      /// </summary>
      public Builder MergeFileConvertOption(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileConvertOption &&
            result.fileConvertOption_ != global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance) {
            result.fileConvertOption_ = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder(result.fileConvertOption_).MergeFrom(value).BuildPartial();
        } else {
          result.fileConvertOption_ = value;
        }
        result.hasFileConvertOption = true;
        return this;
      }
      /// <summary>
      /// After clearing, FileConvertOption reads as CSDKParam.DefaultInstance.
      /// </summary>
      public Builder ClearFileConvertOption() {
        PrepareBuilder();
        result.hasFileConvertOption = false;
        result.fileConvertOption_ = null;
        return this;
      }

      public bool HasEmailOption {
        get { return result.hasEmailOption; }
      }
      public global::Elravo.Common.Descriptor.Application.EmailSetting EmailOption {
        get { return result.EmailOption; }
        set { SetEmailOption(value); }
      }
      public Builder SetEmailOption(global::Elravo.Common.Descriptor.Application.EmailSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEmailOption = true;
        result.emailOption_ = value;
        return this;
      }
      public Builder SetEmailOption(global::Elravo.Common.Descriptor.Application.EmailSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEmailOption = true;
        result.emailOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default EmailOption; otherwise it stores value directly.
      /// </summary>
      public Builder MergeEmailOption(global::Elravo.Common.Descriptor.Application.EmailSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEmailOption &&
            result.emailOption_ != global::Elravo.Common.Descriptor.Application.EmailSetting.DefaultInstance) {
            result.emailOption_ = global::Elravo.Common.Descriptor.Application.EmailSetting.CreateBuilder(result.emailOption_).MergeFrom(value).BuildPartial();
        } else {
          result.emailOption_ = value;
        }
        result.hasEmailOption = true;
        return this;
      }
      public Builder ClearEmailOption() {
        PrepareBuilder();
        result.hasEmailOption = false;
        result.emailOption_ = null;
        return this;
      }

      public bool HasLaunchAppOption {
        get { return result.hasLaunchAppOption; }
      }
      public global::Elravo.Common.Descriptor.Application.ExternalAppSetting LaunchAppOption {
        get { return result.LaunchAppOption; }
        set { SetLaunchAppOption(value); }
      }
      /// <summary>
      /// The nested ExternalAppSetting is stored by reference; its required strings are checked by
      /// IsInitialized, not here.
      /// </summary>
      public Builder SetLaunchAppOption(global::Elravo.Common.Descriptor.Application.ExternalAppSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLaunchAppOption = true;
        result.launchAppOption_ = value;
        return this;
      }
      public Builder SetLaunchAppOption(global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLaunchAppOption = true;
        result.launchAppOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When both this builder and value hold a LaunchAppOption, ExternalAppSetting's merge
      /// applies: each string set in value overwrites, and the others stay.
      /// </summary>
      public Builder MergeLaunchAppOption(global::Elravo.Common.Descriptor.Application.ExternalAppSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLaunchAppOption &&
            result.launchAppOption_ != global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance) {
            result.launchAppOption_ = global::Elravo.Common.Descriptor.Application.ExternalAppSetting.CreateBuilder(result.launchAppOption_).MergeFrom(value).BuildPartial();
        } else {
          result.launchAppOption_ = value;
        }
        result.hasLaunchAppOption = true;
        return this;
      }
      /// <summary>
      /// Sets the option to null; HasLaunchAppOption becomes false and the field is no longer
      /// written.
      /// </summary>
      public Builder ClearLaunchAppOption() {
        PrepareBuilder();
        result.hasLaunchAppOption = false;
        result.launchAppOption_ = null;
        return this;
      }

      public bool HasUseHighCompressionModeForPdf {
        get { return result.hasUseHighCompressionModeForPdf; }
      }
      public bool UseHighCompressionModeForPdf {
        get { return result.UseHighCompressionModeForPdf; }
        set { SetUseHighCompressionModeForPdf(value); }
      }
      /// <summary>
      /// A bool cannot be null, so there is no check. Setting false still sets the has-flag, so the
      /// field is written.
      /// </summary>
      public Builder SetUseHighCompressionModeForPdf(bool value) {
        PrepareBuilder();
        result.hasUseHighCompressionModeForPdf = true;
        result.useHighCompressionModeForPdf_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to false and clears the flag, so the field is dropped from output.
      /// </summary>
      public Builder ClearUseHighCompressionModeForPdf() {
        PrepareBuilder();
        result.hasUseHighCompressionModeForPdf = false;
        result.useHighCompressionModeForPdf_ = false;
        return this;
      }

      public bool HasUseOsDefaultOpenApp {
        get { return result.hasUseOsDefaultOpenApp; }
      }
      public bool UseOsDefaultOpenApp {
        get { return result.UseOsDefaultOpenApp; }
        set { SetUseOsDefaultOpenApp(value); }
      }
      public Builder SetUseOsDefaultOpenApp(bool value) {
        PrepareBuilder();
        result.hasUseOsDefaultOpenApp = true;
        result.useOsDefaultOpenApp_ = value;
        return this;
      }
      public Builder ClearUseOsDefaultOpenApp() {
        PrepareBuilder();
        result.hasUseOsDefaultOpenApp = false;
        result.useOsDefaultOpenApp_ = false;
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor runs its static initialization before this type is used; the
    /// comparison itself is discarded.
    /// </summary>
    static FileActionParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.FileActionParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
