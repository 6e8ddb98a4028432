/*
 * Defines an immutable protocol-buffer message that carries four optional boolean flags, field
 * numbers 1 to 4, each paired with a presence flag that records whether it was set. Instances are
 * read-only once built, and all changes go through the nested Builder, which copies its shared
 * result into a fresh instance before the first write. The static ParseFrom overloads feed input
 * into a new Builder and call BuildParsed. WriteTo and the size calculation emit only the fields
 * marked present, followed by any preserved unknown fields, and the computed size is cached per
 * instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PushScanPDFOption : pb::GeneratedMessage<PushScanPDFOption, PushScanPDFOption.Builder> {
    private PushScanPDFOption() { }
    /// <summary>
    /// Shared empty message: new Builders start from it, Clear returns to it, and MergeFrom skips
    /// the work when handed this exact reference.
    /// </summary>
    private static readonly PushScanPDFOption defaultInstance = new PushScanPDFOption().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so the parser can BinarySearch a field name; for example "image"
    /// sits at index 1, not at its field number.
    /// </summary>
    private static readonly string[] _pushScanPDFOptionFieldNames = new string[] { "high_compression", "image", "searchable", "secure" };
    /// <summary>
    /// Parallel to the name array: each tag is field number shifted left three bits with varint
    /// wire type 0, so image (field 1) maps to 8 and high_compression (field 4) maps to 32.
    /// </summary>
    private static readonly uint[] _pushScanPDFOptionFieldTags = new uint[] { 32, 8, 24, 16 };
    public static PushScanPDFOption DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushScanPDFOption DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PushScanPDFOption ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PushScanPDFOption.internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PushScanPDFOption, PushScanPDFOption.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PushScanPDFOption.internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__FieldAccessorTable; }
    }

    public const int ImageFieldNumber = 1;
    private bool hasImage;
    /// <summary>
    /// Unlike the other three flags, this one defaults to true, so Image reads true on an unset or
    /// default message, and ClearImage restores true.
    /// </summary>
    private bool image_ = true;
    public bool HasImage {
      get { return hasImage; }
    }
    public bool Image {
      get { return image_; }
    }

    public const int SecureFieldNumber = 2;
    private bool hasSecure;
    private bool secure_;
    public bool HasSecure {
      get { return hasSecure; }
    }
    public bool Secure {
      get { return secure_; }
    }

    public const int SearchableFieldNumber = 3;
    private bool hasSearchable;
    private bool searchable_;
    public bool HasSearchable {
      get { return hasSearchable; }
    }
    public bool Searchable {
      get { return searchable_; }
    }

    public const int HighCompressionFieldNumber = 4;
    private bool hasHighCompression;
    private bool highCompression_;
    public bool HasHighCompression {
      get { return hasHighCompression; }
    }
    public bool HighCompression {
      get { return highCompression_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _pushScanPDFOptionFieldNames;
      if (hasImage) {
        // The name index follows the sorted name array rather than the field number: secure is
        // index 3, searchable 2 and high_compression 0.
        output.WriteBool(1, field_names[1], Image);
      }
      if (hasSecure) {
        output.WriteBool(2, field_names[3], Secure);
      }
      if (hasSearchable) {
        output.WriteBool(3, field_names[2], Searchable);
      }
      if (hasHighCompression) {
        output.WriteBool(4, field_names[0], HighCompression);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means not yet computed; a built instance is never changed afterwards, because
    /// Builder setters first copy into a new instance whose cache starts at -1.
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
      // Each present bool costs one tag byte plus one value byte, so all four set gives 8 bytes
      // before unknown fields are added.
      if (hasImage) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, Image);
      }
      if (hasSecure) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Secure);
      }
      if (hasSearchable) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, Searchable);
      }
      if (hasHighCompression) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, HighCompression);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PushScanPDFOption ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PushScanPDFOption ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so several messages can be read one after another from
      // the same stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PushScanPDFOption ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanPDFOption ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private PushScanPDFOption MakeReadOnly() {
      // There is nothing to freeze here; read-only behaviour comes from the Builder's
      // resultIsReadOnly flag.
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PushScanPDFOption prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PushScanPDFOption, Builder> {
      /// <summary>
      /// When true, result may be shared with other holders (the default instance, a prototype, or
      /// an already built message) and must not be mutated.
      /// </summary>
      private bool resultIsReadOnly;
      private PushScanPDFOption result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PushScanPDFOption cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write: it allocates a new message and merges the old one in. The nested MergeFrom
      /// call does not recurse, because resultIsReadOnly is cleared first, and it returns at once
      /// when the original is the default instance, since a new instance already holds the
      /// defaults.
      /// </summary>
      private PushScanPDFOption PrepareBuilder() {
        if (resultIsReadOnly) {
          PushScanPDFOption original = result;
          result = new PushScanPDFOption();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PushScanPDFOption MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Points back at the shared default without allocating; the next setter then makes a fresh
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared as-is; a mutable one is copied so that the two builders
        // never write to the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.PushScanPDFOption.Descriptor; }
      }
      
      public override PushScanPDFOption DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.PushScanPDFOption.DefaultInstance; }
      }
      
      public override PushScanPDFOption BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result as shared, so a later setter on this builder copies it instead of
        // changing the returned message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PushScanPDFOption) {
          return MergeFrom((PushScanPDFOption) other);
        } else {
          // Messages of any other type are merged by the base class rather than by the typed
          // overload below.
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PushScanPDFOption other) {
        // Reference comparison only; an equal but distinct empty message still takes the full
        // path, which then copies nothing.
        if (other == global::Elravo.Common.Descriptor.Element.PushScanPDFOption.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields marked present in other are copied; fields absent there keep this builder's
        // values.
        if (other.HasImage) {
          Image = other.Image;
        }
        if (other.HasSecure) {
          Secure = other.Secure;
        }
        if (other.HasSearchable) {
          Searchable = other.Searchable;
        }
        if (other.HasHighCompression) {
          HighCompression = other.HighCompression;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the existing unknown fields, so earlier entries survive
        // and input without unknown fields allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name comes from inputs that identify fields by name; the name is
          // mapped back to a numeric tag, and an unrecognised name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pushScanPDFOptionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pushScanPDFOptionFieldTags[field_ordinal];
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
              // A zero tag that came without a usable name is malformed input and aborts the
              // parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early, leaving the rest of the input to the
              // enclosing group's reader; unknown fields gathered so far are still stored.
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
              // ReadBool stores the value into the field by reference, and its return value
              // becomes the presence flag.
              result.hasImage = input.ReadBool(ref result.image_);
              break;
            }
            case 16: {
              result.hasSecure = input.ReadBool(ref result.secure_);
              break;
            }
            case 24: {
              result.hasSearchable = input.ReadBool(ref result.searchable_);
              break;
            }
            case 32: {
              result.hasHighCompression = input.ReadBool(ref result.highCompression_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasImage {
        get { return result.hasImage; }
      }
      public bool Image {
        get { return result.Image; }
        // Goes through SetImage so that the copy-on-write step and the presence flag are applied.
        set { SetImage(value); }
      }
      public Builder SetImage(bool value) {
        PrepareBuilder();
        result.hasImage = true;
        result.image_ = value;
        return this;
      }
      public Builder ClearImage() {
        PrepareBuilder();
        result.hasImage = false;
        // Resets to true, matching the field's initial value rather than false.
        result.image_ = true;
        return this;
      }
      
      public bool HasSecure {
        get { return result.hasSecure; }
      }
      public bool Secure {
        get { return result.Secure; }
        set { SetSecure(value); }
      }
      public Builder SetSecure(bool value) {
        PrepareBuilder();
        result.hasSecure = true;
        result.secure_ = value;
        return this;
      }
      public Builder ClearSecure() {
        PrepareBuilder();
        result.hasSecure = false;
        result.secure_ = false;
        return this;
      }
      
      public bool HasSearchable {
        get { return result.hasSearchable; }
      }
      public bool Searchable {
        get { return result.Searchable; }
        set { SetSearchable(value); }
      }
      public Builder SetSearchable(bool value) {
        PrepareBuilder();
        result.hasSearchable = true;
        result.searchable_ = value;
        return this;
      }
      public Builder ClearSearchable() {
        PrepareBuilder();
        result.hasSearchable = false;
        result.searchable_ = false;
        return this;
      }
      
      public bool HasHighCompression {
        get { return result.hasHighCompression; }
      }
      public bool HighCompression {
        get { return result.HighCompression; }
        set { SetHighCompression(value); }
      }
      public Builder SetHighCompression(bool value) {
        PrepareBuilder();
        result.hasHighCompression = true;
        result.highCompression_ = value;
        return this;
      }
      public Builder ClearHighCompression() {
        PrepareBuilder();
        result.hasHighCompression = false;
        result.highCompression_ = false;
        return this;
      }
    }
    static PushScanPDFOption() {
      // Reading the descriptor property forces the static setup of the Proto-side class, so the
      // descriptor and accessor table fields read by Descriptor and InternalFieldAccessors are
      // assigned before first use.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.PushScanPDFOption.Descriptor, null);
    }
  }
}
