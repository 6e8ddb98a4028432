/*
 * Defines an immutable message with one required ScanAdvancedFunction value under field 1 and a
 * repeated list of them under field 2, and its Builder, on the Google.ProtocolBuffers runtime. The
 * ParseFrom methods feed input into a fresh Builder, which reads tags into a private result
 * message and then freezes that message and hands it out. The Builder shares a read-only message
 * until its first change, and PrepareBuilder copies it at that point, so built messages and
 * DefaultInstance are not altered through a builder. WriteTo and CalcSerializedSize both visit
 * field 1, then the list, then unknown fields, and the computed size is cached per instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScanUnavailableFunctionsForAdvancedFunction : pb::GeneratedMessage<ScanUnavailableFunctionsForAdvancedFunction, ScanUnavailableFunctionsForAdvancedFunction.Builder> {
    /// <summary>
    /// Shared empty instance, frozen when the type loads; new builders start from it, and MergeFrom
    /// returns at once when given it.
    /// </summary>
    private static readonly ScanUnavailableFunctionsForAdvancedFunction defaultInstance = new ScanUnavailableFunctionsForAdvancedFunction().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser looks names up with Array.BinarySearch;
    /// "advanced_function" sorts first because it is a prefix of "advanced_functions". Each name
    /// pairs with the tag at the same index in the tag array.
    /// </summary>
    private static readonly string[] _scanUnavailableFunctionsForAdvancedFunctionFieldNames = new string[] { "advanced_function", "advanced_functions" };
    /// <summary>
    /// Wire tags for the names above: 8 is field 1 with varint wire type (1 &lt;&lt; 3 | 0), and 16
    /// is field 2 with varint wire type (2 &lt;&lt; 3 | 0).
    /// </summary>
    private static readonly uint[] _scanUnavailableFunctionsForAdvancedFunctionFieldTags = new uint[] { 8, 16 };

    /// <summary>
    /// Private, so instances come from DefaultInstance, the nested Builder or the parse methods.
    /// </summary>
    private ScanUnavailableFunctionsForAdvancedFunction() { }
    
    public static ScanUnavailableFunctionsForAdvancedFunction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ScanUnavailableFunctionsForAdvancedFunction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ScanUnavailableFunctionsForAdvancedFunction ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ScanUnavailableFunctionsForAdvancedFunction, ScanUnavailableFunctionsForAdvancedFunction.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__FieldAccessorTable; }
    }
    
    public const int AdvancedFunctionFieldNumber = 1;
    private bool hasAdvancedFunction;
    /// <summary>
    /// Stays ADVANCEDFUNC_UNKNOWN until set; HasAdvancedFunction, not this value, tells whether
    /// field 1 was present.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
    public bool HasAdvancedFunction {
      get { return hasAdvancedFunction; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction AdvancedFunction {
      get { return advancedFunction_; }
    }
    
    public const int AdvancedFunctionsFieldNumber = 2;
    /// <summary>
    /// Storage for field 2; MakeReadOnly freezes it when the message is built, and a builder must
    /// copy the message before adding to it again.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> advancedFunctions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> AdvancedFunctionsList {
      // Returns a read-only view, so holders of a built message cannot change its list.
      get { return pbc::Lists.AsReadOnly(advancedFunctions_); }
    }
    public int AdvancedFunctionsCount {
      get { return advancedFunctions_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..AdvancedFunctionsCount-1.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetAdvancedFunctions(int index) {
      return advancedFunctions_[index];
    }
    
    /// <summary>
    /// Field 1 is required: without it the message reports itself uninitialized, whatever the list
    /// holds.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAdvancedFunction) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before anything is written.
      int size = SerializedSize;
      string[] field_names = _scanUnavailableFunctionsForAdvancedFunctionFieldNames;
      if (hasAdvancedFunction) {
        // Writes the enum as its integer under field number 1; the field name is passed for
        // outputs that key fields by name.
        output.WriteEnum(1, field_names[0], (int) AdvancedFunction, AdvancedFunction);
      }
      if (advancedFunctions_.Count > 0) {
        // Each element gets its own tag, which matches the one-tag-byte-per-element sum in
        // CalcSerializedSize.
        output.WriteEnumArray(2, field_names[1], advancedFunctions_);
      }
      // Unknown fields go last, including enum numbers the parser could not map, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; any other value is returned without recounting.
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
    /// Sums field 1 (tag plus varint), then each list element's varint plus one tag byte, then the
    /// unknown fields, and stores the total. For example, field 1 set to value 2 plus a list of
    /// values 1 and 3 gives 2 + (2 + 2) = 6 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasAdvancedFunction) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) AdvancedFunction);
      }
      {
        int dataSize = 0;
        if (advancedFunctions_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction element in advancedFunctions_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One byte per element for the tag, because tag 16 fits in a single varint byte.
          size += 1 * advancedFunctions_.Count;
        }
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges its input into a new Builder and finishes it with
      // BuildParsed; the cast restores the concrete Builder type that the base MergeFrom returns.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in one stream.
    /// </summary>
    public static ScanUnavailableFunctionsForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableFunctionsForAdvancedFunction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list and returns this, so it can end the defaultInstance initializer and
    /// BuildPartial in one expression.
    /// </summary>
    private ScanUnavailableFunctionsForAdvancedFunction MakeReadOnly() {
      advancedFunctions_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message read-only, and it is copied only when the builder first
    /// changes it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanUnavailableFunctionsForAdvancedFunction prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Mutable companion of the message; every setter, adder and merge calls PrepareBuilder before
    /// it writes to result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ScanUnavailableFunctionsForAdvancedFunction, Builder> {
      /// <summary>
      /// True while result may be shared with other code (DefaultInstance, a prototype or a message
      /// already built), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanUnavailableFunctionsForAdvancedFunction result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(ScanUnavailableFunctionsForAdvancedFunction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: it replaces a shared result with a fresh message and copies the old
      /// contents in. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again; otherwise that call would start another copy. When original is
      /// DefaultInstance, MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private ScanUnavailableFunctionsForAdvancedFunction PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanUnavailableFunctionsForAdvancedFunction original = result;
          result = new ScanUnavailableFunctionsForAdvancedFunction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives a writable message.
      /// </summary>
      protected override ScanUnavailableFunctionsForAdvancedFunction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at DefaultInstance instead of clearing fields; nothing is allocated until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again; a result this builder is still changing is copied
      /// into the new builder, so later edits on either side stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.Descriptor; }
      }
      
      public override ScanUnavailableFunctionsForAdvancedFunction DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result as it stands without checking IsInitialized, then marks it read-only so any
      /// later change on this builder copies it first.
      /// </summary>
      public override ScanUnavailableFunctionsForAdvancedFunction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanUnavailableFunctionsForAdvancedFunction) {
          return MergeFrom((ScanUnavailableFunctionsForAdvancedFunction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ScanUnavailableFunctionsForAdvancedFunction other) {
        // Compares references, so only the shared DefaultInstance itself is skipped; an equal but
        // separate empty message goes through the steps below.
        if (other == global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAdvancedFunction) {
          // Field 1 from other overwrites this builder's value only when other has it set.
          AdvancedFunction = other.AdvancedFunction;
        }
        if (other.advancedFunctions_.Count != 0) {
          // List entries from other are appended after the existing ones, never replacing them.
          result.advancedFunctions_.Add(other.advancedFunctions_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, so it can also read this
      /// message when it is nested as a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input keys fields by name; the name is mapped to its
          // tag through the sorted name array, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanUnavailableFunctionsForAdvancedFunctionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanUnavailableFunctionsForAdvancedFunctionFieldTags[field_ordinal];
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
              // Tag 0 is not a valid field tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group, so the unknown fields gathered so far
              // are stored before returning.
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
              // ReadEnum fails when the number is not a member of ScanAdvancedFunction; that raw
              // number is kept as an unknown varint under field 1, and HasAdvancedFunction stays
              // unchanged.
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
            case 16:
            // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2), the packed form, so
            // both encodings of the list are read.
            case 18: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.advancedFunctions_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Numbers that do not match any enum member go to unknown field 2 in their
                // original order.
                foreach(object rawValue in (scg::IEnumerable<object>) unknown) {
                  if(rawValue is int) unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
                }
              }
              break;
            }
          }
        }
        
        // Unknown fields are built once at the end of the input, not once per field.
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
      public Builder SetAdvancedFunction(global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        // Setting marks the field present, even when the value equals the default.
        result.hasAdvancedFunction = true;
        result.advancedFunction_ = value;
        return this;
      }
      public Builder ClearAdvancedFunction() {
        PrepareBuilder();
        result.hasAdvancedFunction = false;
        // Resets to the same default as the field initializer, so a cleared builder matches a
        // fresh one.
        result.advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> AdvancedFunctionsList {
        // PrepareBuilder runs first, so the returned list is the builder's own writable copy, not
        // the frozen list of a shared message.
        get { return PrepareBuilder().advancedFunctions_; }
      }
      public int AdvancedFunctionsCount {
        // Reading needs no copy, so PrepareBuilder is skipped here.
        get { return result.AdvancedFunctionsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetAdvancedFunctions(int index) {
        return result.GetAdvancedFunctions(index);
      }
      /// <summary>
      /// Replaces an existing entry; the index must already be in range.
      /// </summary>
      public Builder SetAdvancedFunctions(int index, global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.advancedFunctions_[index] = value;
        return this;
      }
      public Builder AddAdvancedFunctions(global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.advancedFunctions_.Add(value);
        return this;
      }
      public Builder AddRangeAdvancedFunctions(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> values) {
        PrepareBuilder();
        // Appends the values in enumeration order after the current entries.
        result.advancedFunctions_.Add(values);
        return this;
      }
      public Builder ClearAdvancedFunctions() {
        PrepareBuilder();
        result.advancedFunctions_.Clear();
        return this;
      }
    }
    static ScanUnavailableFunctionsForAdvancedFunction() {
      // Touching the descriptor holder's Descriptor property runs that class's static constructor,
      // which fills the descriptor and accessor-table fields that Descriptor and
      // InternalFieldAccessors read.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunctionElement.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
