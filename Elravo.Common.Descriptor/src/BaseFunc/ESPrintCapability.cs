/*
 * Carries a print capability record and converts it to and from the Protocol Buffers wire format.
 * The record has five repeated enum lists, an optional copy-count integer, an optional nested
 * model-specific capability message and an optional string. A built message is not changed
 * afterwards: every edit goes through the nested Builder, which shares a read-only message until
 * the first change and then copies it in PrepareBuilder. Parsing runs from ParseFrom into
 * Builder.MergeFrom(stream), which dispatches on each field tag. Writing runs through WriteTo,
 * which first reads SerializedSize so that CalcSerializedSize has memoized the size. Unknown tags,
 * unknown field names and enum values that the reader cannot map are kept in UnknownFields and
 * written back at the end of the output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESPrintCapability : pb::GeneratedMessage<ESPrintCapability, ESPrintCapability.Builder> {
    /// <summary>
    /// Private, so outside code gets instances only through DefaultInstance, the ParseFrom methods
    /// or a Builder.
    /// </summary>
    private ESPrintCapability() { }
    /// <summary>
    /// Shared empty message whose five lists are frozen at startup. Every new Builder and every
    /// Clear start from this instance, and MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly ESPrintCapability defaultInstance = new ESPrintCapability().MakeReadOnly();
    /// <summary>
    /// Wire names sorted in ordinal order, because MergeFrom looks a name up with
    /// Array.BinarySearch; a name added out of order breaks that lookup. The index into this array
    /// is not the field number: field 1 (image_layouts) sits at index 2, which is why WriteTo uses
    /// field_names[2] for it.
    /// </summary>
    private static readonly string[] _eSPrintCapabilityFieldNames = new string[] { "es_model_specific_print_capability", "image_layout_directions", "image_layouts", "image_resolutions", "max_copy_count", "page_orientations", "printable_file_types", "serializable_data" };
    /// <summary>
    /// Tag for the name at the same index, computed as field number times 8 plus wire type.
    /// Example: image_layouts is field 1 with varint wire type 0, giving 8;
    /// es_model_specific_print_capability is field 5 with length-delimited wire type 2, giving 42.
    /// This array must stay parallel to the name array.
    /// </summary>
    private static readonly uint[] _eSPrintCapabilityFieldTags = new uint[] { 42, 56, 8, 16, 24, 64, 32, 50 };
    public static ESPrintCapability DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ESPrintCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ESPrintCapability ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      // Descriptor and accessor table live in a separate holder class; the static constructor at
      // the end of this class makes sure that class is initialized before this one is used.
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ESPrintCapability, ESPrintCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__FieldAccessorTable; }
    }
    
    public const int ImageLayoutsFieldNumber = 1;
    /// <summary>
    /// Repeated field 1. A PopsicleList stays writable until MakeReadOnly freezes it, and
    /// ImageLayoutsList hands out a read-only wrapper, so callers cannot change a built message
    /// through it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayout> imageLayouts_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayout>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ESImageLayout> ImageLayoutsList {
      get { return pbc::Lists.AsReadOnly(imageLayouts_); }
    }
    public int ImageLayoutsCount {
      get { return imageLayouts_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageLayout GetImageLayouts(int index) {
      return imageLayouts_[index];
    }
    
    public const int ImageResolutionsFieldNumber = 2;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageResolution> imageResolutions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageResolution>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ESImageResolution> ImageResolutionsList {
      get { return pbc::Lists.AsReadOnly(imageResolutions_); }
    }
    public int ImageResolutionsCount {
      get { return imageResolutions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageResolution GetImageResolutions(int index) {
      return imageResolutions_[index];
    }
    
    public const int MaxCopyCountFieldNumber = 3;
    /// <summary>
    /// Records whether field 3 was set, so an explicit 0 can be told apart from an absent value;
    /// both read back as 0 through MaxCopyCount.
    /// </summary>
    private bool hasMaxCopyCount;
    private int maxCopyCount_;
    public bool HasMaxCopyCount {
      get { return hasMaxCopyCount; }
    }
    public int MaxCopyCount {
      get { return maxCopyCount_; }
    }
    
    public const int PrintableFileTypesFieldNumber = 4;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType> printableFileTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.FileType> PrintableFileTypesList {
      get { return pbc::Lists.AsReadOnly(printableFileTypes_); }
    }
    public int PrintableFileTypesCount {
      get { return printableFileTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType GetPrintableFileTypes(int index) {
      return printableFileTypes_[index];
    }
    
    public const int EsModelSpecificPrintCapabilityFieldNumber = 5;
    private bool hasEsModelSpecificPrintCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability esModelSpecificPrintCapability_;
    public bool HasEsModelSpecificPrintCapability {
      get { return hasEsModelSpecificPrintCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability EsModelSpecificPrintCapability {
      // Never returns null: when field 5 is unset or cleared, the field is null and the nested
      // type's default instance comes back instead, so only HasEsModelSpecificPrintCapability
      // tells the cases apart.
      get { return esModelSpecificPrintCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.DefaultInstance; }
    }
    
    public const int SerializableDataFieldNumber = 6;
    private bool hasSerializableData;
    /// <summary>
    /// Starts as an empty string, so SerializableData never returns null; the flag, not the string
    /// content, decides whether field 6 is written.
    /// </summary>
    private string serializableData_ = "";
    public bool HasSerializableData {
      get { return hasSerializableData; }
    }
    public string SerializableData {
      get { return serializableData_; }
    }
    
    public const int ImageLayoutDirectionsFieldNumber = 7;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection> imageLayoutDirections_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection> ImageLayoutDirectionsList {
      get { return pbc::Lists.AsReadOnly(imageLayoutDirections_); }
    }
    public int ImageLayoutDirectionsCount {
      get { return imageLayoutDirections_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection GetImageLayoutDirections(int index) {
      return imageLayoutDirections_[index];
    }
    
    public const int PageOrientationsFieldNumber = 8;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation> pageOrientations_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation> PageOrientationsList {
      get { return pbc::Lists.AsReadOnly(pageOrientations_); }
    }
    public int PageOrientationsCount {
      get { return pageOrientations_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation GetPageOrientations(int index) {
      return pageOrientations_[index];
    }
    
    /// <summary>
    /// No field is checked, so this reports true whatever has or has not been set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes the set fields in field-number order 1 to 8, then the unknown fields. Empty lists and
    /// unset optional fields write nothing. The size counted in CalcSerializedSize assumes one tag
    /// per list element, matching the enum array writes here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize fills memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _eSPrintCapabilityFieldNames;
      if (imageLayouts_.Count > 0) {
        // Outputs that identify fields by name use image_layouts from the sorted name array;
        // binary outputs use the number 1.
        output.WriteEnumArray(1, field_names[2], imageLayouts_);
      }
      if (imageResolutions_.Count > 0) {
        output.WriteEnumArray(2, field_names[3], imageResolutions_);
      }
      if (hasMaxCopyCount) {
        output.WriteInt32(3, field_names[4], MaxCopyCount);
      }
      if (printableFileTypes_.Count > 0) {
        // Index 6 of the sorted name array is printable_file_types, which is field 4.
        output.WriteEnumArray(4, field_names[6], printableFileTypes_);
      }
      if (hasEsModelSpecificPrintCapability) {
        output.WriteMessage(5, field_names[0], EsModelSpecificPrintCapability);
      }
      if (hasSerializableData) {
        output.WriteString(6, field_names[7], SerializableData);
      }
      if (imageLayoutDirections_.Count > 0) {
        // Index 1 of the sorted name array is image_layout_directions, which is field 7; index 5,
        // used next, is page_orientations, field 8.
        output.WriteEnumArray(7, field_names[1], imageLayoutDirections_);
      }
      if (pageOrientations_.Count > 0) {
        output.WriteEnumArray(8, field_names[5], pageOrientations_);
      }
      // Unknown fields saved during parsing go out last, including enum values the reader could
      // not map, so they survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means not yet computed. Once set, the total is reused on every later call, so
    /// it stays correct only while the fields do not change; the builder's copy-on-write keeps that
    /// true for built messages.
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
    /// Adds up, for each field that WriteTo would write, its tag plus encoded value, then adds the
    /// unknown fields and caches the total. For a repeated enum, each element costs its varint
    /// length plus one tag byte, because every tag used here (8 to 64) is below 128 and fits in one
    /// varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        if (imageLayouts_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ESImageLayout element in imageLayouts_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Example: image layouts with the values 1 and 200 have varint sizes 1 and 2, so
          // dataSize is 3; adding 2 tag bytes gives 5 bytes for the field.
          size += 1 * imageLayouts_.Count;
        }
      }
      {
        int dataSize = 0;
        if (imageResolutions_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ESImageResolution element in imageResolutions_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * imageResolutions_.Count;
        }
      }
      if (hasMaxCopyCount) {
        // Includes the one-byte tag for field 3. A negative copy count is sign-extended to 64 bits
        // and takes ten value bytes, as in standard int32 varint encoding.
        size += pb::CodedOutputStream.ComputeInt32Size(3, MaxCopyCount);
      }
      {
        int dataSize = 0;
        if (printableFileTypes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.FileType element in printableFileTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * printableFileTypes_.Count;
        }
      }
      if (hasEsModelSpecificPrintCapability) {
        // Counts the tag, the length prefix and the nested message's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(5, EsModelSpecificPrintCapability);
      }
      if (hasSerializableData) {
        // Counts the string's UTF-8 byte length rather than its character count, plus the tag and
        // the length prefix.
        size += pb::CodedOutputStream.ComputeStringSize(6, SerializableData);
      }
      {
        int dataSize = 0;
        if (imageLayoutDirections_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection element in imageLayoutDirections_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * imageLayoutDirections_.Count;
        }
      }
      {
        int dataSize = 0;
        if (pageOrientations_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation element in pageOrientations_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * pageOrientations_.Count;
        }
      }
      size += UnknownFields.SerializedSize;
      // Cached so that WriteTo and later SerializedSize reads skip the recount.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder from the default instance, merges the whole
    /// input into it and returns the result of BuildParsed. The overloads differ only in the input
    /// type and in whether an extension registry is supplied.
    /// </summary>
    public static ESPrintCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix and then parse only that many
    /// bytes, so several messages written one after another can be read from one stream.
    /// </summary>
    public static ESPrintCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ESPrintCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the five repeated lists in place and returns this same instance. The scalar fields
    /// have no freeze; they stay unchanged because the builder copies a shared message before
    /// editing it. Called for the default instance and by BuildPartial.
    /// </summary>
    private ESPrintCapability MakeReadOnly() {
      imageLayouts_.MakeReadOnly();
      imageResolutions_.MakeReadOnly();
      printableFileTypes_.MakeReadOnly();
      imageLayoutDirections_.MakeReadOnly();
      pageOrientations_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given message without copying it; the first
    /// edit through the builder copies it, so the prototype is left as it was.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ESPrintCapability prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESPrintCapability, Builder> {
      /// <summary>
      /// True while result may be shared, whether it is the default instance, a prototype or an
      /// already built message. Every mutating call must go through PrepareBuilder before it
      /// writes.
      /// </summary>
      private bool resultIsReadOnly;
      private ESPrintCapability result;
      
      /// <summary>
      /// Copy-on-write step: when result is shared, it is replaced by a new message into which the
      /// old one is merged, so edits never reach a shared or built instance. Example: after
      /// b.Build() returns m, b.AddImageLayouts(x) first copies m into a fresh result and then adds
      /// x, and m keeps its old list.
      /// </summary>
      private ESPrintCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          ESPrintCapability original = result;
          result = new ESPrintCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts from the shared default instance; nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = ESPrintCapability.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ESPrintCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override ESPrintCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result instead of clearing it, because that result may be shared with a
      /// built message.
      /// </summary>
      public override Builder Clear() {
        result = ESPrintCapability.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared by the clone as well; an unshared one is copied by merging,
      /// so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability.Descriptor; }
      }
      
      public override ESPrintCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out result, marks it as shared and freezes its lists; a later edit on this builder
      /// copies it first. Calling this twice without an edit in between returns the same instance.
      /// </summary>
      public override ESPrintCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of another type goes to the base class's generic merge instead of the
      /// field-by-field path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESPrintCapability) {
          return MergeFrom((ESPrintCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Repeated fields are appended, not replaced: this builder's [A] merged with the other
      /// message's [B, C] gives [A, B, C]. Set scalar fields overwrite, the nested message is
      /// merged field by field, and the unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(ESPrintCapability other) {
        // Reference comparison only. An empty message that is a different instance still runs the
        // merge, which changes no field but may still copy a shared result.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.imageLayouts_.Count != 0) {
          result.imageLayouts_.Add(other.imageLayouts_);
        }
        if (other.imageResolutions_.Count != 0) {
          result.imageResolutions_.Add(other.imageResolutions_);
        }
        if (other.HasMaxCopyCount) {
          // Goes through the property setter so that the has-flag is set together with the value.
          MaxCopyCount = other.MaxCopyCount;
        }
        if (other.printableFileTypes_.Count != 0) {
          result.printableFileTypes_.Add(other.printableFileTypes_);
        }
        if (other.HasEsModelSpecificPrintCapability) {
          // Merges into any nested value already present instead of replacing it.
          MergeEsModelSpecificPrintCapability(other.EsModelSpecificPrintCapability);
        }
        if (other.HasSerializableData) {
          SerializableData = other.SerializableData;
        }
        if (other.imageLayoutDirections_.Count != 0) {
          result.imageLayoutDirections_.Add(other.imageLayoutDirections_);
        }
        if (other.pageOrientations_.Count != 0) {
          result.pageOrientations_.Add(other.pageOrientations_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing each known field
      /// directly into result, which PrepareBuilder has made writable. Unknown content collects in
      /// an UnknownFieldSet builder, created only when first needed and seeded with the current
      /// unknown fields; it is stored back on both exit paths.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that identify fields by name report tag 0 together with the name. The name is
          // mapped to its tag through the sorted name array, and a name that is not found is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_eSPrintCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _eSPrintCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so the unknown
              // fields collected so far are stored before returning.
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
            // Field 1 arrives either as tag 8, one varint per element, or as tag 10, packed into
            // one length-delimited block; ReadEnumArray accepts both and appends to the list.
            // Values that are not members of the enum come back in unknown and are kept as varint
            // field 1, so WriteTo writes them out again.
            case 8:
            case 10: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ESImageLayout>(tag, field_name, result.imageLayouts_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach(object rawValue in unknown)
                  if(rawValue is int) unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            // Same handling as field 1: tag 16 is the unpacked form and tag 18 the packed form of
            // field 2.
            case 16:
            case 18: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ESImageResolution>(tag, field_name, result.imageResolutions_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach(object rawValue in unknown)
                  if(rawValue is int) unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
              }
              break;
            }
            case 24: {
              // ReadInt32 returns whether a value was read, and that result becomes the has-flag.
              result.hasMaxCopyCount = input.ReadInt32(ref result.maxCopyCount_);
              break;
            }
            // Tags 32 and 34 are the unpacked and packed forms of field 4; unmapped values are
            // kept as unknown field 4.
            case 32:
            case 34: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FileType>(tag, field_name, result.printableFileTypes_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach(object rawValue in unknown)
                  if(rawValue is int) unknownFields.MergeVarintField(4, (ulong)(int)rawValue);
              }
              break;
            }
            // When field 5 occurs more than once, each later occurrence merges into the value
            // already read instead of replacing it. The result is stored through the setter, which
            // also sets the has-flag.
            case 42: {
              global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.CreateBuilder();
              if (result.hasEsModelSpecificPrintCapability) {
                subBuilder.MergeFrom(EsModelSpecificPrintCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EsModelSpecificPrintCapability = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // A later occurrence of field 6 overwrites the earlier string.
              result.hasSerializableData = input.ReadString(ref result.serializableData_);
              break;
            }
            // Tags 56 and 58 carry field 7, and tags 64 and 66 below carry field 8, with the same
            // unpacked or packed handling.
            case 56:
            case 58: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection>(tag, field_name, result.imageLayoutDirections_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach(object rawValue in unknown)
                  if(rawValue is int) unknownFields.MergeVarintField(7, (ulong)(int)rawValue);
              }
              break;
            }
            case 64:
            case 66: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation>(tag, field_name, result.pageOrientations_, out unknown);
              if(unknown != null) {
                if(unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach(object rawValue in unknown)
                  if(rawValue is int) unknownFields.MergeVarintField(8, (ulong)(int)rawValue);
              }
              break;
            }
          }
        }
        
        // Reached when the input is exhausted, as opposed to the early return on an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Returns the builder's live list after copying a shared result. A reference to it should
      /// not be kept across a build, because that list becomes part of the built message and is
      /// frozen.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayout> ImageLayoutsList {
        get { return PrepareBuilder().imageLayouts_; }
      }
      /// <summary>
      /// Count and Get read result directly and never trigger the copy, so reading from a builder
      /// is cheap.
      /// </summary>
      public int ImageLayoutsCount {
        get { return result.ImageLayoutsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageLayout GetImageLayouts(int index) {
        return result.GetImageLayouts(index);
      }
      /// <summary>
      /// Replaces an existing element, so index must lie in 0 to count minus 1.
      /// </summary>
      public Builder SetImageLayouts(int index, global::Elravo.Common.Descriptor.Element.ESImageLayout value) {
        PrepareBuilder();
        result.imageLayouts_[index] = value;
        return this;
      }
      public Builder AddImageLayouts(global::Elravo.Common.Descriptor.Element.ESImageLayout value) {
        PrepareBuilder();
        result.imageLayouts_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all the values in order after the existing elements.
      /// </summary>
      public Builder AddRangeImageLayouts(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ESImageLayout> values) {
        PrepareBuilder();
        result.imageLayouts_.Add(values);
        return this;
      }
      public Builder ClearImageLayouts() {
        PrepareBuilder();
        result.imageLayouts_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ESImageResolution> ImageResolutionsList {
        get { return PrepareBuilder().imageResolutions_; }
      }
      public int ImageResolutionsCount {
        get { return result.ImageResolutionsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageResolution GetImageResolutions(int index) {
        return result.GetImageResolutions(index);
      }
      public Builder SetImageResolutions(int index, global::Elravo.Common.Descriptor.Element.ESImageResolution value) {
        PrepareBuilder();
        result.imageResolutions_[index] = value;
        return this;
      }
      public Builder AddImageResolutions(global::Elravo.Common.Descriptor.Element.ESImageResolution value) {
        PrepareBuilder();
        result.imageResolutions_.Add(value);
        return this;
      }
      public Builder AddRangeImageResolutions(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ESImageResolution> values) {
        PrepareBuilder();
        result.imageResolutions_.Add(values);
        return this;
      }
      public Builder ClearImageResolutions() {
        PrepareBuilder();
        result.imageResolutions_.Clear();
        return this;
      }
      
      public bool HasMaxCopyCount {
        get { return result.hasMaxCopyCount; }
      }
      public int MaxCopyCount {
        get { return result.MaxCopyCount; }
        set { SetMaxCopyCount(value); }
      }
      /// <summary>
      /// Sets the value and the flag together; a 0 set here is still written out, unlike a cleared
      /// field.
      /// </summary>
      public Builder SetMaxCopyCount(int value) {
        PrepareBuilder();
        result.hasMaxCopyCount = true;
        result.maxCopyCount_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field reads as 0 and is left out of the output.
      /// </summary>
      public Builder ClearMaxCopyCount() {
        PrepareBuilder();
        result.hasMaxCopyCount = false;
        result.maxCopyCount_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FileType> PrintableFileTypesList {
        get { return PrepareBuilder().printableFileTypes_; }
      }
      public int PrintableFileTypesCount {
        get { return result.PrintableFileTypesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType GetPrintableFileTypes(int index) {
        return result.GetPrintableFileTypes(index);
      }
      public Builder SetPrintableFileTypes(int index, global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.printableFileTypes_[index] = value;
        return this;
      }
      public Builder AddPrintableFileTypes(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.printableFileTypes_.Add(value);
        return this;
      }
      public Builder AddRangePrintableFileTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FileType> values) {
        PrepareBuilder();
        result.printableFileTypes_.Add(values);
        return this;
      }
      public Builder ClearPrintableFileTypes() {
        PrepareBuilder();
        result.printableFileTypes_.Clear();
        return this;
      }
      
      public bool HasEsModelSpecificPrintCapability {
        get { return result.hasEsModelSpecificPrintCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability EsModelSpecificPrintCapability {
        get { return result.EsModelSpecificPrintCapability; }
        set { SetEsModelSpecificPrintCapability(value); }
      }
      /// <summary>
      /// Rejects null. The message is stored by reference, not copied.
      /// </summary>
      public Builder SetEsModelSpecificPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEsModelSpecificPrintCapability = true;
        result.esModelSpecificPrintCapability_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder immediately, so later changes to that builder do not reach this
      /// field.
      /// </summary>
      public Builder SetEsModelSpecificPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEsModelSpecificPrintCapability = true;
        result.esModelSpecificPrintCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already set, merges value into a copy of it, appending
      /// repeated fields and overwriting set scalars; otherwise stores value itself. Example: with
      /// X already set, merging Y stores a new message holding X merged with Y; with nothing set,
      /// the field simply becomes Y.
      /// </summary>
      public Builder MergeEsModelSpecificPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEsModelSpecificPrintCapability &&
            result.esModelSpecificPrintCapability_ != global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.DefaultInstance) {
          result.esModelSpecificPrintCapability_ = global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.CreateBuilder(result.esModelSpecificPrintCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.esModelSpecificPrintCapability_ = value;
        }
        result.hasEsModelSpecificPrintCapability = true;
        return this;
      }
      /// <summary>
      /// Stores null; the getter then returns the nested default instance, and WriteTo skips field
      /// 5.
      /// </summary>
      public Builder ClearEsModelSpecificPrintCapability() {
        PrepareBuilder();
        result.hasEsModelSpecificPrintCapability = false;
        result.esModelSpecificPrintCapability_ = null;
        return this;
      }
      
      public bool HasSerializableData {
        get { return result.hasSerializableData; }
      }
      public string SerializableData {
        get { return result.SerializableData; }
        set { SetSerializableData(value); }
      }
      /// <summary>
      /// Rejects null. An empty string set here still has the flag set and is written as field 6.
      /// </summary>
      public Builder SetSerializableData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSerializableData = true;
        result.serializableData_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty string so the getter still never returns null.
      /// </summary>
      public Builder ClearSerializableData() {
        PrepareBuilder();
        result.hasSerializableData = false;
        result.serializableData_ = "";
        return this;
      }
      
      /// <summary>
      /// Same copy-on-write list access as ImageLayoutsList, here for field 7.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection> ImageLayoutDirectionsList {
        get { return PrepareBuilder().imageLayoutDirections_; }
      }
      public int ImageLayoutDirectionsCount {
        get { return result.ImageLayoutDirectionsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection GetImageLayoutDirections(int index) {
        return result.GetImageLayoutDirections(index);
      }
      public Builder SetImageLayoutDirections(int index, global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection value) {
        PrepareBuilder();
        result.imageLayoutDirections_[index] = value;
        return this;
      }
      public Builder AddImageLayoutDirections(global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection value) {
        PrepareBuilder();
        result.imageLayoutDirections_.Add(value);
        return this;
      }
      public Builder AddRangeImageLayoutDirections(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection> values) {
        PrepareBuilder();
        result.imageLayoutDirections_.Add(values);
        return this;
      }
      public Builder ClearImageLayoutDirections() {
        PrepareBuilder();
        result.imageLayoutDirections_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-write list access as ImageLayoutsList, here for field 8.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation> PageOrientationsList {
        get { return PrepareBuilder().pageOrientations_; }
      }
      public int PageOrientationsCount {
        get { return result.PageOrientationsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation GetPageOrientations(int index) {
        return result.GetPageOrientations(index);
      }
      public Builder SetPageOrientations(int index, global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation value) {
        PrepareBuilder();
        result.pageOrientations_[index] = value;
        return this;
      }
      public Builder AddPageOrientations(global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation value) {
        PrepareBuilder();
        result.pageOrientations_.Add(value);
        return this;
      }
      public Builder AddRangePageOrientations(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation> values) {
        PrepareBuilder();
        result.pageOrientations_.Add(values);
        return this;
      }
      public Builder ClearPageOrientations() {
        PrepareBuilder();
        result.pageOrientations_.Clear();
        return this;
      }
    }
    /// <summary>
    /// The comparison result is discarded. Reading Descriptor runs the holder class's static
    /// initialization, so the descriptor and the accessor table exist before any message of this
    /// type is used.
    /// </summary>
    static ESPrintCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintCapability.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
