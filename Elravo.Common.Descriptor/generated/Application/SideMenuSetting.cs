// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.SideMenuSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SideMenuSetting : pb::GeneratedMessage<SideMenuSetting, SideMenuSetting.Builder> {
    /// <summary>
    /// Instances come only from the frozen default or from a Builder; outside code cannot create
    /// one directly.
    /// </summary>
    private SideMenuSetting() { }
    /// <summary>
    /// The shared empty instance, frozen when the type is set up. New builders point at it, and
    /// MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly SideMenuSetting defaultInstance = new SideMenuSetting().MakeReadOnly();
    /// <summary>
    /// MergeFrom uses these names, by index together with _sideMenuSettingFieldTags, when the input
    /// identifies fields by name. The names must remain in ordinal order for Array.BinarySearch.
    /// The single tag is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly string[] _sideMenuSettingFieldNames = new string[] { "items" };
    private static readonly uint[] _sideMenuSettingFieldTags = new uint[] { 10 };
    public static SideMenuSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override SideMenuSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SideMenuSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.SideMenuSetting.internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SideMenuSetting, SideMenuSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.SideMenuSetting.internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__FieldAccessorTable; }
    }

    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// The list can be written only while a Builder holds this instance as its working result.
    /// MakeReadOnly freezes it for good.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState> items_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState>();
    public scg::IList<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState> ItemsList {
      // Wrapped read-only so holders of a built message cannot add or remove items.
      get { return pbc::Lists.AsReadOnly(items_); }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    /// <summary>
    /// An index outside 0 to ItemsCount - 1 fails in the list indexer.
    /// </summary>
    public global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState GetItems(int index) {
      return items_[index];
    }

    /// <summary>
    /// No items means initialized; a single uninitialized item makes the whole message
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState element in ItemsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The size memo is filled before writing. When there are no items, the field is left out
    /// entirely and only unknown fields are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _sideMenuSettingFieldNames;
      if (items_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], items_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Holds -1 until the first size computation, then the cached value. Nothing resets it, so it
    /// assumes the items no longer change.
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
    /// For three items whose bodies are 2 bytes each, each entry is 1 tag byte + 1 length byte + 2
    /// = 4. That gives 12 before the unknown fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState element in ItemsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload feeds the input into a new Builder and ends with BuildParsed, which
    /// yields the finished message.
    /// </summary>
    public static SideMenuSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, then exactly that many bytes as one message.
    /// </summary>
    public static SideMenuSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SideMenuSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SideMenuSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this after freezing, so the call can be chained where the default instance is
    /// created and in BuildPartial.
    /// </summary>
    private SideMenuSetting MakeReadOnly() {
      items_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is held as is; the Builder makes its copy only on its first change.
    /// </summary>
    public static Builder CreateBuilder(SideMenuSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SideMenuSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No allocation yet: the Builder borrows the frozen default until it is changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SideMenuSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be seen by others and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SideMenuSetting result;

      /// <summary>
      /// Swaps a frozen result for a fresh instance and copies the items across. The flag is
      /// cleared before MergeFrom(original) because MergeFrom itself calls PrepareBuilder and would
      /// keep copying otherwise. A default original leaves the fresh instance empty, because
      /// MergeFrom returns at once for it.
      /// </summary>
      private SideMenuSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          SideMenuSetting original = result;
          result = new SideMenuSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Does not go through PrepareBuilder, so no copy is made just to check.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SideMenuSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Rebinds to the shared default rather than clearing the list, leaving any message already
      /// built from this Builder intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Both builders can share a frozen result. A writable result is merged into a new Builder so
      /// each has its own list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.SideMenuSetting.Descriptor; }
      }

      public override SideMenuSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.SideMenuSetting.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and hands back result. The Builder then treats it as shared, so later edits copy
      /// first and the returned message keeps its items. IsInitialized is not checked here.
      /// </summary>
      public override SideMenuSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are merged by the base class through their descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SideMenuSetting) {
          return MergeFrom((SideMenuSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Items are appended: merging [x] into a builder holding [y] yields [y, x]. Unknown fields
      /// are merged too.
      /// </summary>
      public override Builder MergeFrom(SideMenuSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.SideMenuSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.items_.Count != 0) {
          result.items_.Add(other.items_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end of input. Readers that identify fields by name give
      /// tag 0 plus a name. A known name is turned into its tag, and an unknown name is read into
      /// the unknown field set and skipped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sideMenuSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sideMenuSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A bare tag 0 is rejected. An end-group tag stops reading and returns, keeping any
          // unknown fields. Any other unrecognized tag is stored in the unknown set, which is
          // first seeded from the existing UnknownFields so earlier unknown data is kept.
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
              // Parsed items are appended after any already present, with the item default
              // instance as their prototype.
              input.ReadMessageArray(tag, field_name, result.items_, global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields gathered during the loop replace UnknownFields only at the end.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState> ItemsList {
        // Copies first, then exposes the writable list, so changes through it land directly in the
        // message being built.
        get { return PrepareBuilder().items_; }
      }
      public int ItemsCount {
        // Reads result without making a copy.
        get { return result.ItemsCount; }
      }
      public global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState GetItems(int index) {
        return result.GetItems(index);
      }
      public Builder SetItems(int index, global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState value) {
        // value is checked for null before the copy, so a failed call changes nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder SetItems(int index, global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the item now, so later edits to builderForValue are not seen here.
        result.items_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddItems(global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      public Builder AddItems(global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.items_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Items are added after the existing ones, in the order values yields them.
      /// </summary>
      public Builder AddRangeItems(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState> values) {
        PrepareBuilder();
        result.items_.Add(values);
        return this;
      }
      public Builder ClearItems() {
        // Copies a frozen result first, so the clear cannot reach an already built message.
        PrepareBuilder();
        result.items_.Clear();
        return this;
      }

    }
    static SideMenuSetting() {
      // Reading Descriptor makes the Proto class run its static setup first; the comparison's
      // result is ignored.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.SideMenuSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
