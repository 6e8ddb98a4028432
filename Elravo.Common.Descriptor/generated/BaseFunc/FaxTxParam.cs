// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FaxTxParam : pb::GeneratedMessage<FaxTxParam, FaxTxParam.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the default instance, from the
    /// builder's copy step in PrepareBuilder, and from parsing. Outside code never receives a
    /// message it can change in place.
    /// </summary>
    private FaxTxParam() { }
    /// <summary>
    /// This is the shared empty message that every new builder starts from. MakeReadOnly freezes
    /// its addresses and source image lists, so a builder has to copy before it can add anything.
    /// Every unset field reads back as its declared default.
    /// </summary>
    private static readonly FaxTxParam defaultInstance = new FaxTxParam().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sort order because the builder's MergeFrom looks them up with
    /// Array.BinarySearch. WriteTo also indexes this array by alphabetical position, not by field
    /// number. For example, image_param is field 4 but sits at index 2.
    /// </summary>
    private static readonly string[] _faxTxParamFieldNames = new string[] { "addresses", "dial_prefix_mode", "image_param", "source_images" };
    /// <summary>
    /// Each wire tag sits at the same position as its name above. A tag is the field number times
    /// eight plus the wire type. So addresses (field 1, length-delimited type 2) is 10,
    /// dial_prefix_mode (field 2, varint type 0) is 16, image_param (field 4) is 34 and
    /// source_images (field 3) is 26. When a field is added, both arrays must stay aligned and
    /// sorted.
    /// </summary>
    private static readonly uint[] _faxTxParamFieldTags = new uint[] { 10, 16, 34, 26 };
    public static FaxTxParam DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// The library's generic base code calls this to get an empty message of this type, without
    /// knowing the type statically.
    /// </summary>
    public override FaxTxParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FaxTxParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in a static field of the Proto.FaxTxParam holder class. The static
    /// constructor at the bottom of this class makes sure that holder is initialized before this
    /// getter is first used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor; }
    }

    /// <summary>
    /// The reflection-based members of the library base class, such as field access by descriptor,
    /// read and write fields through this table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<FaxTxParam, FaxTxParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class FaxTxImageParam : pb::GeneratedMessage<FaxTxImageParam, FaxTxImageParam.Builder> {
        /// <summary>
        /// The constructor is private for the same reason as on the outer message. This nested
        /// message carries the image settings that the outer message requires in its image_param
        /// field.
        /// </summary>
        private FaxTxImageParam() { }
        /// <summary>
        /// This is the shared empty image parameter set. ImageParam on the outer message falls back
        /// to it while imageParam_ is still null.
        /// </summary>
        private static readonly FaxTxImageParam defaultInstance = new FaxTxImageParam().MakeReadOnly();
        /// <summary>
        /// The names are sorted ordinally for the binary search in MergeFrom. The cache_dir entry
        /// is at index 2, and that is the index WriteTo uses for field 1.
        /// </summary>
        private static readonly string[] _faxTxImageParamFieldNames = new string[] { "binarized_pattern", "bw_threshold", "cache_dir", "document_size", "header_info", "page_scaling", "resolution" };
        /// <summary>
        /// These tags match the names position for position. For example, cache_dir (field 1,
        /// string) is 1*8+2 = 10, document_size (field 3, enum varint) is 3*8+0 = 24, and
        /// binarized_pattern (field 7) is 56.
        /// </summary>
        private static readonly uint[] _faxTxImageParamFieldTags = new uint[] { 56, 48, 10, 24, 18, 32, 40 };
        public static FaxTxImageParam DefaultInstance {
          get { return defaultInstance; }
        }

        public override FaxTxImageParam DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override FaxTxImageParam ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<FaxTxImageParam, FaxTxImageParam.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__FieldAccessorTable; }
        }

        public const int CacheDirFieldNumber = 1;
        /// <summary>
        /// Each has-flag records whether the field was set or parsed. Only fields whose flag is
        /// true are written or counted in the serialized size, even when the value equals the
        /// default.
        /// </summary>
        private bool hasCacheDir;
        /// <summary>
        /// The empty default is what CacheDir returns when the field is unset. HasCacheDir tells an
        /// unset field apart from one explicitly set to an empty string.
        /// </summary>
        private string cacheDir_ = "";
        public bool HasCacheDir {
          get { return hasCacheDir; }
        }
        public string CacheDir {
          get { return cacheDir_; }
        }

        public const int HeaderInfoFieldNumber = 2;
        private bool hasHeaderInfo;
        /// <summary>
        /// This stays null until a header info is set, merged or parsed. ClearHeaderInfo sets it
        /// back to null.
        /// </summary>
        private global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo headerInfo_;
        public bool HasHeaderInfo {
          get { return hasHeaderInfo; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo HeaderInfo {
          // The getter substitutes the shared empty header info for null, so readers never see
          // null. Only HasHeaderInfo tells whether a header was actually supplied.
          get { return headerInfo_ ?? global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.DefaultInstance; }
        }

        public const int DocumentSizeFieldNumber = 3;
        private bool hasDocumentSize;
        /// <summary>
        /// ISO_A4 is what DocumentSize reports while unset. hasDocumentSize stays false, so that
        /// value is not written to the wire.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.DocumentSize documentSize_ = global::Elravo.Common.Descriptor.Element.DocumentSize.ISO_A4;
        public bool HasDocumentSize {
          get { return hasDocumentSize; }
        }
        public global::Elravo.Common.Descriptor.Element.DocumentSize DocumentSize {
          get { return documentSize_; }
        }

        public const int PageScalingFieldNumber = 4;
        private bool hasPageScaling;
        /// <summary>
        /// FIT_TO_PAGE is reported while page scaling is unset, but it is not serialized unless set
        /// explicitly.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.FaxTxPageScaling pageScaling_ = global::Elravo.Common.Descriptor.Element.FaxTxPageScaling.FIT_TO_PAGE;
        public bool HasPageScaling {
          get { return hasPageScaling; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxPageScaling PageScaling {
          get { return pageScaling_; }
        }

        public const int ResolutionFieldNumber = 5;
        private bool hasResolution;
        /// <summary>
        /// FINE is the reported default resolution. ClearResolution restores it along with the
        /// false has-flag.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.FaxTxResolution resolution_ = global::Elravo.Common.Descriptor.Element.FaxTxResolution.FINE;
        public bool HasResolution {
          get { return hasResolution; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxResolution Resolution {
          get { return resolution_; }
        }

        public const int BwThresholdFieldNumber = 6;
        private bool hasBwThreshold;
        /// <summary>
        /// 160 is reported while unset. The setter accepts any int without a range check, and the
        /// wire form is a signed varint.
        /// </summary>
        private int bwThreshold_ = 160;
        public bool HasBwThreshold {
          get { return hasBwThreshold; }
        }
        public int BwThreshold {
          get { return bwThreshold_; }
        }

        public const int BinarizedPatternFieldNumber = 7;
        private bool hasBinarizedPattern;
        /// <summary>
        /// HALFTONE is the default binarized pattern when none is set or parsed.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern binarizedPattern_ = global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern.HALFTONE;
        public bool HasBinarizedPattern {
          get { return hasBinarizedPattern; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern BinarizedPattern {
          get { return binarizedPattern_; }
        }

        /// <summary>
        /// cache_dir is the only required field here. header_info is optional, but when present it
        /// must itself be initialized, which means its date_time_format, sender_address and
        /// sender_name are all set. The four enum and int fields never affect the result.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasCacheDir) return false;
            if (HasHeaderInfo) {
              if (!HeaderInfo.IsInitialized) return false;
            }
            return true;
          }
        }

        /// <summary>
        /// CalcSerializedSize runs first so this message's size, and through ComputeMessageSize the
        /// header info's size, is memoized before WriteMessage needs the length prefix. Fields go
        /// out in ascending field-number order, followed by any unknown fields kept from parsing.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _faxTxImageParamFieldNames;
          if (hasCacheDir) {
            // field_names[2] is "cache_dir" because the name array is alphabetical. Text-style
            // outputs use the name, and binary output uses the number.
            output.WriteString(1, field_names[2], CacheDir);
          }
          if (hasHeaderInfo) {
            output.WriteMessage(2, field_names[4], HeaderInfo);
          }
          if (hasDocumentSize) {
            output.WriteEnum(3, field_names[3], (int) DocumentSize, DocumentSize);
          }
          if (hasPageScaling) {
            output.WriteEnum(4, field_names[5], (int) PageScaling, PageScaling);
          }
          if (hasResolution) {
            output.WriteEnum(5, field_names[6], (int) Resolution, Resolution);
          }
          if (hasBwThreshold) {
            output.WriteInt32(6, field_names[1], BwThreshold);
          }
          if (hasBinarizedPattern) {
            output.WriteEnum(7, field_names[0], (int) BinarizedPattern, BinarizedPattern);
          }
          UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 means "not computed yet". A real size is never negative, so any other value is
        /// returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            // A cached size is reused. This relies on the message not changing once a size has
            // been computed.
            if (size != -1) return size;
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// The total is the sum of tag plus payload for every field whose has-flag is set, plus the
        /// unknown fields, and it is stored in the cache. For example, cache_dir "tmp" costs 1 tag
        /// byte + 1 length byte + 3 bytes = 5. bw_threshold 160 costs 1 tag byte + 2 varint bytes =
        /// 3, because 160 is above 127.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasCacheDir) {
            size += pb::CodedOutputStream.ComputeStringSize(1, CacheDir);
          }
          if (hasHeaderInfo) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, HeaderInfo);
          }
          if (hasDocumentSize) {
            size += pb::CodedOutputStream.ComputeEnumSize(3, (int) DocumentSize);
          }
          if (hasPageScaling) {
            size += pb::CodedOutputStream.ComputeEnumSize(4, (int) PageScaling);
          }
          if (hasResolution) {
            size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Resolution);
          }
          if (hasBwThreshold) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, BwThreshold);
          }
          if (hasBinarizedPattern) {
            size += pb::CodedOutputStream.ComputeEnumSize(7, (int) BinarizedPattern);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Every ParseFrom overload starts from a fresh builder, merges the whole input, and ends
        /// with BuildParsed. BuildParsed rejects a result whose IsInitialized is false, such as
        /// input without cache_dir, by throwing an InvalidProtocolBufferException.
        /// </summary>
        public static FaxTxImageParam ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// The delimited variants first read a varint length and then read only that many bytes, so
        /// several messages can follow one another on the same stream.
        /// </summary>
        public static FaxTxImageParam ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static FaxTxImageParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FaxTxImageParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// There are no repeated fields to freeze, so nothing changes here. BuildPartial and the
        /// default instance still go through this call, in the same way as on the outer message.
        /// </summary>
        private FaxTxImageParam MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this instance and is flagged read-only, so nothing is copied
        /// until the first change.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(FaxTxImageParam prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<FaxTxImageParam, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// A new builder points at the shared default instance. Because it is flagged read-only,
          /// the first setter triggers a copy instead of altering the default.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// The passed message is shared, not copied. The read-only flag makes PrepareBuilder
          /// replace it with a fresh instance before any write, so the source message keeps its
          /// values.
          /// </summary>
          internal Builder(FaxTxImageParam cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// When this is true, result may be shared with other builders or handed out by
          /// BuildPartial, and it must not be written. When false, result is this builder's private
          /// working copy.
          /// </summary>
          private bool resultIsReadOnly;
          private FaxTxImageParam result;

          /// <summary>
          /// This is the copy-on-write step. It makes a fresh message and copies the old one's set
          /// fields into it via MergeFrom. The flag is cleared before that MergeFrom because
          /// MergeFrom calls PrepareBuilder itself; with the flag still true, the two would recurse
          /// without end. Starting from the default instance costs only the allocation, because
          /// MergeFrom returns at once for it.
          /// </summary>
          private FaxTxImageParam PrepareBuilder() {
            if (resultIsReadOnly) {
              FaxTxImageParam original = result;
              result = new FaxTxImageParam();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          /// <summary>
          /// This checks the current result directly without copying, so asking the question does
          /// not make the builder mutable.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          /// <summary>
          /// The base class's reflection-based setters write through this property, so going
          /// through PrepareBuilder here makes them copy first as well.
          /// </summary>
          protected override FaxTxImageParam MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Whatever was built is dropped and the builder returns to the shared default without
          /// allocating. The next setter will copy again.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// While the result is read-only, both builders can point at it because either one copies
          /// before writing. Once it is mutable, the clone gets its own merged copy so that changes
          /// in one builder do not show up in the other.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.Descriptor; }
          }

          public override FaxTxImageParam DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.DefaultInstance; }
          }

          /// <summary>
          /// IsInitialized is not checked here. Setting the flag means any later change on this
          /// builder copies first, so the message returned here never changes. Calling BuildPartial
          /// twice without edits returns the same object.
          /// </summary>
          public override FaxTxImageParam BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// A FaxTxImageParam takes the typed path below. Any other message type goes to the base
          /// class, which merges field by field through the descriptors.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is FaxTxImageParam) {
              return MergeFrom((FaxTxImageParam) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Fields set in other overwrite this builder's values, header info is merged field by
          /// field, and fields unset in other are left alone. For example, if this builder has
          /// resolution set and other has only bw_threshold 200, the result keeps the resolution
          /// and gains threshold 200. Unknown fields from both sides are combined.
          /// </summary>
          public override Builder MergeFrom(FaxTxImageParam other) {
            // The default instance has no fields set, so merging it would change nothing.
            // Returning early also avoids the copy in PrepareBuilder.
            if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasCacheDir) {
              CacheDir = other.CacheDir;
            }
            if (other.HasHeaderInfo) {
              MergeHeaderInfo(other.HeaderInfo);
            }
            if (other.HasDocumentSize) {
              DocumentSize = other.DocumentSize;
            }
            if (other.HasPageScaling) {
              PageScaling = other.PageScaling;
            }
            if (other.HasResolution) {
              Resolution = other.Resolution;
            }
            if (other.HasBwThreshold) {
              BwThreshold = other.BwThreshold;
            }
            if (other.HasBinarizedPattern) {
              BinarizedPattern = other.BinarizedPattern;
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          /// <summary>
          /// Without an extension registry, any extension fields read end up among the unknown
          /// fields.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Tags are read until ReadTag reports the end of input, or until an end-group tag closes
          /// this message. Every recognised field is stored straight into the prepared result.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            // This is created only on first need. It is seeded with the unknown fields already
            // held, so a second merge adds to them instead of replacing them.
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A tag of 0 with a name means the input reports fields by name rather than by
              // number. The name is mapped to its wire tag through the sorted arrays. An
              // unrecognised name is stored as an unknown field and the loop moves on.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_faxTxImageParamFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _faxTxImageParamFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Field number 0 is never valid on the wire, so a zero tag without a name is
                // treated as corrupt input.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag means this message was read as the body of a group. The
                  // collected unknown fields are saved and parsing stops here, leaving the rest of
                  // the stream to the caller.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    if (unknownFields != null) {
                      this.UnknownFields = unknownFields.Build();
                    }
                    return this;
                  }
                  // A valid tag for a field this message does not declare is kept, so it survives
                  // a later WriteTo through UnknownFields.
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  // ReadString fills the field and returns true when a value was read, and that
                  // sets the has-flag in the same step.
                  result.hasCacheDir = input.ReadString(ref result.cacheDir_);
                  break;
                }
                case 18: {
                  // The sub-builder starts empty. If a header info was already present, it is
                  // seeded with it, so repeated occurrences of field 2 merge together rather than
                  // replace each other.
                  global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.CreateBuilder();
                  if (result.hasHeaderInfo) {
                    subBuilder.MergeFrom(HeaderInfo);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  // BuildPartial is used so a header missing required strings does not throw
                  // halfway through parsing. The final BuildParsed on the outer message checks the
                  // whole tree.
                  HeaderInfo = subBuilder.BuildPartial();
                  break;
                }
                case 24: {
                  object unknown;
                  // ReadEnum returns false for numbers not defined in DocumentSize. Such a number
                  // is kept as varint unknown field 3, so it goes back out unchanged while
                  // HasDocumentSize stays false. For example, an undefined 99 becomes unknown
                  // field 3 with value 99.
                  if(input.ReadEnum(ref result.documentSize_, out unknown)) {
                    result.hasDocumentSize = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(3, (ulong)(int)unknown);
                  }
                  break;
                }
                case 32: {
                  object unknown;
                  // Page scaling handles undefined numbers in the same way, keeping them as
                  // unknown field 4.
                  if(input.ReadEnum(ref result.pageScaling_, out unknown)) {
                    result.hasPageScaling = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(4, (ulong)(int)unknown);
                  }
                  break;
                }
                case 40: {
                  object unknown;
                  // An undefined resolution number is kept as unknown field 5, and the resolution
                  // keeps its prior value and flag.
                  if(input.ReadEnum(ref result.resolution_, out unknown)) {
                    result.hasResolution = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(5, (ulong)(int)unknown);
                  }
                  break;
                }
                case 48: {
                  // The threshold is read as a varint int32 with no range check, so negative
                  // values are accepted as they are.
                  result.hasBwThreshold = input.ReadInt32(ref result.bwThreshold_);
                  break;
                }
                case 56: {
                  object unknown;
                  // An undefined binarized pattern number becomes unknown field 7.
                  if(input.ReadEnum(ref result.binarizedPattern_, out unknown)) {
                    result.hasBinarizedPattern = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(7, (ulong)(int)unknown);
                  }
                  break;
                }
              }
            }

            // At normal end of input, the collected unknown fields replace the builder's set, and
            // that set already includes the earlier ones.
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          public bool HasCacheDir {
            get { return result.hasCacheDir; }
          }
          public string CacheDir {
            get { return result.CacheDir; }
            set { SetCacheDir(value); }
          }
          /// <summary>
          /// null is rejected by ThrowHelper. To unset the field, call ClearCacheDir, which also
          /// makes IsInitialized false again because cache_dir is required.
          /// </summary>
          public Builder SetCacheDir(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasCacheDir = true;
            result.cacheDir_ = value;
            return this;
          }
          /// <summary>
          /// The value goes back to the empty default and the flag to false, so the field is no
          /// longer serialized.
          /// </summary>
          public Builder ClearCacheDir() {
            PrepareBuilder();
            result.hasCacheDir = false;
            result.cacheDir_ = "";
            return this;
          }

          public bool HasHeaderInfo {
            get { return result.hasHeaderInfo; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo HeaderInfo {
            get { return result.HeaderInfo; }
            set { SetHeaderInfo(value); }
          }
          /// <summary>
          /// This replaces the whole header info, discarding any fields set earlier, unlike
          /// MergeHeaderInfo.
          /// </summary>
          public Builder SetHeaderInfo(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasHeaderInfo = true;
            result.headerInfo_ = value;
            return this;
          }
          /// <summary>
          /// Build, not BuildPartial, is called on the given builder. So an incomplete header info
          /// fails here instead of at the outer build.
          /// </summary>
          public Builder SetHeaderInfo(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasHeaderInfo = true;
            result.headerInfo_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// If a non-default header info is already present, the incoming one is merged into it
          /// field by field. For example, a header with only sender_name set, merged with one that
          /// sets date_time_format, ends up with both. Otherwise the incoming message is taken as
          /// it is.
          /// </summary>
          public Builder MergeHeaderInfo(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasHeaderInfo &&
                result.headerInfo_ != global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.DefaultInstance) {
                result.headerInfo_ = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.CreateBuilder(result.headerInfo_).MergeFrom(value).BuildPartial();
            } else {
              result.headerInfo_ = value;
            }
            result.hasHeaderInfo = true;
            return this;
          }
          /// <summary>
          /// The field is set back to null so the getter falls back to the default instance, and
          /// HasHeaderInfo becomes false.
          /// </summary>
          public Builder ClearHeaderInfo() {
            PrepareBuilder();
            result.hasHeaderInfo = false;
            result.headerInfo_ = null;
            return this;
          }

          public bool HasDocumentSize {
            get { return result.hasDocumentSize; }
          }
          public global::Elravo.Common.Descriptor.Element.DocumentSize DocumentSize {
            get { return result.DocumentSize; }
            set { SetDocumentSize(value); }
          }
          /// <summary>
          /// There is no null check because enums are value types. Any value of the enum type is
          /// stored, including numbers outside its named members.
          /// </summary>
          public Builder SetDocumentSize(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
            PrepareBuilder();
            result.hasDocumentSize = true;
            result.documentSize_ = value;
            return this;
          }
          public Builder ClearDocumentSize() {
            PrepareBuilder();
            result.hasDocumentSize = false;
            result.documentSize_ = global::Elravo.Common.Descriptor.Element.DocumentSize.ISO_A4;
            return this;
          }

          public bool HasPageScaling {
            get { return result.hasPageScaling; }
          }
          public global::Elravo.Common.Descriptor.Element.FaxTxPageScaling PageScaling {
            get { return result.PageScaling; }
            set { SetPageScaling(value); }
          }
          public Builder SetPageScaling(global::Elravo.Common.Descriptor.Element.FaxTxPageScaling value) {
            PrepareBuilder();
            result.hasPageScaling = true;
            result.pageScaling_ = value;
            return this;
          }
          public Builder ClearPageScaling() {
            PrepareBuilder();
            result.hasPageScaling = false;
            result.pageScaling_ = global::Elravo.Common.Descriptor.Element.FaxTxPageScaling.FIT_TO_PAGE;
            return this;
          }

          public bool HasResolution {
            get { return result.hasResolution; }
          }
          public global::Elravo.Common.Descriptor.Element.FaxTxResolution Resolution {
            get { return result.Resolution; }
            set { SetResolution(value); }
          }
          public Builder SetResolution(global::Elravo.Common.Descriptor.Element.FaxTxResolution value) {
            PrepareBuilder();
            result.hasResolution = true;
            result.resolution_ = value;
            return this;
          }
          public Builder ClearResolution() {
            PrepareBuilder();
            result.hasResolution = false;
            result.resolution_ = global::Elravo.Common.Descriptor.Element.FaxTxResolution.FINE;
            return this;
          }

          public bool HasBwThreshold {
            get { return result.hasBwThreshold; }
          }
          public int BwThreshold {
            get { return result.BwThreshold; }
            set { SetBwThreshold(value); }
          }
          /// <summary>
          /// Any int is stored. There is no check against a range.
          /// </summary>
          public Builder SetBwThreshold(int value) {
            PrepareBuilder();
            result.hasBwThreshold = true;
            result.bwThreshold_ = value;
            return this;
          }
          public Builder ClearBwThreshold() {
            PrepareBuilder();
            result.hasBwThreshold = false;
            result.bwThreshold_ = 160;
            return this;
          }

          public bool HasBinarizedPattern {
            get { return result.hasBinarizedPattern; }
          }
          public global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern BinarizedPattern {
            get { return result.BinarizedPattern; }
            set { SetBinarizedPattern(value); }
          }
          public Builder SetBinarizedPattern(global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern value) {
            PrepareBuilder();
            result.hasBinarizedPattern = true;
            result.binarizedPattern_ = value;
            return this;
          }
          public Builder ClearBinarizedPattern() {
            PrepareBuilder();
            result.hasBinarizedPattern = false;
            result.binarizedPattern_ = global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPattern.HALFTONE;
            return this;
          }

        }
        /// <summary>
        /// Reading the holder's Descriptor forces that class to initialize before anything here
        /// uses the descriptor or the accessor table. The comparison result is discarded because
        /// only that side effect matters.
        /// </summary>
        static FaxTxImageParam() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.Descriptor, null);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class FaxTxHeaderInfo : pb::GeneratedMessage<FaxTxHeaderInfo, FaxTxHeaderInfo.Builder> {
        /// <summary>
        /// The constructor is private, as on the other messages. Instances of this header info come
        /// from its default instance, its builder and parsing.
        /// </summary>
        private FaxTxHeaderInfo() { }
        private static readonly FaxTxHeaderInfo defaultInstance = new FaxTxHeaderInfo().MakeReadOnly();
        /// <summary>
        /// These are sorted for BinarySearch. date_time_format is at index 0 even though it is
        /// field 2.
        /// </summary>
        private static readonly string[] _faxTxHeaderInfoFieldNames = new string[] { "date_time_format", "page_number_format", "sender_address", "sender_name" };
        /// <summary>
        /// These tags follow the names position for position. page_number_format (field 1, string)
        /// is 10, date_time_format 18, sender_address 26 and sender_name 34, all with wire type 2.
        /// </summary>
        private static readonly uint[] _faxTxHeaderInfoFieldTags = new uint[] { 18, 10, 26, 34 };
        public static FaxTxHeaderInfo DefaultInstance {
          get { return defaultInstance; }
        }

        public override FaxTxHeaderInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override FaxTxHeaderInfo ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<FaxTxHeaderInfo, FaxTxHeaderInfo.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__FieldAccessorTable; }
        }

        public const int PageNumberFormatFieldNumber = 1;
        private bool hasPageNumberFormat;
        /// <summary>
        /// This template string is reported while the field is unset. Like the other defaults, it
        /// is not written unless set explicitly.
        /// </summary>
        private string pageNumberFormat_ = "PAGE _n_/_N_";
        public bool HasPageNumberFormat {
          get { return hasPageNumberFormat; }
        }
        public string PageNumberFormat {
          get { return pageNumberFormat_; }
        }

        public const int DateTimeFormatFieldNumber = 2;
        private bool hasDateTimeFormat;
        private string dateTimeFormat_ = "";
        public bool HasDateTimeFormat {
          get { return hasDateTimeFormat; }
        }
        public string DateTimeFormat {
          get { return dateTimeFormat_; }
        }

        public const int SenderAddressFieldNumber = 3;
        private bool hasSenderAddress;
        private string senderAddress_ = "";
        public bool HasSenderAddress {
          get { return hasSenderAddress; }
        }
        public string SenderAddress {
          get { return senderAddress_; }
        }

        public const int SenderNameFieldNumber = 4;
        private bool hasSenderName;
        private string senderName_ = "";
        public bool HasSenderName {
          get { return hasSenderName; }
        }
        public string SenderName {
          get { return senderName_; }
        }

        /// <summary>
        /// date_time_format, sender_address and sender_name must all be set, even to empty strings.
        /// page_number_format is optional and falls back to its default template.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasDateTimeFormat) return false;
            if (!hasSenderAddress) return false;
            if (!hasSenderName) return false;
            return true;
          }
        }

        /// <summary>
        /// The size is computed first to fill the cache, and the four strings are then written in
        /// field-number order. field_names[1] is page_number_format because of the alphabetical
        /// order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _faxTxHeaderInfoFieldNames;
          if (hasPageNumberFormat) {
            output.WriteString(1, field_names[1], PageNumberFormat);
          }
          if (hasDateTimeFormat) {
            output.WriteString(2, field_names[0], DateTimeFormat);
          }
          if (hasSenderAddress) {
            output.WriteString(3, field_names[2], SenderAddress);
          }
          if (hasSenderName) {
            output.WriteString(4, field_names[3], SenderName);
          }
          UnknownFields.WriteTo(output);
        }

        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Each set string costs 1 tag byte, a varint length and its UTF-8 bytes. For example,
        /// sender_address "ABC" adds 1 + 1 + 3 = 5. The sum is cached in memoizedSerializedSize.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasPageNumberFormat) {
            size += pb::CodedOutputStream.ComputeStringSize(1, PageNumberFormat);
          }
          if (hasDateTimeFormat) {
            size += pb::CodedOutputStream.ComputeStringSize(2, DateTimeFormat);
          }
          if (hasSenderAddress) {
            size += pb::CodedOutputStream.ComputeStringSize(3, SenderAddress);
          }
          if (hasSenderName) {
            size += pb::CodedOutputStream.ComputeStringSize(4, SenderName);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Parsing throws when any of the three required strings is missing from the input.
        /// </summary>
        public static FaxTxHeaderInfo ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FaxTxHeaderInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        private FaxTxHeaderInfo MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(FaxTxHeaderInfo prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<FaxTxHeaderInfo, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// This builder starts from the shared default, with the same copy-on-write rules as the
          /// image parameter builder.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(FaxTxHeaderInfo cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          private bool resultIsReadOnly;
          private FaxTxHeaderInfo result;

          /// <summary>
          /// The flag is cleared before MergeFrom to stop MergeFrom's own PrepareBuilder call from
          /// copying again in a loop.
          /// </summary>
          private FaxTxHeaderInfo PrepareBuilder() {
            if (resultIsReadOnly) {
              FaxTxHeaderInfo original = result;
              result = new FaxTxHeaderInfo();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override FaxTxHeaderInfo MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A read-only result is shared by the clone. A mutable one is copied, so the two
          /// builders stay independent.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.Descriptor; }
          }

          public override FaxTxHeaderInfo DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.DefaultInstance; }
          }

          /// <summary>
          /// This returns the result without checking the required strings. Later edits on this
          /// builder copy first.
          /// </summary>
          public override FaxTxHeaderInfo BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          public override Builder MergeFrom(pb::IMessage other) {
            if (other is FaxTxHeaderInfo) {
              return MergeFrom((FaxTxHeaderInfo) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Every string set in other overwrites this builder's value, so the last merge wins.
          /// Strings unset in other are kept.
          /// </summary>
          public override Builder MergeFrom(FaxTxHeaderInfo other) {
            if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasPageNumberFormat) {
              PageNumberFormat = other.PageNumberFormat;
            }
            if (other.HasDateTimeFormat) {
              DateTimeFormat = other.DateTimeFormat;
            }
            if (other.HasSenderAddress) {
              SenderAddress = other.SenderAddress;
            }
            if (other.HasSenderName) {
              SenderName = other.SenderName;
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            // The tag loop works as in the image parameter builder: names are mapped to tags,
            // unknown tags are kept, and an end-group tag stops the read.
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_faxTxHeaderInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _faxTxHeaderInfoFieldTags[field_ordinal];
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
                  // A repeated occurrence of the same string field overwrites the earlier value
                  // instead of appending to it.
                  result.hasPageNumberFormat = input.ReadString(ref result.pageNumberFormat_);
                  break;
                }
                case 18: {
                  result.hasDateTimeFormat = input.ReadString(ref result.dateTimeFormat_);
                  break;
                }
                case 26: {
                  result.hasSenderAddress = input.ReadString(ref result.senderAddress_);
                  break;
                }
                case 34: {
                  result.hasSenderName = input.ReadString(ref result.senderName_);
                  break;
                }
              }
            }

            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          public bool HasPageNumberFormat {
            get { return result.hasPageNumberFormat; }
          }
          public string PageNumberFormat {
            get { return result.PageNumberFormat; }
            set { SetPageNumberFormat(value); }
          }
          /// <summary>
          /// null is refused. Use ClearPageNumberFormat to return to the default template.
          /// </summary>
          public Builder SetPageNumberFormat(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasPageNumberFormat = true;
            result.pageNumberFormat_ = value;
            return this;
          }
          /// <summary>
          /// The template default is restored along with the false flag.
          /// </summary>
          public Builder ClearPageNumberFormat() {
            PrepareBuilder();
            result.hasPageNumberFormat = false;
            result.pageNumberFormat_ = "PAGE _n_/_N_";
            return this;
          }

          public bool HasDateTimeFormat {
            get { return result.hasDateTimeFormat; }
          }
          public string DateTimeFormat {
            get { return result.DateTimeFormat; }
            set { SetDateTimeFormat(value); }
          }
          public Builder SetDateTimeFormat(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasDateTimeFormat = true;
            result.dateTimeFormat_ = value;
            return this;
          }
          /// <summary>
          /// Clearing a required string makes IsInitialized false until it is set again.
          /// </summary>
          public Builder ClearDateTimeFormat() {
            PrepareBuilder();
            result.hasDateTimeFormat = false;
            result.dateTimeFormat_ = "";
            return this;
          }

          public bool HasSenderAddress {
            get { return result.hasSenderAddress; }
          }
          public string SenderAddress {
            get { return result.SenderAddress; }
            set { SetSenderAddress(value); }
          }
          public Builder SetSenderAddress(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasSenderAddress = true;
            result.senderAddress_ = value;
            return this;
          }
          public Builder ClearSenderAddress() {
            PrepareBuilder();
            result.hasSenderAddress = false;
            result.senderAddress_ = "";
            return this;
          }

          public bool HasSenderName {
            get { return result.hasSenderName; }
          }
          public string SenderName {
            get { return result.SenderName; }
            set { SetSenderName(value); }
          }
          public Builder SetSenderName(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasSenderName = true;
            result.senderName_ = value;
            return this;
          }
          public Builder ClearSenderName() {
            PrepareBuilder();
            result.hasSenderName = false;
            result.senderName_ = "";
            return this;
          }

        }
        static FaxTxHeaderInfo() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.Descriptor, null);
        }
      }

    }
    #endregion

    public const int AddressesFieldNumber = 1;
    /// <summary>
    /// This list stays mutable while a builder owns the message. MakeReadOnly freezes it when the
    /// message is built, after which it rejects changes.
    /// </summary>
    private pbc::PopsicleList<string> addresses_ = new pbc::PopsicleList<string>();
    public scg::IList<string> AddressesList {
      // The wrapper is read-only, so callers of a built message cannot add or remove addresses. An
      // empty list means no addresses were given.
      get { return pbc::Lists.AsReadOnly(addresses_); }
    }
    public int AddressesCount {
      get { return addresses_.Count; }
    }
    /// <summary>
    /// An index outside 0 to AddressesCount-1 throws from the list.
    /// </summary>
    public string GetAddresses(int index) {
      return addresses_[index];
    }

    public const int DialPrefixModeFieldNumber = 2;
    private bool hasDialPrefixMode;
    /// <summary>
    /// NO_PREFIX is reported while unset. Because dial_prefix_mode is required, that unset state
    /// still fails IsInitialized.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode dialPrefixMode_ = global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode.NO_PREFIX;
    public bool HasDialPrefixMode {
      get { return hasDialPrefixMode; }
    }
    public global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode DialPrefixMode {
      get { return dialPrefixMode_; }
    }

    public const int SourceImagesFieldNumber = 3;
    /// <summary>
    /// The source image list follows the same freeze rules as addresses and is independent of them.
    /// </summary>
    private pbc::PopsicleList<string> sourceImages_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SourceImagesList {
      get { return pbc::Lists.AsReadOnly(sourceImages_); }
    }
    public int SourceImagesCount {
      get { return sourceImages_.Count; }
    }
    public string GetSourceImages(int index) {
      return sourceImages_[index];
    }

    public const int ImageParamFieldNumber = 4;
    private bool hasImageParam;
    /// <summary>
    /// This stays null until set, merged or parsed. ImageParam then returns the empty default
    /// instance instead.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam imageParam_;
    public bool HasImageParam {
      get { return hasImageParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam ImageParam {
      get { return imageParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.DefaultInstance; }
    }

    /// <summary>
    /// dial_prefix_mode and image_param are required. The image parameters must also be
    /// initialized, which needs cache_dir and, when a header info is present, its three required
    /// strings. The address and source image lists may be empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDialPrefixMode) return false;
        if (!hasImageParam) return false;
        if (HasImageParam) {
          if (!ImageParam.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The cache is filled first so nested sizes are ready. Each repeated list is written only when
    /// non-empty, with every string as its own tagged field, followed by the two single fields and
    /// the unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _faxTxParamFieldNames;
      if (addresses_.Count > 0) {
        // field_names[0] is "addresses". Every element is written under field number 1.
        output.WriteStringArray(1, field_names[0], addresses_);
      }
      if (hasDialPrefixMode) {
        output.WriteEnum(2, field_names[1], (int) DialPrefixMode, DialPrefixMode);
      }
      if (sourceImages_.Count > 0) {
        output.WriteStringArray(3, field_names[3], sourceImages_);
      }
      if (hasImageParam) {
        // image_param is field 4 but name index 2, and it is written as a length-prefixed nested
        // message.
        output.WriteMessage(4, field_names[2], ImageParam);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each repeated list adds every string's length prefix and bytes, plus one tag byte per
    /// element. For example, addresses ["12345"] costs 1 + 5 + 1 = 7, and an empty list adds
    /// nothing. Single fields are counted only when their has-flag is set.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (string element in AddressesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // One byte per element is enough because tag 10 is below 128 and fits in a single varint
        // byte. A field number above 15 would need two.
        size += 1 * addresses_.Count;
      }
      if (hasDialPrefixMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DialPrefixMode);
      }
      {
        int dataSize = 0;
        foreach (string element in SourceImagesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Tag 26 also fits in one varint byte, so each source image adds one tag byte.
        size += 1 * sourceImages_.Count;
      }
      if (hasImageParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ImageParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parsing fails with an exception when dial_prefix_mode or image_param is missing, or when the
    /// image parameters are themselves incomplete.
    /// </summary>
    public static FaxTxParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FaxTxParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FaxTxParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FaxTxParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes both lists so the message cannot change after BuildPartial. A builder that
    /// needs to edit again first copies into fresh lists.
    /// </summary>
    private FaxTxParam MakeReadOnly() {
      addresses_.MakeReadOnly();
      sourceImages_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FaxTxParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FaxTxParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance, whose lists are already frozen, until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FaxTxParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private FaxTxParam result;

      /// <summary>
      /// MergeFrom copies the original's list items into the fresh instance's own lists, so the
      /// frozen lists of the source are never written.
      /// </summary>
      private FaxTxParam PrepareBuilder() {
        if (resultIsReadOnly) {
          FaxTxParam original = result;
          result = new FaxTxParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FaxTxParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared. A mutable one is copied by merging, so each builder gets its
      /// own lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Descriptor; }
      }

      public override FaxTxParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance; }
      }

      /// <summary>
      /// This freezes the lists through MakeReadOnly, skips the required-field check, and makes any
      /// later edit on this builder copy first.
      /// </summary>
      public override FaxTxParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FaxTxParam) {
          return MergeFrom((FaxTxParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated lists are appended to, not replaced. Addresses ["1"] merged with other's ["2"]
      /// gives ["1", "2"]. Single fields overwrite when set in other, and the image parameters are
      /// merged field by field.
      /// </summary>
      public override Builder MergeFrom(FaxTxParam other) {
        // The default instance carries nothing to merge, so the copy step is skipped.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.addresses_.Count != 0) {
          result.addresses_.Add(other.addresses_);
        }
        if (other.HasDialPrefixMode) {
          DialPrefixMode = other.DialPrefixMode;
        }
        if (other.sourceImages_.Count != 0) {
          result.sourceImages_.Add(other.sourceImages_);
        }
        if (other.HasImageParam) {
          MergeImageParam(other.ImageParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // The loop structure matches the nested builders: name lookup, rejection of a zero tag,
        // keeping of unknown tags, and a stop at an end-group tag.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_faxTxParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _faxTxParamFieldTags[field_ordinal];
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
              // Each occurrence of tag 10 adds its string to the list, so addresses split across
              // the input accumulate in the order read.
              input.ReadStringArray(tag, field_name, result.addresses_);
              break;
            }
            case 16: {
              object unknown;
              // An undefined dial prefix number is kept as varint unknown field 2. It leaves
              // HasDialPrefixMode false, so the message stays uninitialized.
              if(input.ReadEnum(ref result.dialPrefixMode_, out unknown)) {
                result.hasDialPrefixMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              // Source image strings accumulate like addresses, in input order.
              input.ReadStringArray(tag, field_name, result.sourceImages_);
              break;
            }
            case 34: {
              // When image_param is seen again, the new data is merged over what was read before.
              // BuildPartial defers the required checks to the final BuildParsed.
              global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.CreateBuilder();
              if (result.hasImageParam) {
                subBuilder.MergeFrom(ImageParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ImageParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// This returns the live list after copy-on-write, so changes through it change the builder
      /// directly. After BuildPartial that same list is frozen and rejects further changes, so take
      /// a fresh reference after building.
      /// </summary>
      public pbc::IPopsicleList<string> AddressesList {
        get { return PrepareBuilder().addresses_; }
      }
      public int AddressesCount {
        // The count is read from the current result without copying it.
        get { return result.AddressesCount; }
      }
      public string GetAddresses(int index) {
        return result.GetAddresses(index);
      }
      /// <summary>
      /// The index must already exist. null is refused before the copy step runs.
      /// </summary>
      public Builder SetAddresses(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addresses_[index] = value;
        return this;
      }
      /// <summary>
      /// One address is appended. Duplicates are kept as separate entries.
      /// </summary>
      public Builder AddAddresses(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.addresses_.Add(value);
        return this;
      }
      /// <summary>
      /// Every item of values is appended in order after the existing addresses.
      /// </summary>
      public Builder AddRangeAddresses(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.addresses_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the list. Addresses are not required, so IsInitialized is unaffected.
      /// </summary>
      public Builder ClearAddresses() {
        PrepareBuilder();
        result.addresses_.Clear();
        return this;
      }

      public bool HasDialPrefixMode {
        get { return result.hasDialPrefixMode; }
      }
      public global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode DialPrefixMode {
        get { return result.DialPrefixMode; }
        set { SetDialPrefixMode(value); }
      }
      /// <summary>
      /// Setting this satisfies one of the two required fields of the outer message.
      /// </summary>
      public Builder SetDialPrefixMode(global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode value) {
        PrepareBuilder();
        result.hasDialPrefixMode = true;
        result.dialPrefixMode_ = value;
        return this;
      }
      /// <summary>
      /// Clearing makes IsInitialized false again and restores NO_PREFIX as the reported value.
      /// </summary>
      public Builder ClearDialPrefixMode() {
        PrepareBuilder();
        result.hasDialPrefixMode = false;
        result.dialPrefixMode_ = global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode.NO_PREFIX;
        return this;
      }

      /// <summary>
      /// This is the live source image list, with the same rules as AddressesList: it can be edited
      /// until the next BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<string> SourceImagesList {
        get { return PrepareBuilder().sourceImages_; }
      }
      public int SourceImagesCount {
        get { return result.SourceImagesCount; }
      }
      public string GetSourceImages(int index) {
        return result.GetSourceImages(index);
      }
      /// <summary>
      /// Replaces the element at an existing index. An index past the end throws from the list.
      /// </summary>
      public Builder SetSourceImages(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.sourceImages_[index] = value;
        return this;
      }
      public Builder AddSourceImages(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.sourceImages_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all given paths after the current ones without removing duplicates.
      /// </summary>
      public Builder AddRangeSourceImages(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.sourceImages_.Add(values);
        return this;
      }
      public Builder ClearSourceImages() {
        PrepareBuilder();
        result.sourceImages_.Clear();
        return this;
      }

      public bool HasImageParam {
        get { return result.hasImageParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam ImageParam {
        get { return result.ImageParam; }
        set { SetImageParam(value); }
      }
      /// <summary>
      /// Replaces the whole image parameter message, including its header info.
      /// </summary>
      public Builder SetImageParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasImageParam = true;
        result.imageParam_ = value;
        return this;
      }
      /// <summary>
      /// Build is called on the given builder, so image parameters without cache_dir or with an
      /// incomplete header are rejected here.
      /// </summary>
      public Builder SetImageParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasImageParam = true;
        result.imageParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When non-default image parameters are present, the incoming set fields overwrite them one
      /// by one, and header infos are merged in turn. For example, existing cache_dir plus incoming
      /// resolution gives both. Otherwise the incoming message is stored as it is.
      /// </summary>
      public Builder MergeImageParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasImageParam &&
            result.imageParam_ != global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.DefaultInstance) {
            result.imageParam_ = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.CreateBuilder(result.imageParam_).MergeFrom(value).BuildPartial();
        } else {
          result.imageParam_ = value;
        }
        result.hasImageParam = true;
        return this;
      }
      /// <summary>
      /// The field is set back to null and its flag to false, so the outer message fails
      /// IsInitialized until image parameters are set again.
      /// </summary>
      public Builder ClearImageParam() {
        PrepareBuilder();
        result.hasImageParam = false;
        result.imageParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// Touching the holder's Descriptor initializes it before the outer message's descriptor or
    /// accessor table is used. The comparison itself has no effect.
    /// </summary>
    static FaxTxParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
