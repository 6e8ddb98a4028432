// Generated from BarcodeReadingParam.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Reader.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class BarcodeReadingParam {
    /// <summary>
    /// Set only inside the assigner in the static constructor below; it is null until that runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__Descriptor;
    /// <summary>
    /// Maps the descriptor's field to the message and builder properties, so fields can be read and
    /// set through the descriptor instead of by name in code.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam, global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.Builder> internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__FieldAccessorTable;

    /// <summary>
    /// Adds nothing, so the registry built for this file holds no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Assigned once, by the assigner callback during static construction.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Builds the file descriptor from its serialized form the first time the class is touched; the
    /// message class forces this through its own static constructor.
    /// </summary>
    static BarcodeReadingParam() {
      // The serialized descriptor is stored as base64 text in several pieces. The pieces are
      // joined and decoded here, then parsed by InternalBuildGeneratedFileFrom.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlCYXJjb2RlUmVhZGluZ1BhcmFtLnByb3RvEh5Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5SZWFkZXIiJwoTQmFyY29kZVJlYWRpbmdQYXJhbRIQCghzcmNf", 
            "ZmlsZRgBIAEoCQ=="));
      // Called with the built root descriptor. It stores the root, then derives the message
      // descriptor and accessor table from it, in that order, because each step reads the one
      // before.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Takes the first message type in the file as BarcodeReadingParam's descriptor, so this
        // message must stay first in the descriptor.
        internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__Descriptor = Descriptor.MessageTypes[0];
        // Property names are listed in field order. "SrcFile" must match the property on the
        // message and builder, because the accessors are found by that name.
        internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam, global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.Builder>(internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__Descriptor,
                new string[] { "SrcFile", });
        // The returned registry is filled by RegisterAllExtensions, which adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so the file is built on its own.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Reader {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BarcodeReadingParam : pb::GeneratedMessage<BarcodeReadingParam, BarcodeReadingParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the default or from a Builder.
    /// </summary>
    private BarcodeReadingParam() { }
    /// <summary>
    /// Shared empty message that builders start from; it is never written to, because
    /// PrepareBuilder copies it first.
    /// </summary>
    private static readonly BarcodeReadingParam defaultInstance = new BarcodeReadingParam().MakeReadOnly();
    /// <summary>
    /// With one name the sort order is trivial, but MergeFrom still looks names up with
    /// BinarySearch, and the name pairs with the tag at the same index.
    /// </summary>
    private static readonly string[] _barcodeReadingParamFieldNames = new string[] { "src_file" };
    /// <summary>
    /// Tag 10 is field 1 times 8 plus wire type 2 (length-delimited), the encoding of a string
    /// field.
    /// </summary>
    private static readonly uint[] _barcodeReadingParamFieldTags = new uint[] { 10 };
    public static BarcodeReadingParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override BarcodeReadingParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BarcodeReadingParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Reader.Proto.BarcodeReadingParam.internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BarcodeReadingParam, BarcodeReadingParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Reader.Proto.BarcodeReadingParam.internal__static_Elravo_Common_Descriptor_Reader_BarcodeReadingParam__FieldAccessorTable; }
    }

    public const int SrcFileFieldNumber = 1;
    /// <summary>
    /// Records whether SrcFile was set, so an explicitly set empty string is written while an unset
    /// one is not.
    /// </summary>
    private bool hasSrcFile;
    private string srcFile_ = "";
    public bool HasSrcFile {
      get { return hasSrcFile; }
    }
    public string SrcFile {
      get { return srcFile_; }
    }

    /// <summary>
    /// No required fields, so any instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is cached before writing.
      CalcSerializedSize();
      string[] field_names = _barcodeReadingParamFieldNames;
      // src_file is written only when set, using name index 0 and field number 1.
      if (hasSrcFile) {
        output.WriteString(1, field_names[0], SrcFile);
      }
      // Unknown fields read earlier go out last, so they survive a read and write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet. The cache holds because built messages are copied before any
    /// later change.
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
    /// For SrcFile "a.png": 1 tag byte + 1 length byte + 5 bytes = 7, plus any unknown fields. With
    /// nothing set the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSrcFile) {
        size += pb::CodedOutputStream.ComputeStringSize(1, SrcFile);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static BarcodeReadingParam ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload fills a new builder and finishes with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BarcodeReadingParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so several messages can be read one after another from one
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BarcodeReadingParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BarcodeReadingParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private BarcodeReadingParam MakeReadOnly() {
      // Returns the instance itself; the builder's resultIsReadOnly flag is what keeps it from
      // being changed.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BarcodeReadingParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BarcodeReadingParam, Builder> {
      /// <summary>
      /// Gives base-class methods the concrete Builder for chaining.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default in read-only state, so the first write copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BarcodeReadingParam cloneFrom) {
        // Shares cloneFrom until the first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may also be held by someone else; PrepareBuilder copies before any
      /// write while it is set.
      /// </summary>
      private bool resultIsReadOnly;
      private BarcodeReadingParam result;

      /// <summary>
      /// Copy-on-write: a read-only result is replaced by a fresh instance filled from the old one.
      /// </summary>
      private BarcodeReadingParam PrepareBuilder() {
        if (resultIsReadOnly) {
          BarcodeReadingParam original = result;
          result = new BarcodeReadingParam();
          // Cleared before MergeFrom(original), because MergeFrom and SetSrcFile call
          // PrepareBuilder again and would otherwise recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BarcodeReadingParam MessageBeingBuilt {
        // Base-class writes through this property always reach the private copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all fields by pointing back at the shared default; messages built earlier keep
        // their values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result is shared by the clone. A writable one is copied, so the two builders
        // stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.Descriptor; }
      }

      public override BarcodeReadingParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.DefaultInstance; }
      }

      public override BarcodeReadingParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Read-only from here on, so the next edit through this builder copies first and the
        // returned message never changes.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Typed fast path; other message types use the base merge, driven by the descriptor.
        if (other is BarcodeReadingParam) {
          return MergeFrom((BarcodeReadingParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(BarcodeReadingParam other) {
        // The default has nothing set, so there is nothing to merge.
        if (other == global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.DefaultInstance) return this;
        PrepareBuilder();
        // SrcFile is copied only when other has it set; otherwise the current value stays.
        if (other.HasSrcFile) {
          SrcFile = other.SrcFile;
        }
        // Unknown fields from other are kept as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Fields are written straight into result below, so the private copy must exist first.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with this builder's existing
        // unknown fields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name with tag 0 is mapped to its tag; "src_file" gives 10. An
          // unmatched name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_barcodeReadingParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _barcodeReadingParamFieldTags[field_ordinal];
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
              // Tag 0 is not a valid field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end of an enclosing group ends this message too; control returns to the
              // caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Fields this type does not define are kept as unknown fields and written back
              // later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The Has flag is set only when a string was actually read.
              result.hasSrcFile = input.ReadString(ref result.srcFile_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          // Unknown fields are built once, after the input ends.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSrcFile {
        // Reads go straight to result with no copy.
        get { return result.hasSrcFile; }
      }
      public string SrcFile {
        get { return result.SrcFile; }
        set { SetSrcFile(value); }
      }
      public Builder SetSrcFile(string value) {
        // Null is rejected before any copy, so a failed call changes nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSrcFile = true;
        result.srcFile_ = value;
        return this;
      }
      public Builder ClearSrcFile() {
        PrepareBuilder();
        // Resets both the flag and the value, so SrcFile reads as an empty string and is not
        // written.
        result.hasSrcFile = false;
        result.srcFile_ = "";
        return this;
      }

    }
    static BarcodeReadingParam() {
      // Reading the holder's Descriptor runs its static constructor, which fills the descriptor
      // and accessor-table fields before this class uses them; the result of the comparison is
      // discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Reader.Proto.BarcodeReadingParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
