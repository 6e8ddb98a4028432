// Generated from ResolutionElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ResolutionElement {
    /// <summary>
    /// Message descriptor for Resolution, taken from the file descriptor inside the static
    /// constructor's assigner. It stays null until that constructor has run, which is why
    /// Resolution's own static constructor reads Descriptor first.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_Resolution__Descriptor;
    /// <summary>
    /// Reflection table that pairs each descriptor field with the Resolution and Builder properties
    /// of the same name. The base message classes reach it through InternalFieldAccessors.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.Resolution, global::Elravo.Common.Descriptor.Element.Resolution.Builder> internal__static_Elravo_Common_Descriptor_Element_Resolution__FieldAccessorTable;

    /// <summary>
    /// Adds nothing, since no extensions are registered for this file. The assigner still calls it
    /// so the registry it hands back is built the usual way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Null until the static constructor finishes. Reading this property is itself enough to start
    /// that constructor, so callers outside the constructor see the built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static ResolutionElement() {
      // Serialized file descriptor kept as base64 text and turned back into bytes so the library
      // can rebuild the descriptor at run time. A malformed string would make this constructor
      // throw, and every later use of the type would then fail with TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdSZXNvbHV0aW9uRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2Ny", 
            "aXB0b3IuRWxlbWVudCIoCgpSZXNvbHV0aW9uEgwKBHhkcGkYASABKAUSDAoE", 
            "eWRwaRgCIAEoBQ=="));
      // Callback the library invokes once the file descriptor is built. It must fill every static
      // field before message code reads them.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 because Resolution is the only message type read from this file.
        internal__static_Elravo_Common_Descriptor_Element_Resolution__Descriptor = Descriptor.MessageTypes[0];
        // "Xdpi" and "Ydpi" must match the property names on Resolution and its Builder, listed in
        // field-number order. Renaming a property without changing this array breaks reflective
        // access.
        internal__static_Elravo_Common_Descriptor_Element_Resolution__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.Resolution, global::Elravo.Common.Descriptor.Element.Resolution.Builder>(internal__static_Elravo_Common_Descriptor_Element_Resolution__Descriptor,
                new string[] { "Xdpi", "Ydpi", });
        // The registry comes back empty because RegisterAllExtensions adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array is empty, so every type the descriptor names must be defined inside
      // these bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Resolution : pb::GeneratedMessage<Resolution, Resolution.Builder> {
    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder.
    /// </summary>
    private Resolution() { }
    /// <summary>
    /// Shared empty message. Builders start from it and copy before their first write, so its
    /// fields are never changed.
    /// </summary>
    private static readonly Resolution defaultInstance = new Resolution().MakeReadOnly();
    /// <summary>
    /// Lowercase wire names in ordinal order, as Array.BinarySearch in the stream MergeFrom needs.
    /// Each entry lines up with the tag at the same index in _resolutionFieldTags.
    /// </summary>
    private static readonly string[] _resolutionFieldNames = new string[] { "xdpi", "ydpi" };
    /// <summary>
    /// A tag is the field number shifted left three bits with wire type 0 (varint). Field 1 gives 8
    /// and field 2 gives 16, matching the case labels in the Builder's switch.
    /// </summary>
    private static readonly uint[] _resolutionFieldTags = new uint[] { 8, 16 };
    public static Resolution DefaultInstance {
      get { return defaultInstance; }
    }

    public override Resolution DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Resolution ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ResolutionElement.internal__static_Elravo_Common_Descriptor_Element_Resolution__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Resolution, Resolution.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ResolutionElement.internal__static_Elravo_Common_Descriptor_Element_Resolution__FieldAccessorTable; }
    }

    public const int XdpiFieldNumber = 1;
    /// <summary>
    /// Presence flag. The field is written only when this is true, so an explicit 0 and an absent
    /// field differ on the wire although both read back as 0.
    /// </summary>
    private bool hasXdpi;
    private int xdpi_ = 0;
    public bool HasXdpi {
      get { return hasXdpi; }
    }
    /// <summary>
    /// Returns 0 when HasXdpi is false. Check HasXdpi to tell an unset field from a zero one.
    /// </summary>
    public int Xdpi {
      get { return xdpi_; }
    }

    public const int YdpiFieldNumber = 2;
    private bool hasYdpi;
    private int ydpi_ = 0;
    public bool HasYdpi {
      get { return hasYdpi; }
    }
    public int Ydpi {
      get { return ydpi_; }
    }

    /// <summary>
    /// Always true, since neither field is required here. No absent field can make the message
    /// incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each field in field-number order, but only when its presence flag is set. It then
    /// writes the unknown fields kept from parsing, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, for stream code that asks for the size later; the
      // returned value is not needed here.
      CalcSerializedSize();
      string[] field_names = _resolutionFieldNames;
      if (hasXdpi) {
        // field_names[0] is "xdpi". The name travels with the number for writers that emit named
        // fields.
        output.WriteInt32(1, field_names[0], Xdpi);
      }
      if (hasYdpi) {
        output.WriteInt32(2, field_names[1], Ydpi);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. A computed size is never negative, so -1 cannot clash
    /// with a real value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached value when there is one. Nothing in this class resets the cache, so it
    /// relies on the message not changing after its size is first read.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: Xdpi 300 and Ydpi 600 set, no unknown fields. Each field costs one tag byte plus
    /// two varint bytes, since both values exceed 127, so the total is 6. A negative int32 is a
    /// ten-byte varint, so Xdpi -1 alone costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasXdpi) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Xdpi);
      }
      if (hasYdpi) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Ydpi);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload feeds a fresh Builder, which starts from the default instance, and
    /// then calls BuildParsed. A field missing from the input therefore keeps its Has flag false.
    /// </summary>
    public static Resolution ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Resolution ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Resolution ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Resolution ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Resolution ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Resolution ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix and then only that many bytes, so
    /// several messages can follow each other in one stream.
    /// </summary>
    public static Resolution ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Resolution ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static Resolution ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Resolution ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still be edited is tracked by the
    /// Builder's resultIsReadOnly flag.
    /// </summary>
    private Resolution MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first write, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// A null prototype is not checked here. The first write then fails with NullReferenceException
    /// when PrepareBuilder merges from it.
    /// </summary>
    public static Builder CreateBuilder(Resolution prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Resolution, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance marked read-only, so creating a Builder allocates no
      /// message until something is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Resolution cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every write path calls PrepareBuilder so nothing shared is
      /// changed.
      /// </summary>
      private bool resultIsReadOnly;
      private Resolution result;

      /// <summary>
      /// Copy-on-write. It swaps a shared result for a fresh instance holding its set fields and
      /// unknown fields, then leaves the flag false so later writes edit that copy in place.
      /// </summary>
      private Resolution PrepareBuilder() {
        if (resultIsReadOnly) {
          Resolution original = result;
          result = new Resolution();
          // Cleared before MergeFrom, because MergeFrom calls PrepareBuilder again; with the flag
          // still true that call would copy again without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder hands the base class a private copy it may change.
      /// </summary>
      protected override Resolution MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default instance, without copying
      /// anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is merged into a new
      /// Builder so the two never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.Resolution.Descriptor; }
      }

      public override Resolution DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and returns it, so any later setter on this Builder copies first
      /// and the returned message stays as it was. A second call with no writes in between returns
      /// the same instance.
      /// </summary>
      public override Resolution BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class, which merges them field by field through
      /// descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Resolution) {
          return MergeFrom((Resolution) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other. A field set here but unset in other is kept, a field
      /// set in both takes other's value, and unknown fields from both are combined.
      /// </summary>
      public override Builder MergeFrom(Resolution other) {
        // Merging the empty default would add nothing, so the copy made by PrepareBuilder is
        // skipped.
        if (other == global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXdpi) {
          // Goes through the setter. PrepareBuilder has already run, so the setter edits the
          // private copy directly.
          Xdpi = other.Xdpi;
        }
        if (other.HasYdpi) {
          Ydpi = other.Ydpi;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// An empty registry is enough because no extensions are registered for this message.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go straight into
      /// result; everything else collects in unknownFields, which becomes UnknownFields only on
      /// exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must run before the loop, because the cases below write result's fields directly.
        PrepareBuilder();
        // Created lazily from the current UnknownFields, so unknown fields gathered by earlier
        // merges are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that give field names instead of numbers. The
          // name is mapped back to its tag; for example, "ydpi" is found at index 1 and becomes
          // 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_resolutionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _resolutionFieldTags[field_ordinal];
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
              // Tag 0 with no name cannot be mapped to any field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Parsing ends here when this message is read as a group. Unknown fields gathered so
              // far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags no case handles are kept so WriteTo emits them again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The bool returned by ReadInt32 becomes the presence flag. A field 1 that appears
              // twice keeps the later value.
              result.hasXdpi = input.ReadInt32(ref result.xdpi_);
              break;
            }
            case 16: {
              result.hasYdpi = input.ReadInt32(ref result.ydpi_);
              break;
            }
          }
        }

        // Reached when the input runs out rather than at an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, since reading never needs a private copy.
      /// </summary>
      public bool HasXdpi {
        get { return result.hasXdpi; }
      }
      public int Xdpi {
        get { return result.Xdpi; }
        set { SetXdpi(value); }
      }
      /// <summary>
      /// Marks the field present even when value is 0, so that 0 is then written out.
      /// </summary>
      public Builder SetXdpi(int value) {
        PrepareBuilder();
        result.hasXdpi = true;
        result.xdpi_ = value;
        return this;
      }
      /// <summary>
      /// Restores the default 0 and marks the field absent, so WriteTo leaves it out.
      /// </summary>
      public Builder ClearXdpi() {
        PrepareBuilder();
        result.hasXdpi = false;
        result.xdpi_ = 0;
        return this;
      }

      public bool HasYdpi {
        get { return result.hasYdpi; }
      }
      public int Ydpi {
        get { return result.Ydpi; }
        set { SetYdpi(value); }
      }
      /// <summary>
      /// Same pattern as SetXdpi: copy if shared, then set the flag and the value together.
      /// </summary>
      public Builder SetYdpi(int value) {
        PrepareBuilder();
        result.hasYdpi = true;
        result.ydpi_ = value;
        return this;
      }
      public Builder ClearYdpi() {
        PrepareBuilder();
        result.hasYdpi = false;
        result.ydpi_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reads ResolutionElement.Descriptor only to force ResolutionElement's static constructor to
    /// run. That fills Descriptor and InternalFieldAccessors before this type uses them.
    /// </summary>
    static Resolution() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
