// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.FileSaveSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SpecialFolderInfo : pb::GeneratedMessage<SpecialFolderInfo, SpecialFolderInfo.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the static default, from Builder, or
    /// from the ParseFrom methods, and all of these go through Builder.
    /// </summary>
    private SpecialFolderInfo() { }
    /// <summary>
    /// This is the shared empty message with both fields unset. DefaultInstance returns it, every
    /// new Builder starts from it, and MergeFrom compares against it by reference to skip merging
    /// an empty message.
    /// </summary>
    private static readonly SpecialFolderInfo defaultInstance = new SpecialFolderInfo().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so the parser's Array.BinarySearch can find them. The
    /// tag array runs in parallel: index 0 pairs "path_below_special_folder" with 82, and index 1
    /// pairs "special_folder_type" with 72. A new field needs its name inserted in sorted position
    /// and its tag at the same index.
    /// </summary>
    private static readonly string[] _specialFolderInfoFieldNames = new string[] { "path_below_special_folder", "special_folder_type" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. Field 9 is a
    /// varint, so 9 &lt;&lt; 3 | 0 = 72. Field 10 is length-delimited, so 10 &lt;&lt; 3 | 2 = 82.
    /// These values must match the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _specialFolderInfoFieldTags = new uint[] { 82, 72 };
    public static SpecialFolderInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override SpecialFolderInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SpecialFolderInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below live on the file-level holder class, and the
    /// static constructor at the end of this class touches that class first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SpecialFolderInfo, SpecialFolderInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// A wire value that is not listed here never reaches SpecialFolderType. The parser keeps it
      /// as an unknown varint under field 9, and WriteTo writes it back.
      /// </summary>
      public enum SpecialFolderType {
        UNKNOWN = 0,
        COMMON_DESKTOP_DIRECTORY = 1,
        COMMON_DOCUMENTS = 2,
        COMMON_PICTURES = 3,
        DESKTOP = 4,
        DESKTOP_DIRECTORY = 5,
        MY_DOCUMENTS = 6,
        MY_PICTURES = 7,
        Documents = 8,
        Pictures = 9,
        PublicDesktop = 10,
        PublicDocuments = 11,
        PublicPictures = 12,
      }

    }
    #endregion

    public const int SpecialFolderTypeFieldNumber = 9;
    private bool hasSpecialFolderType;
    /// <summary>
    /// The value defaults to UNKNOWN, so reading UNKNOWN alone cannot tell an explicit UNKNOWN from
    /// an absent field. HasSpecialFolderType makes that distinction.
    /// </summary>
    private global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType specialFolderType_ = global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType.UNKNOWN;
    public bool HasSpecialFolderType {
      get { return hasSpecialFolderType; }
    }
    public global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType SpecialFolderType {
      get { return specialFolderType_; }
    }

    public const int PathBelowSpecialFolderFieldNumber = 10;
    private bool hasPathBelowSpecialFolder;
    /// <summary>
    /// An unset path reads as the empty default rather than null. HasPathBelowSpecialFolder is the
    /// only way to tell an unset path from one set explicitly to that value.
    /// </summary>
    private string pathBelowSpecialFolder_ = "";
    public bool HasPathBelowSpecialFolder {
      get { return hasPathBelowSpecialFolder; }
    }
    public string PathBelowSpecialFolder {
      get { return pathBelowSpecialFolder_; }
    }

    /// <summary>
    /// Neither field is required, so every instance counts as initialized, including one parsed
    /// from an empty input.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills memoizedSerializedSize before any bytes are written. The write below does not
      // use the number.
      CalcSerializedSize();
      string[] field_names = _specialFolderInfoFieldNames;
      if (hasSpecialFolderType) {
        // field_names is indexed by sorted name position, not by field number, so field 9 uses
        // index 1 and field 10 uses index 0.
        output.WriteEnum(9, field_names[1], (int) SpecialFolderType, SpecialFolderType);
      }
      if (hasPathBelowSpecialFolder) {
        output.WriteString(10, field_names[0], PathBelowSpecialFolder);
      }
      // Unknown fields gathered while parsing, including unlisted enum numbers, are written after
      // the known fields, so they survive a parse and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed yet, because a real size is never
    /// negative. The cache is never cleared, so it assumes the instance does not change after its
    /// size is first requested.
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

      // Only set fields count. For example, a type of 6 costs 2 bytes (tag 72 plus a one-byte
      // varint). A 5-character ASCII path costs 7 bytes (tag 82, a length byte of 5, and five
      // bytes). The total is 9 bytes plus any unknown fields.
      size = 0;
      if (hasSpecialFolderType) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) SpecialFolderType);
      }
      if (hasPathBelowSpecialFolder) {
        size += pb::CodedOutputStream.ComputeStringSize(10, PathBelowSpecialFolder);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input into it, and
    /// finishes with BuildParsed. The ParseDelimitedFrom variants first read a length prefix and
    /// parse only that many bytes.
    /// </summary>
    public static SpecialFolderInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SpecialFolderInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SpecialFolderInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SpecialFolderInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// With no repeated field to freeze, making the message read-only needs no work, so the method
    /// returns the instance itself.
    /// </summary>
    private SpecialFolderInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder takes this instance as its read-only starting point, and nothing is copied until
    /// the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SpecialFolderInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SpecialFolderInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder starts out pointing at the shared default and marked read-only, so the first
        // setter makes a copy instead of altering the default.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SpecialFolderInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SpecialFolderInfo result;

      /// <summary>
      /// Every mutator calls this copy-on-write step first. While result is shared (the default, a
      /// prototype, or an already built message), it is replaced by a new instance and the old
      /// contents are merged in. The flag must be cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder itself; with the flag still set, that call would copy again and recurse
      /// forever.
      /// </summary>
      private SpecialFolderInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          SpecialFolderInfo original = result;
          result = new SpecialFolderInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SpecialFolderInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear discards pending changes by pointing back at the shared default. The instance that
      /// was being edited is simply dropped.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A builder whose result is still shared can share it again. A builder holding private
      /// changes must copy them, otherwise both builders would write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Descriptor; }
      }

      public override SpecialFolderInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.DefaultInstance; }
      }

      /// <summary>
      /// The current instance is handed out and marked shared, so any later setter on this builder
      /// copies first and the returned message stays unchanged. Two calls in a row return the same
      /// instance.
      /// </summary>
      public override SpecialFolderInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SpecialFolderInfo) {
          return MergeFrom((SpecialFolderInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SpecialFolderInfo other) {
        // Merging the shared default would change nothing, so the method returns before
        // PrepareBuilder forces a copy.
        if (other == global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields that are set on other overwrite values here; fields unset on other leave the
        // current values in place.
        if (other.HasSpecialFolderType) {
          SpecialFolderType = other.SpecialFolderType;
        }
        if (other.HasPathBelowSpecialFolder) {
          PathBelowSpecialFolder = other.PathBelowSpecialFolder;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop reads tags until ReadTag reports the end of input. When an input supplies a field
      /// name with a zero tag, the name is mapped through the sorted table to its binary tag, and
      /// an unmatched name goes straight to unknown fields. unknownFields is created lazily from
      /// the current unknown set so earlier entries are kept, and it is assigned back only if it
      /// was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_specialFolderInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _specialFolderInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reaching 0 here means there was no tag and no matching name, and the wire format
            // does not allow a zero tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields collected so far are committed before the early return.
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
            case 72: {
              object unknown;
              // Tag 72 is field 9 as a varint. ReadEnum writes straight into the field and returns
              // true for a listed value. An unlisted number such as 99 leaves the field and its
              // flag unchanged and is kept as unknown varint field 9 with value 99.
              if(input.ReadEnum(ref result.specialFolderType_, out unknown)) {
                result.hasSpecialFolderType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            case 82: {
              // The has flag is set to whatever ReadString returns, so it is true only when a
              // string was actually read.
              result.hasPathBelowSpecialFolder = input.ReadString(ref result.pathBelowSpecialFolder_);
              break;
            }
          }
        }

        // This commits unknown fields on a normal end of input, the same way the end-group path
        // does.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSpecialFolderType {
        get { return result.hasSpecialFolderType; }
      }
      public global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType SpecialFolderType {
        get { return result.SpecialFolderType; }
        // The setter routes through SetSpecialFolderType so the copy-on-write step and the has
        // flag are always applied.
        set { SetSpecialFolderType(value); }
      }
      public Builder SetSpecialFolderType(global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType value) {
        PrepareBuilder();
        result.hasSpecialFolderType = true;
        result.specialFolderType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to UNKNOWN and unsets the flag, so the field is left out of both
      /// WriteTo and CalcSerializedSize.
      /// </summary>
      public Builder ClearSpecialFolderType() {
        PrepareBuilder();
        result.hasSpecialFolderType = false;
        result.specialFolderType_ = global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Types.SpecialFolderType.UNKNOWN;
        return this;
      }

      public bool HasPathBelowSpecialFolder {
        get { return result.hasPathBelowSpecialFolder; }
      }
      public string PathBelowSpecialFolder {
        get { return result.PathBelowSpecialFolder; }
        set { SetPathBelowSpecialFolder(value); }
      }
      public Builder SetPathBelowSpecialFolder(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder exactly
        // as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPathBelowSpecialFolder = true;
        result.pathBelowSpecialFolder_ = value;
        return this;
      }
      public Builder ClearPathBelowSpecialFolder() {
        PrepareBuilder();
        result.hasPathBelowSpecialFolder = false;
        result.pathBelowSpecialFolder_ = "";
        return this;
      }

    }
    static SpecialFolderInfo() {
      // Reading the holder's Descriptor property makes the first use of this type also initialize
      // the holder class that supplies Descriptor and the accessor table. The comparison result is
      // discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
