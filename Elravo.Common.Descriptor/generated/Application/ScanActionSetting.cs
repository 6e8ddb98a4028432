// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ScanActionSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanActionSetting : pb::GeneratedMessage<ScanActionSetting, ScanActionSetting.Builder> {
    private ScanActionSetting() { }
    /// <summary>
    /// One shared empty instance, frozen when the type is set up. Builders start from it, and
    /// MergeFrom returns early when given this exact reference.
    /// </summary>
    private static readonly ScanActionSetting defaultInstance = new ScanActionSetting().MakeReadOnly();
    /// <summary>
    /// MergeFrom reads the names and tags as parallel arrays by index. The names must stay in
    /// ordinal sorted order because MergeFrom searches them with Array.BinarySearch. Tag 10 is
    /// field number 1 shifted left three bits, combined with wire type 2 (length-delimited): 1
    /// &lt;&lt; 3 | 2 = 10.
    /// </summary>
    private static readonly string[] _scanActionSettingFieldNames = new string[] { "file_action_settings" };
    private static readonly uint[] _scanActionSettingFieldTags = new uint[] { 10 };
    public static ScanActionSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanActionSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanActionSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ScanActionSetting.internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanActionSetting, ScanActionSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ScanActionSetting.internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__FieldAccessorTable; }
    }

    public const int FileActionSettingsFieldNumber = 1;
    /// <summary>
    /// Holds the repeated elements. The list can be written only while a Builder owns this
    /// instance, and MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.FileActionSetting> fileActionSettings_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.FileActionSetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Application.FileActionSetting> FileActionSettingsList {
      // Callers get a read-only view, so a built message cannot be changed through this property.
      get { return pbc::Lists.AsReadOnly(fileActionSettings_); }
    }
    public int FileActionSettingsCount {
      get { return fileActionSettings_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and FileActionSettingsCount - 1; any other index fails in the
    /// list indexer.
    /// </summary>
    public global::Elravo.Common.Descriptor.Application.FileActionSetting GetFileActionSettings(int index) {
      return fileActionSettings_[index];
    }

    /// <summary>
    /// An empty list counts as initialized. Otherwise, a single element that reports itself
    /// uninitialized makes the whole message uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Elravo.Common.Descriptor.Application.FileActionSetting element in FileActionSettingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The size memo is filled before any bytes are written. An empty list writes no field at all,
    /// so only unknown fields reach the output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _scanActionSettingFieldNames;
      if (fileActionSettings_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], fileActionSettings_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once set, the value is never recomputed, so it
    /// stays correct only while the list no longer changes.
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
    /// Each element costs its tag, its length prefix and its body. For two elements of 5 bytes
    /// each, ComputeMessageSize gives 1 + 1 + 5 = 7 apiece, so size is 14 plus the unknown fields'
    /// size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::Elravo.Common.Descriptor.Application.FileActionSetting element in FileActionSettingsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder merges the input, and
    /// BuildParsed finishes the Builder and returns the message.
    /// </summary>
    public static ScanActionSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix before the message bytes, so several messages can
    /// follow one another in a single stream.
    /// </summary>
    public static ScanActionSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanActionSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanActionSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance, so the static default and
    /// BuildPartial can use it inline.
    /// </summary>
    private ScanActionSetting MakeReadOnly() {
      fileActionSettings_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is shared, not copied; the Builder copies it only on its first change.
    /// </summary>
    public static Builder CreateBuilder(ScanActionSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanActionSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The Builder starts read-only on the shared default, so nothing is allocated until a change
      /// is made.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanActionSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a frozen instance that callers may hold; PrepareBuilder must copy it
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanActionSetting result;

      /// <summary>
      /// Copy-on-write: a frozen result is replaced by a new instance that holds the same elements.
      /// resultIsReadOnly is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again, which would otherwise copy without end. If original is the default
      /// instance, MergeFrom returns at once and the new instance stays empty.
      /// </summary>
      private ScanActionSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanActionSetting original = result;
          result = new ScanActionSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly, so checking does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ScanActionSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of emptying the list, so messages already built
      /// from this Builder keep their elements.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Both builders can share a frozen result. A writable result is copied into a fresh Builder
      /// so the two never edit the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ScanActionSetting.Descriptor; }
      }

      public override ScanActionSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ScanActionSetting.DefaultInstance; }
      }

      /// <summary>
      /// The Builder then treats its result as frozen, so any later change on the Builder makes a
      /// new copy and the returned message stays as it was. No initialization check is made here.
      /// </summary>
      public override ScanActionSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base merge, which works through the descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanActionSetting) {
          return MergeFrom((ScanActionSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Elements are appended, not replaced: merging a message holding [a] into a builder holding
      /// [b, c] gives [b, c, a]. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(ScanActionSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.ScanActionSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.fileActionSettings_.Count != 0) {
          result.fileActionSettings_.Add(other.fileActionSettings_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A tag of 0 with a field name comes from
      /// readers that identify fields by name instead of number. A known name is mapped to its tag,
      /// and an unknown name is stored as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanActionSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanActionSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid. An end-group tag stops this message when it is read
          // as a group, after saving unknown fields. Unrecognized tags go into the unknown set,
          // which is created lazily from the existing unknown fields so earlier ones are kept.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // Appends the parsed elements to the list, using the element's default instance as
              // the prototype.
              input.ReadMessageArray(tag, field_name, result.fileActionSettings_, global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields collected in the loop are stored only once parsing ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.FileActionSetting> FileActionSettingsList {
        // Forces a copy first, then returns the writable list, so edits through it go straight
        // into the message being built.
        get { return PrepareBuilder().fileActionSettings_; }
      }
      public int FileActionSettingsCount {
        // Reads through result without copying; the same index rule applies as on the message.
        get { return result.FileActionSettingsCount; }
      }
      public global::Elravo.Common.Descriptor.Application.FileActionSetting GetFileActionSettings(int index) {
        return result.GetFileActionSettings(index);
      }
      public Builder SetFileActionSettings(int index, global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
        // The null check runs before the copy, so a rejected value leaves the Builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fileActionSettings_[index] = value;
        return this;
      }
      public Builder SetFileActionSettings(int index, global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element builder is built at call time, so later changes to builderForValue do not
        // reach this list.
        result.fileActionSettings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFileActionSettings(global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fileActionSettings_.Add(value);
        return this;
      }
      public Builder AddFileActionSettings(global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fileActionSettings_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order, after any existing elements.
      /// </summary>
      public Builder AddRangeFileActionSettings(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.FileActionSetting> values) {
        PrepareBuilder();
        result.fileActionSettings_.Add(values);
        return this;
      }
      public Builder ClearFileActionSettings() {
        PrepareBuilder();
        // Copies first if the result is frozen, so the clear never touches a message already
        // built.
        result.fileActionSettings_.Clear();
        return this;
      }

    }
    static ScanActionSetting() {
      // Reading the Descriptor property forces the Proto class's static setup to run before this
      // type's static members are used. The comparison result is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ScanActionSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
