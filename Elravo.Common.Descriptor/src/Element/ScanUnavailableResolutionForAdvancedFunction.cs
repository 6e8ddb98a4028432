/*
 * Holds a protocol buffer message that pairs one required ScanAdvancedFunction value with a
 * repeated list of Resolution messages, plus its mutable Builder. Instances are immutable once
 * MakeReadOnly freezes the list, so the shared DefaultInstance and any built message can be handed
 * out freely. All changes go through Builder, which copies its current result before the first
 * write. Parsing runs through the static ParseFrom overloads: each creates a Builder, runs its
 * MergeFrom over the input and finishes with BuildParsed. Serialization writes field 1, then field
 * 2, then any preserved unknown fields, using a size that is computed once and cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScanUnavailableResolutionForAdvancedFunction : pb::GeneratedMessage<ScanUnavailableResolutionForAdvancedFunction, ScanUnavailableResolutionForAdvancedFunction.Builder> {
    private ScanUnavailableResolutionForAdvancedFunction() { }
    
    /// <summary>
    /// Created through MakeReadOnly, so its empty resolution list cannot be altered; builders start
    /// from this instance, and MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly ScanUnavailableResolutionForAdvancedFunction defaultInstance = new ScanUnavailableResolutionForAdvancedFunction().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it by name; each entry lines up
    /// with the tag at the same index in the array below.
    /// </summary>
    private static readonly string[] _scanUnavailableResolutionForAdvancedFunctionFieldNames = new string[] { "advanced_function", "resolution" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type: field 1 as a
    /// varint gives 1&lt;&lt;3|0 = 8, and field 2 length-delimited gives 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _scanUnavailableResolutionForAdvancedFunctionFieldTags = new uint[] { 8, 18 };
    public static ScanUnavailableResolutionForAdvancedFunction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ScanUnavailableResolutionForAdvancedFunction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ScanUnavailableResolutionForAdvancedFunction ThisMessage {
      get { return this; }
    }

    public const int AdvancedFunctionFieldNumber = 1;
    /// <summary>
    /// Presence is tracked separately because ADVANCEDFUNC_UNKNOWN is both the default and a value
    /// SetAdvancedFunction may store.
    /// </summary>
    private bool hasAdvancedFunction;
    private global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
    public bool HasAdvancedFunction {
      get { return hasAdvancedFunction; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction AdvancedFunction {
      get { return advancedFunction_; }
    }
    
    public const int ResolutionFieldNumber = 2;
    /// <summary>
    /// Frozen by MakeReadOnly; the builder appends to it only while its result is a private copy
    /// that is not yet frozen.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> resolution_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionList {
      get { return resolution_; }
    }
    public int ResolutionCount {
      get { return resolution_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution GetResolution(int index) {
      return resolution_[index];
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ScanUnavailableResolutionForAdvancedFunction, ScanUnavailableResolutionForAdvancedFunction.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Only the required advanced function decides this; the resolution list may be empty, and its
    /// elements are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAdvancedFunction) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The value is not used below, but reading SerializedSize fills memoizedSerializedSize as a
      // side effect.
      int size = SerializedSize;
      string[] field_names = _scanUnavailableResolutionForAdvancedFunctionFieldNames;
      if (hasAdvancedFunction) {
        output.WriteEnum(1, field_names[0], (int) AdvancedFunction, AdvancedFunction);
      }
      // An empty list writes nothing, so zero resolutions and an absent field look the same on the
      // wire.
      if (resolution_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], resolution_);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        // A value of -1 means the size is not yet computed; a real size is never negative, so any
        // other value is the cached result.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the encoded size of each present field: the tag and varint of the enum when set, each
    /// resolution's tag, length prefix and body, and the unknown fields. The total is stored in
    /// memoizedSerializedSize, so later calls return it without walking the list again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasAdvancedFunction) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) AdvancedFunction);
      }
      foreach (global::Elravo.Common.Descriptor.Element.Resolution element in ResolutionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Each overload merges the input into a fresh builder and finishes with BuildParsed.
    /// </summary>
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and stop after that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static ScanUnavailableResolutionForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableResolutionForAdvancedFunction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance, so the caller keeps using that
    /// object.
    /// </summary>
    private ScanUnavailableResolutionForAdvancedFunction MakeReadOnly() {
      resolution_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanUnavailableResolutionForAdvancedFunction prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reads the descriptor holder's Descriptor only to force that class's static constructor,
    /// which fills the descriptor and accessor table that Descriptor and InternalFieldAccessors
    /// return; the comparison result is discarded.
    /// </summary>
    static ScanUnavailableResolutionForAdvancedFunction() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunctionElement.Descriptor, null);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ScanUnavailableResolutionForAdvancedFunction, Builder> {
      private bool resultIsReadOnly;
      private ScanUnavailableResolutionForAdvancedFunction result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanUnavailableResolutionForAdvancedFunction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// On the first change after construction, Clear or BuildPartial, swaps the shared read-only
      /// result for a new empty message and merges the old one into it. As a result, writes never
      /// touch DefaultInstance or a message already built. Later calls see resultIsReadOnly false
      /// and return result directly.
      /// </summary>
      private ScanUnavailableResolutionForAdvancedFunction PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanUnavailableResolutionForAdvancedFunction original = result;
          result = new ScanUnavailableResolutionForAdvancedFunction();
          // Must be cleared before MergeFrom, which calls PrepareBuilder again; with the flag
          // still set, that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ScanUnavailableResolutionForAdvancedFunction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before writing.
      /// A private result is merged into a new builder so the two never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.Descriptor; }
      }
      
      public override ScanUnavailableResolutionForAdvancedFunction DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it read-only, so this builder's next change starts a fresh copy
      /// instead of altering the returned message; a second call with no changes in between returns
      /// the same instance.
      /// </summary>
      public override ScanUnavailableResolutionForAdvancedFunction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanUnavailableResolutionForAdvancedFunction) {
          return MergeFrom((ScanUnavailableResolutionForAdvancedFunction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ScanUnavailableResolutionForAdvancedFunction other) {
        // Reference check: merging the default instance changes nothing, so this returns without
        // forcing a copy.
        if (other == global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.DefaultInstance) return this;
        PrepareBuilder();
        // A set advanced function in other overwrites ours; an unset one leaves ours alone.
        if (other.HasAdvancedFunction) {
          AdvancedFunction = other.AdvancedFunction;
        }
        // Resolutions are appended, not replaced: merging a message with 2 into a builder holding
        // 3 leaves 5.
        if (other.resolution_.Count != 0) {
          result.resolution_.Add(other.resolution_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports the end of input or an end-group tag ends the message.
      /// Fields 1 and 2 are stored in result. Every other tag is copied into an unknown-field set,
      /// which is created on first need from the current UnknownFields and written back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its binary tag through the sorted name list, and unmatched names go to the
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanUnavailableResolutionForAdvancedFunctionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanUnavailableResolutionForAdvancedFunctionFieldTags[field_ordinal];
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
              // A zero tag without a name is never a valid field, so parsing stops here with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group; returning here leaves
              // the rest of the outer message to the caller.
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
              // ReadEnum returns false for a number that is not a ScanAdvancedFunction member.
              // That number is kept as varint field 1 in the unknown fields, so a later WriteTo
              // still emits it, while HasAdvancedFunction stays false.
              if(input.ReadEnum(ref result.advancedFunction_, out unknown)) {
                result.hasAdvancedFunction = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Appends each length-delimited Resolution to the list, parsed against
              // Resolution.DefaultInstance; every further occurrence of tag 18 adds more entries.
              input.ReadMessageArray(tag, field_name, result.resolution_, global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasAdvancedFunction {
        get { return result.hasAdvancedFunction; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction AdvancedFunction {
        get { return result.AdvancedFunction; }
        set { SetAdvancedFunction(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so that the write lands on a private copy.
      /// </summary>
      public Builder SetAdvancedFunction(global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.hasAdvancedFunction = true;
        result.advancedFunction_ = value;
        return this;
      }
      /// <summary>
      /// Restores both the presence flag and the stored value to their defaults, leaving
      /// IsInitialized false until a value is set again.
      /// </summary>
      public Builder ClearAdvancedFunction() {
        PrepareBuilder();
        result.hasAdvancedFunction = false;
        result.advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder so the returned list is this builder's private copy, and edits
      /// through it do not reach the shared original; ResolutionCount and GetResolution below read
      /// result without copying.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionList {
        get { return PrepareBuilder().resolution_; }
      }
      public int ResolutionCount {
        get { return result.ResolutionCount; }
      }
      public global::Elravo.Common.Descriptor.Element.Resolution GetResolution(int index) {
        return result.GetResolution(index);
      }
      /// <summary>
      /// Replaces an existing element at index, from 0 to ResolutionCount - 1; it does not grow the
      /// list.
      /// </summary>
      public Builder SetResolution(int index, global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolution_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of this call.
      /// </summary>
      public Builder SetResolution(int index, global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolution_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolution_.Add(value);
        return this;
      }
      public Builder AddResolution(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolution_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values, in order, after the existing ones.
      /// </summary>
      public Builder AddRangeResolution(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.Resolution> values) {
        PrepareBuilder();
        result.resolution_.Add(values);
        return this;
      }
      public Builder ClearResolution() {
        PrepareBuilder();
        result.resolution_.Clear();
        return this;
      }
    }
  }
  
}
