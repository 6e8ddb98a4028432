// Generated from BocCapability.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class BocCapability {
    /// <summary>
    /// Message descriptor for BocCapability; it stays null until the assigner in the static
    /// constructor below runs, and both Descriptor properties of the message class read it from
    /// here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_BocCapability__Descriptor;
    /// <summary>
    /// Maps the property name "BocSupport" to its field in the descriptor, so reflection-based
    /// access through InternalFieldAccessors can get and set the value by name.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BocCapability, global::Elravo.Common.Descriptor.Device.BocCapability.Builder> internal__static_Elravo_Common_Descriptor_Device_BocCapability__FieldAccessorTable;

    /// <summary>
    /// This schema declares no extensions, so the registry handed in is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Assigned only inside the assigner delegate; reading Descriptor before the static constructor
    /// finishes returns null.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static BocCapability() {
      // The embedded serialized file descriptor; the library parses these bytes and passes the
      // built result to the assigner below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNCb2NDYXBhYmlsaXR5LnByb3RvEh5Sb2RlbS5Db21tb24uRGVzY3JpcHRv", 
            "ci5DYLVuX3IqMOuFUo3rD4NjUFWsxFz7dEPDGsrne3Gjr9JkqQ5kkMzVXBVh", 
            "CA=="));
      // The library calls this once the file descriptor is built. The file descriptor must be
      // stored first, because the next line reads MessageTypes[0] through Descriptor, and index 0
      // is the only message in the file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Device_BocCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Device_BocCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BocCapability, global::Elravo.Common.Descriptor.Device.BocCapability.Builder>(internal__static_Elravo_Common_Descriptor_Device_BocCapability__Descriptor,
                new string[] { "BocSupport", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this file imports no other descriptor files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BocCapability : pb::GeneratedMessage<BocCapability, BocCapability.Builder> {
    private BocCapability() { }
    /// <summary>
    /// Shared, read-only instance with no field set; builders start from it and merges compare
    /// against it by reference.
    /// </summary>
    private static readonly BocCapability defaultInstance = new BocCapability().MakeReadOnly();
    /// <summary>
    /// Must stay sorted by ordinal order, because MergeFrom looks names up with Array.BinarySearch;
    /// each entry pairs by index with _bocCapabilityFieldTags.
    /// </summary>
    private static readonly string[] _bocCapabilityFieldNames = new string[] { "boc_support" };
    /// <summary>
    /// 8 is field number 1 shifted left by three with wire type 0 (varint), the same tag handled by
    /// case 8 in MergeFrom.
    /// </summary>
    private static readonly uint[] _bocCapabilityFieldTags = new uint[] { 8 };
    public static BocCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override BocCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BocCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BocCapability.internal__static_Elravo_Common_Descriptor_Device_BocCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BocCapability, BocCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BocCapability.internal__static_Elravo_Common_Descriptor_Device_BocCapability__FieldAccessorTable; }
    }

    public const int BocSupportFieldNumber = 1;
    /// <summary>
    /// The has flag tells an unset field from an explicit false; only this flag decides whether the
    /// field is written or merged.
    /// </summary>
    private bool hasBocSupport;
    private bool bocSupport_ = false;
    public bool HasBocSupport {
      get { return hasBocSupport; }
    }
    public bool BocSupport {
      get { return bocSupport_; }
    }

    /// <summary>
    /// No field is required, so any instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed and memoized before writing. An explicit false is still written when
    /// hasBocSupport is set, and an unset field is skipped.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _bocCapabilityFieldNames;
      if (hasBocSupport) {
        output.WriteBool(1, field_names[0], BocSupport);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once computed the value is reused for the life of the
    /// instance.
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
    /// Example: with BocSupport set and no unknown fields, one tag byte plus one bool byte gives 2.
    /// With nothing set the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBocSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, BocSupport);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the input into it, and returns the
    /// result of BuildParsed.
    /// </summary>
    public static BocCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BocCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BocCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BocCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BocCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BocCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, then only that many bytes, so several messages can follow each
    /// other on one stream.
    /// </summary>
    public static BocCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BocCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BocCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BocCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no collections to freeze, so read-only status is tracked only by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private BocCapability MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BocCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BocCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance; nothing is allocated until the first change goes
      /// through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying it; PrepareBuilder copies it before the first change,
      /// so the prototype is never modified.
      /// </summary>
      internal Builder(BocCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private BocCapability result;

      /// <summary>
      /// Copy-on-write: when result is shared, it is replaced by a new instance and the old values
      /// are merged in. The flag is cleared before MergeFrom, whose own PrepareBuilder call then
      /// returns at once instead of recursing.
      /// </summary>
      private BocCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          BocCapability original = result;
          result = new BocCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BocCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any mutable instance and goes back to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again, but a mutable one is copied so the two builders never
      /// change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.BocCapability.Descriptor; }
      }

      public override BocCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.BocCapability.DefaultInstance; }
      }

      /// <summary>
      /// After this the builder marks result as shared, so a later setter copies it first and the
      /// returned message stays unchanged.
      /// </summary>
      public override BocCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go through the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BocCapability) {
          return MergeFrom((BocCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(BocCapability other) {
        // The comparison is by reference; merging the empty default would change nothing, so no
        // copy is made.
        if (other == global::Elravo.Common.Descriptor.Device.BocCapability.DefaultInstance) return this;
        PrepareBuilder();
        // Only a field set on other overwrites this builder; an unset field leaves the current
        // value in place.
        if (other.HasBocSupport) {
          BocSupport = other.BocSupport;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that identifies fields by name. The name is mapped
          // to its tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bocCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bocCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag that no name resolved is invalid input.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside a group; unknown fields gathered so far
              // are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily from the current unknown fields, so
              // earlier ones are kept and added to.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadBool stores the value through ref, and its return value becomes the has flag.
            case 8: {
              result.hasBocSupport = input.ReadBool(ref result.bocSupport_);
              break;
            }
          }
        }

        // Unknown fields are applied only when at least one was seen, which leaves the existing
        // set untouched otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBocSupport {
        get { return result.hasBocSupport; }
      }
      public bool BocSupport {
        get { return result.BocSupport; }
        set { SetBocSupport(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so it will be written.
      /// </summary>
      public Builder SetBocSupport(bool value) {
        PrepareBuilder();
        result.hasBocSupport = true;
        result.bocSupport_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the has flag and the value to their defaults, which matches an unset field.
      /// </summary>
      public Builder ClearBocSupport() {
        PrepareBuilder();
        result.hasBocSupport = false;
        result.bocSupport_ = false;
        return this;
      }

    }
    /// <summary>
    /// Touches the descriptor holder only to force its static constructor to run, so the descriptor
    /// fields are assigned before this type uses them; the comparison result is discarded.
    /// </summary>
    static BocCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.BocCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
