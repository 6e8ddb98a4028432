// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SideMenuSettingItemState : pb::GeneratedMessage<SideMenuSettingItemState, SideMenuSettingItemState.Builder> {
    private SideMenuSettingItemState() { }
    /// <summary>
    /// Shared empty instance with both presence flags false, so it reports IsInitialized false.
    /// Builders start from it and copy it on their first edit instead of changing it.
    /// </summary>
    private static readonly SideMenuSettingItemState defaultInstance = new SideMenuSettingItemState().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order ("is_configurable" before "name") because MergeFrom
    /// looks them up with Array.BinarySearch. A new name must keep that order, and its tag must go
    /// at the same index in the tag array below.
    /// </summary>
    private static readonly string[] _sideMenuSettingItemStateFieldNames = new string[] { "is_configurable", "name" };
    /// <summary>
    /// Wire tags parallel to the names above: 16 is field 2 as a varint ((2 &lt;&lt; 3) | 0), and
    /// 10 is field 1 as length-delimited ((1 &lt;&lt; 3) | 2).
    /// </summary>
    private static readonly uint[] _sideMenuSettingItemStateFieldTags = new uint[] { 16, 10 };
    public static SideMenuSettingItemState DefaultInstance {
      get { return defaultInstance; }
    }

    public override SideMenuSettingItemState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SideMenuSettingItemState ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Read from the holder class's static field, which the static constructor at the end of this
      // class makes sure is set before first use.
      get { return global::Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState.internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SideMenuSettingItemState, SideMenuSettingItemState.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState.internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value. A name set to "" still counts as present and
    /// is written; only ClearName on the builder resets it.
    /// </summary>
    private bool hasName;
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int IsConfigurableFieldNumber = 2;
    private bool hasIsConfigurable;
    private bool isConfigurable_ = false;
    public bool HasIsConfigurable {
      get { return hasIsConfigurable; }
    }
    public bool IsConfigurable {
      get { return isConfigurable_; }
    }

    /// <summary>
    /// Both fields must have been set, whatever their values. For example, Name "" with
    /// IsConfigurable false passes, while a message that never had IsConfigurable set fails.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasName) return false;
        if (!hasIsConfigurable) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later SerializedSize reads return the stored
      // value.
      CalcSerializedSize();
      string[] field_names = _sideMenuSettingItemStateFieldNames;
      if (hasName) {
        // Index 1 is "name" because the names array is sorted by name, not ordered by field
        // number.
        output.WriteString(1, field_names[1], Name);
      }
      if (hasIsConfigurable) {
        output.WriteBool(2, field_names[0], IsConfigurable);
      }
      // Unknown fields collected during parsing are written after the known ones, so data for
      // fields this class lacks survives a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". A stored size stays valid because a built message is not edited
    /// in place; every builder edit first copies a read-only result.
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

      size = 0;
      if (hasName) {
        // Worked size: Name "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5. With
        // IsConfigurable true (1 tag byte + 1 value byte = 2), the total is 7 plus any unknown
        // fields.
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasIsConfigurable) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IsConfigurable);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges the input into it and finishes with
    /// BuildParsed. The parsed message therefore shares no builder with any other message.
    /// </summary>
    public static SideMenuSettingItemState ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static SideMenuSettingItemState ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SideMenuSettingItemState ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SideMenuSettingItemState ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only state is tracked by the builder's resultIsReadOnly
    /// flag, not by the message itself.
    /// </summary>
    private SideMenuSettingItemState MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first edit, so no copy is made up front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SideMenuSettingItemState prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SideMenuSettingItemState, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance marked read-only; the first setter or merge
        // replaces it with a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SideMenuSettingItemState cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SideMenuSettingItemState result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) because that merge calls PrepareBuilder and the setters again; with
      /// the flag still set, it would recurse without end. If original is the default instance, the
      /// merge returns at once and leaves a fresh empty message.
      /// </summary>
      private SideMenuSettingItemState PrepareBuilder() {
        if (resultIsReadOnly) {
          SideMenuSettingItemState original = result;
          result = new SideMenuSettingItemState();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SideMenuSettingItemState MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before editing.
      /// A mutable result is merged into a new builder instead, so edits on one builder never reach
      /// the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.Descriptor; }
      }

      public override SideMenuSettingItemState DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current instance without checking IsInitialized. Marking it read-only makes
      /// any later edit on this builder work on a copy, so the returned message stays as it is.
      /// </summary>
      public override SideMenuSettingItemState BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SideMenuSettingItemState) {
          return MergeFrom((SideMenuSettingItemState) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SideMenuSettingItemState other) {
        // A message equal to the default instance has no set fields, so there is nothing to copy.
        if (other == global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite values here; unset fields leave this builder's values
        // alone. Assignment goes through the property setters, so the null check and
        // PrepareBuilder still apply.
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasIsConfigurable) {
          IsConfigurable = other.IsConfigurable;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of the input. A repeated field
      /// overwrites the earlier one: two tag-10 entries leave the second string in Name.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognised field appears. It is seeded from the existing
        // UnknownFields so that fields merged earlier are not lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A stream that names fields instead of numbering them reports tag 0 together with the
          // name. The name is mapped to its wire tag through the two parallel arrays, or kept as
          // an unknown field if it is not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sideMenuSettingItemStateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sideMenuSettingItemStateFieldTags[field_ordinal];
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
              // Tag 0 without a name matches no field and stops the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an enclosing
              // message. Parsing stops here, after saving any unknown fields, and the rest of the
              // input is left to the caller.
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
              // ReadString fills name_ through the ref and returns whether a value was read; that
              // result becomes the presence flag.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 16: {
              result.hasIsConfigurable = input.ReadBool(ref result.isConfigurable_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        // Null is rejected before any state changes. An empty string is accepted and marks the
        // field present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is neither written nor counted by
      /// IsInitialized.
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasIsConfigurable {
        get { return result.hasIsConfigurable; }
      }
      public bool IsConfigurable {
        get { return result.IsConfigurable; }
        set { SetIsConfigurable(value); }
      }
      /// <summary>
      /// A bool cannot be null, so there is no null check; false set here still counts as present.
      /// </summary>
      public Builder SetIsConfigurable(bool value) {
        PrepareBuilder();
        result.hasIsConfigurable = true;
        result.isConfigurable_ = value;
        return this;
      }
      public Builder ClearIsConfigurable() {
        PrepareBuilder();
        result.hasIsConfigurable = false;
        result.isConfigurable_ = false;
        return this;
      }

    }
    /// <summary>
    /// Reading Descriptor from the holder class runs that class's static initializer, so its
    /// descriptor and accessor-table fields are set before this class reads them. The
    /// ReferenceEquals result itself is discarded.
    /// </summary>
    static SideMenuSettingItemState() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState.Descriptor, null);
    }
  }

}
#endregion Designer generated code
