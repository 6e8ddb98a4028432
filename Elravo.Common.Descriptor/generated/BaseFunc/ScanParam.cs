// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanParam : pb::GeneratedMessage<ScanParam, ScanParam.Builder> {
    /// <summary>
    /// Private so that instances come only from the static default and from the nested Builder,
    /// which is the only code that writes the fields below.
    /// </summary>
    private ScanParam() { }
    /// <summary>
    /// A single shared message with every presence flag false. Message getters fall back to their
    /// own type's default instance, and Builder.MergeFrom skips this instance by reference.
    /// </summary>
    private static readonly ScanParam defaultInstance = new ScanParam().MakeReadOnly();
    /// <summary>
    /// Proto field names in ordinal sorted order, which Array.BinarySearch in the builder needs.
    /// WriteTo picks names by index, so index 2, "resolution", serves field 1.
    /// </summary>
    private static readonly string[] _scanParamFieldNames = new string[] { "duplex", "is_push_scan", "resolution", "scan_advanced_settings", "scan_area", "scan_color_type", "scan_document", "scan_image_quality_option", "scan_pages", "scan_paper_source", "time_out" };
    /// <summary>
    /// Wire tags parallel to the name array, each computed as fieldNumber &lt;&lt; 3 | wireType.
    /// For example, "duplex" at index 0 maps to 40 = 5 &lt;&lt; 3 | 0 (varint), and "resolution"
    /// maps to 10 = 1 &lt;&lt; 3 | 2 (length-delimited).
    /// </summary>
    private static readonly uint[] _scanParamFieldTags = new uint[] { 40, 88, 10, 74, 34, 16, 26, 66, 48, 56, 80 };
    public static ScanParam DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Lets base-class code reach the shared empty instance through any ScanParam value.
    /// </summary>
    public override ScanParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held as a static of the Proto.ScanParam holder class. The static
    /// constructor at the end of this class reads it so that holder is initialised before use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__Descriptor; }
    }

    /// <summary>
    /// The table the GeneratedMessage base uses to get and set fields by descriptor instead of
    /// through the typed properties.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ScanParam, ScanParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers are the upper bits of the wire tags in the field-tag array. Field 1 as a
    /// length-delimited message gives tag 1 &lt;&lt; 3 | 2 = 10.
    /// </summary>
    public const int ResolutionFieldNumber = 1;
    /// <summary>
    /// Each field keeps a presence flag beside its value. The flag, not the value, decides whether
    /// the field is written, merged or counted as set.
    /// </summary>
    private bool hasResolution;
    private global::Elravo.Common.Descriptor.Element.Resolution resolution_;
    public bool HasResolution {
      get { return hasResolution; }
    }
    /// <summary>
    /// Never returns null. An unset field reads as the empty Resolution default instance, so use
    /// HasResolution to tell unset from empty.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.Resolution Resolution {
      get { return resolution_ ?? global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance; }
    }

    public const int ScanColorTypeFieldNumber = 2;
    private bool hasScanColorType;
    /// <summary>
    /// Value reported while unset. An unset field reads as COLORTYPE_AUTO with HasScanColorType
    /// false, and ClearScanColorType restores this same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanColorType scanColorType_ = global::Elravo.Common.Descriptor.Element.ScanColorType.COLORTYPE_AUTO;
    public bool HasScanColorType {
      get { return hasScanColorType; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanColorType ScanColorType {
      get { return scanColorType_; }
    }

    public const int ScanDocumentFieldNumber = 3;
    private bool hasScanDocument;
    /// <summary>
    /// Stays null until set. The getter below substitutes the ScanDocument default instance, so
    /// callers never see the null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanDocument scanDocument_;
    public bool HasScanDocument {
      get { return hasScanDocument; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanDocument ScanDocument {
      get { return scanDocument_ ?? global::Elravo.Common.Descriptor.Element.ScanDocument.DefaultInstance; }
    }

    public const int ScanAreaFieldNumber = 4;
    private bool hasScanArea;
    private global::Elravo.Common.Descriptor.Element.ScanArea scanArea_;
    public bool HasScanArea {
      get { return hasScanArea; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanArea ScanArea {
      get { return scanArea_ ?? global::Elravo.Common.Descriptor.Element.ScanArea.DefaultInstance; }
    }

    public const int DuplexFieldNumber = 5;
    private bool hasDuplex;
    /// <summary>
    /// Unset duplex reads as SIMPLEX. Only HasDuplex tells an explicit SIMPLEX apart from no value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.Duplex duplex_ = global::Elravo.Common.Descriptor.Element.Duplex.SIMPLEX;
    public bool HasDuplex {
      get { return hasDuplex; }
    }
    public global::Elravo.Common.Descriptor.Element.Duplex Duplex {
      get { return duplex_; }
    }

    public const int ScanPagesFieldNumber = 6;
    private bool hasScanPages;
    /// <summary>
    /// Zero while unset. Since an explicit 0 also reads as 0, HasScanPages is the only way to tell
    /// them apart.
    /// </summary>
    private int scanPages_ = 0;
    public bool HasScanPages {
      get { return hasScanPages; }
    }
    public int ScanPages {
      get { return scanPages_; }
    }

    public const int ScanPaperSourceFieldNumber = 7;
    private bool hasScanPaperSource;
    /// <summary>
    /// Unset source reads as PAPERSOURCE_AUTO, the same value ClearScanPaperSource restores.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanPaperSource scanPaperSource_ = global::Elravo.Common.Descriptor.Element.ScanPaperSource.PAPERSOURCE_AUTO;
    public bool HasScanPaperSource {
      get { return hasScanPaperSource; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSource ScanPaperSource {
      get { return scanPaperSource_; }
    }

    public const int ScanImageQualityOptionFieldNumber = 8;
    private bool hasScanImageQualityOption;
    private global::Elravo.Common.Descriptor.Element.ScanImageQualityOption scanImageQualityOption_;
    public bool HasScanImageQualityOption {
      get { return hasScanImageQualityOption; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanImageQualityOption ScanImageQualityOption {
      get { return scanImageQualityOption_ ?? global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.DefaultInstance; }
    }

    public const int ScanAdvancedSettingsFieldNumber = 9;
    private bool hasScanAdvancedSettings;
    private global::Elravo.Common.Descriptor.Element.ScanAdvancedOption scanAdvancedSettings_;
    public bool HasScanAdvancedSettings {
      get { return hasScanAdvancedSettings; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedOption ScanAdvancedSettings {
      get { return scanAdvancedSettings_ ?? global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.DefaultInstance; }
    }

    public const int TimeOutFieldNumber = 10;
    private bool hasTimeOut;
    /// <summary>
    /// Unset timeout reads as 60000. WriteTo only emits field 10 when hasTimeOut is true, so
    /// relying on this default puts nothing on the wire.
    /// </summary>
    private long timeOut_ = 60000L;
    public bool HasTimeOut {
      get { return hasTimeOut; }
    }
    public long TimeOut {
      get { return timeOut_; }
    }

    public const int IsPushScanFieldNumber = 11;
    private bool hasIsPushScan;
    /// <summary>
    /// False while unset. An explicitly stored false still sets hasIsPushScan and is serialised.
    /// </summary>
    private bool isPushScan_ = false;
    public bool HasIsPushScan {
      get { return hasIsPushScan; }
    }
    public bool IsPushScan {
      get { return isPushScan_; }
    }

    /// <summary>
    /// scan_document is the one required field, so the message is incomplete without it however
    /// many other fields are set. Each optional sub-message that is present must itself be
    /// initialised; absent ones are not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasScanDocument) return false;
        if (HasResolution) {
          if (!Resolution.IsInitialized) return false;
        }
        if (HasScanDocument) {
          if (!ScanDocument.IsInitialized) return false;
        }
        if (HasScanArea) {
          if (!ScanArea.IsInitialized) return false;
        }
        if (HasScanImageQualityOption) {
          if (!ScanImageQualityOption.IsInitialized) return false;
        }
        if (HasScanAdvancedSettings) {
          if (!ScanAdvancedSettings.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Computing the size first fills memoizedSerializedSize for this message and, through
    /// ComputeMessageSize, for its sub-messages. WriteMessage needs those sizes for the length
    /// prefix it writes before each nested message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _scanParamFieldNames;
      // Fields go out in field-number order and only when their flag is set. The name index
      // follows the sorted name array, so field 1 uses field_names[2].
      if (hasResolution) {
        output.WriteMessage(1, field_names[2], Resolution);
      }
      if (hasScanColorType) {
        // Enums are written as their int value in varint form, keyed by field number 2 and tag 16.
        output.WriteEnum(2, field_names[5], (int) ScanColorType, ScanColorType);
      }
      if (hasScanDocument) {
        output.WriteMessage(3, field_names[6], ScanDocument);
      }
      if (hasScanArea) {
        output.WriteMessage(4, field_names[4], ScanArea);
      }
      if (hasDuplex) {
        output.WriteEnum(5, field_names[0], (int) Duplex, Duplex);
      }
      if (hasScanPages) {
        // Negative page counts are stored as int32 and take ten bytes on the wire, as protobuf
        // encodes negative int32 values sign-extended.
        output.WriteInt32(6, field_names[8], ScanPages);
      }
      if (hasScanPaperSource) {
        output.WriteEnum(7, field_names[9], (int) ScanPaperSource, ScanPaperSource);
      }
      if (hasScanImageQualityOption) {
        output.WriteMessage(8, field_names[7], ScanImageQualityOption);
      }
      if (hasScanAdvancedSettings) {
        output.WriteMessage(9, field_names[3], ScanAdvancedSettings);
      }
      if (hasTimeOut) {
        output.WriteInt64(10, field_names[10], TimeOut);
      }
      if (hasIsPushScan) {
        output.WriteBool(11, field_names[1], IsPushScan);
      }
      // Unknown fields kept from parsing, including enum numbers the local enum types do not
      // define, are written last so they survive a read-and-write cycle.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        // Returns the cached size when present, so repeated calls and the WriteTo path do the
        // summation only once.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds, for each present field, the tag length plus the encoded value, then adds unknown
    /// fields. For example, with only IsPushScan set, ComputeBoolSize(11, ...) gives 1 tag byte (88
    /// fits one varint byte) plus 1 value byte, for a total of 2. The result is cached in
    /// memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasResolution) {
        // ComputeMessageSize counts the tag, the varint length prefix and the nested message's own
        // SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Resolution);
      }
      if (hasScanColorType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ScanColorType);
      }
      if (hasScanDocument) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ScanDocument);
      }
      if (hasScanArea) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ScanArea);
      }
      if (hasDuplex) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Duplex);
      }
      if (hasScanPages) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, ScanPages);
      }
      if (hasScanPaperSource) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) ScanPaperSource);
      }
      if (hasScanImageQualityOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ScanImageQualityOption);
      }
      if (hasScanAdvancedSettings) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, ScanAdvancedSettings);
      }
      if (hasTimeOut) {
        // TimeOut 60000 lies between 2^14 and 2^21, so it takes a 3-byte varint. With the 1-byte
        // tag 80, it adds 4 to the size.
        size += pb::CodedOutputStream.ComputeInt64Size(10, TimeOut);
      }
      if (hasIsPushScan) {
        size += pb::CodedOutputStream.ComputeBoolSize(11, IsPushScan);
      }
      // An empty message with no unknown fields ends with size 0, which is cached like any other
      // size.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the whole input and calls
    /// BuildParsed. BuildParsed reports a message lacking scan_document as a parse error instead of
    /// returning it.
    /// </summary>
    public static ScanParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The extension registry is passed down to ReadMessage for every nested message read.
    /// </summary>
    public static ScanParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a varint length, then exactly that many bytes, so several
    /// ScanParam messages can follow one another on one stream.
    /// </summary>
    public static ScanParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still be altered is tracked by
    /// the Builder's resultIsReadOnly flag, not here.
    /// </summary>
    private ScanParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, which makes a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance marked read-only, so nothing is allocated until
      /// the first setter or merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom instead of copying it; PrepareBuilder copies it on the first change.
      /// </summary>
      internal Builder(ScanParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be visible elsewhere: the default instance, a prototype, or a
      /// message already returned by BuildPartial. While it is true, any change must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanParam result;

      /// <summary>
      /// The copy-on-write step every mutator runs first. If result is shared, it is replaced by a
      /// new ScanParam filled from the original. The flag is cleared before MergeFrom(original)
      /// because that MergeFrom calls PrepareBuilder again; with the flag still true, it would
      /// recurse without end.
      /// </summary>
      private ScanParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanParam original = result;
          result = new ScanParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reports on result without copying it, so checking a builder never allocates.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code that reads the message being built also forces a private copy, because it
      /// may go on to change it.
      /// </summary>
      protected override ScanParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every set field by returning to the shared default instance. No copy is made until
      /// the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is copied through
      /// MergeFrom, so later edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Descriptor; }
      }

      public override ScanParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only again, so the next change on this builder copies
      /// instead of altering the message just returned. Required fields are not checked here.
      /// </summary>
      public override ScanParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go through the base class's descriptor-driven merge, field by
      /// field.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanParam) {
          return MergeFrom((ScanParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite scalar and enum values here. Present sub-messages are merged
      /// recursively through the Merge methods, and fields not set in other are left alone. For
      /// example, a builder with ScanPages 3 and TimeOut 5000, merged with an other holding only
      /// TimeOut 1000, ends with ScanPages 3 and TimeOut 1000.
      /// </summary>
      public override Builder MergeFrom(ScanParam other) {
        // The default instance has no fields set, so merging it could change nothing. The
        // reference check also avoids the copy PrepareBuilder would make.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasResolution) {
          MergeResolution(other.Resolution);
        }
        if (other.HasScanColorType) {
          ScanColorType = other.ScanColorType;
        }
        if (other.HasScanDocument) {
          MergeScanDocument(other.ScanDocument);
        }
        if (other.HasScanArea) {
          MergeScanArea(other.ScanArea);
        }
        if (other.HasDuplex) {
          Duplex = other.Duplex;
        }
        if (other.HasScanPages) {
          ScanPages = other.ScanPages;
        }
        if (other.HasScanPaperSource) {
          ScanPaperSource = other.ScanPaperSource;
        }
        if (other.HasScanImageQualityOption) {
          MergeScanImageQualityOption(other.ScanImageQualityOption);
        }
        if (other.HasScanAdvancedSettings) {
          MergeScanAdvancedSettings(other.ScanAdvancedSettings);
        }
        if (other.HasTimeOut) {
          TimeOut = other.TimeOut;
        }
        if (other.HasIsPushScan) {
          IsPushScan = other.IsPushScan;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag and value pairs until ReadTag reports no more input or an end-group tag arrives.
      /// Known tags fill result directly; any other tag goes into an unknown-field builder created
      /// lazily from the current UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that identifies fields by name reports tag 0 together with the name. The name
          // is looked up in the sorted name array and its tag substituted; for example,
          // "scan_pages" at index 8 becomes 48.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanParamFieldTags[field_ordinal];
            else {
              // A name not in the array is kept as an unknown field, and continue skips the switch
              // for it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid protobuf tag, so the input is rejected instead of
            // being treated as a field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. Unknown fields
              // gathered so far are stored before returning, as they would be at end of input.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept unchanged so that WriteTo emits it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1, length-delimited. If a resolution is already present, it is
            // loaded first, so a field repeated in the input merges with the earlier occurrence
            // instead of replacing it. BuildPartial keeps an incomplete sub-message from throwing
            // here; IsInitialized reports it later.
            case 10: {
              global::Elravo.Common.Descriptor.Element.Resolution.Builder subBuilder = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
              if (result.hasResolution) {
                subBuilder.MergeFrom(Resolution);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Resolution = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false for a number ScanColorType does not define. That raw number
              // is then kept as unknown varint field 2 so it is written back, and hasScanColorType
              // keeps its previous value.
              if(input.ReadEnum(ref result.scanColorType_, out unknown)) {
                result.hasScanColorType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              // Tag 26 is field 3. Repeated occurrences merge into the existing document, as with
              // tag 10 above.
              global::Elravo.Common.Descriptor.Element.ScanDocument.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanDocument.CreateBuilder();
              if (result.hasScanDocument) {
                subBuilder.MergeFrom(ScanDocument);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanDocument = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Tag 34 is field 4, read and merged in the same way.
              global::Elravo.Common.Descriptor.Element.ScanArea.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanArea.CreateBuilder();
              if (result.hasScanArea) {
                subBuilder.MergeFrom(ScanArea);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanArea = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              object unknown;
              // Tag 40 is field 5. An undefined duplex number is preserved as unknown varint field
              // 5 instead of being dropped.
              if(input.ReadEnum(ref result.duplex_, out unknown)) {
                result.hasDuplex = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              // The flag takes ReadInt32's success result directly; a later tag 48 overwrites the
              // earlier page count.
              result.hasScanPages = input.ReadInt32(ref result.scanPages_);
              break;
            }
            case 56: {
              object unknown;
              // Tag 56 is field 7. Undefined numbers go to unknown varint field 7.
              if(input.ReadEnum(ref result.scanPaperSource_, out unknown)) {
                result.hasScanPaperSource = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            case 66: {
              // Tag 66 is field 8, length-delimited, merged with any value already present.
              global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.CreateBuilder();
              if (result.hasScanImageQualityOption) {
                subBuilder.MergeFrom(ScanImageQualityOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanImageQualityOption = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              // Tag 74 is field 9, merged in the same way.
              global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.CreateBuilder();
              if (result.hasScanAdvancedSettings) {
                subBuilder.MergeFrom(ScanAdvancedSettings);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanAdvancedSettings = subBuilder.BuildPartial();
              break;
            }
            case 80: {
              // Tag 80 is field 10. A value read here replaces both earlier input and the 60000
              // default.
              result.hasTimeOut = input.ReadInt64(ref result.timeOut_);
              break;
            }
            case 88: {
              // Tag 88 is field 11. The last occurrence in the input wins.
              result.hasIsPushScan = input.ReadBool(ref result.isPushScan_);
              break;
            }
          }
        }

        // The unknown-field set is only rebuilt when something was collected, so input with only
        // known fields leaves UnknownFields untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasResolution {
        get { return result.hasResolution; }
      }
      /// <summary>
      /// Reads through result, which may still be shared. The setter routes through SetResolution,
      /// so PrepareBuilder runs before any write.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.Resolution Resolution {
        get { return result.Resolution; }
        set { SetResolution(value); }
      }
      /// <summary>
      /// Null is refused. The given message reference is stored as it is, replacing any earlier
      /// value instead of merging with it.
      /// </summary>
      public Builder SetResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResolution = true;
        result.resolution_ = value;
        return this;
      }
      /// <summary>
      /// Build, unlike the BuildPartial used while parsing, refuses an uninitialised sub-message,
      /// so an incomplete Resolution builder fails here.
      /// </summary>
      public Builder SetResolution(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResolution = true;
        result.resolution_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a resolution other than the default instance is already set, a new one is built from
      /// the current value with value merged over it. Otherwise value simply becomes the field. For
      /// example, merging into an unset field stores value itself.
      /// </summary>
      public Builder MergeResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResolution &&
            result.resolution_ != global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance) {
            result.resolution_ = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(result.resolution_).MergeFrom(value).BuildPartial();
        } else {
          result.resolution_ = value;
        }
        result.hasResolution = true;
        return this;
      }
      /// <summary>
      /// Nulls the reference; the getter then answers with the Resolution default instance.
      /// </summary>
      public Builder ClearResolution() {
        PrepareBuilder();
        result.hasResolution = false;
        result.resolution_ = null;
        return this;
      }

      public bool HasScanColorType {
        get { return result.hasScanColorType; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanColorType ScanColorType {
        get { return result.ScanColorType; }
        set { SetScanColorType(value); }
      }
      /// <summary>
      /// Enums are value types, so there is no null check. Any value of the enum type is stored,
      /// including numbers it does not name.
      /// </summary>
      public Builder SetScanColorType(global::Elravo.Common.Descriptor.Element.ScanColorType value) {
        PrepareBuilder();
        result.hasScanColorType = true;
        result.scanColorType_ = value;
        return this;
      }
      public Builder ClearScanColorType() {
        PrepareBuilder();
        result.hasScanColorType = false;
        // Puts back the declared default so the getter matches a freshly created message.
        result.scanColorType_ = global::Elravo.Common.Descriptor.Element.ScanColorType.COLORTYPE_AUTO;
        return this;
      }

      public bool HasScanDocument {
        get { return result.hasScanDocument; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanDocument ScanDocument {
        get { return result.ScanDocument; }
        set { SetScanDocument(value); }
      }
      /// <summary>
      /// Same contract as SetResolution: null is refused and the reference is stored unmerged.
      /// </summary>
      public Builder SetScanDocument(global::Elravo.Common.Descriptor.Element.ScanDocument value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanDocument = true;
        result.scanDocument_ = value;
        return this;
      }
      /// <summary>
      /// Fails for an uninitialised document builder, because Build checks completeness.
      /// </summary>
      public Builder SetScanDocument(global::Elravo.Common.Descriptor.Element.ScanDocument.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanDocument = true;
        result.scanDocument_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default document; otherwise value replaces it. The field is
      /// marked present either way.
      /// </summary>
      public Builder MergeScanDocument(global::Elravo.Common.Descriptor.Element.ScanDocument value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanDocument &&
            result.scanDocument_ != global::Elravo.Common.Descriptor.Element.ScanDocument.DefaultInstance) {
            result.scanDocument_ = global::Elravo.Common.Descriptor.Element.ScanDocument.CreateBuilder(result.scanDocument_).MergeFrom(value).BuildPartial();
        } else {
          result.scanDocument_ = value;
        }
        result.hasScanDocument = true;
        return this;
      }
      /// <summary>
      /// Clearing the required document makes IsInitialized false again.
      /// </summary>
      public Builder ClearScanDocument() {
        PrepareBuilder();
        result.hasScanDocument = false;
        result.scanDocument_ = null;
        return this;
      }

      public bool HasScanArea {
        get { return result.hasScanArea; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanArea ScanArea {
        get { return result.ScanArea; }
        set { SetScanArea(value); }
      }
      /// <summary>
      /// Stores the area as given, replacing any earlier value.
      /// </summary>
      public Builder SetScanArea(global::Elravo.Common.Descriptor.Element.ScanArea value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanArea = true;
        result.scanArea_ = value;
        return this;
      }
      public Builder SetScanArea(global::Elravo.Common.Descriptor.Element.ScanArea.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanArea = true;
        result.scanArea_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other message fields: combine with a non-default current value,
      /// otherwise replace.
      /// </summary>
      public Builder MergeScanArea(global::Elravo.Common.Descriptor.Element.ScanArea value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanArea &&
            result.scanArea_ != global::Elravo.Common.Descriptor.Element.ScanArea.DefaultInstance) {
            result.scanArea_ = global::Elravo.Common.Descriptor.Element.ScanArea.CreateBuilder(result.scanArea_).MergeFrom(value).BuildPartial();
        } else {
          result.scanArea_ = value;
        }
        result.hasScanArea = true;
        return this;
      }
      public Builder ClearScanArea() {
        PrepareBuilder();
        result.hasScanArea = false;
        result.scanArea_ = null;
        return this;
      }

      public bool HasDuplex {
        get { return result.hasDuplex; }
      }
      public global::Elravo.Common.Descriptor.Element.Duplex Duplex {
        get { return result.Duplex; }
        set { SetDuplex(value); }
      }
      /// <summary>
      /// Stores even SIMPLEX as an explicit value, so it is then written out.
      /// </summary>
      public Builder SetDuplex(global::Elravo.Common.Descriptor.Element.Duplex value) {
        PrepareBuilder();
        result.hasDuplex = true;
        result.duplex_ = value;
        return this;
      }
      public Builder ClearDuplex() {
        PrepareBuilder();
        result.hasDuplex = false;
        result.duplex_ = global::Elravo.Common.Descriptor.Element.Duplex.SIMPLEX;
        return this;
      }

      public bool HasScanPages {
        get { return result.hasScanPages; }
      }
      public int ScanPages {
        get { return result.ScanPages; }
        set { SetScanPages(value); }
      }
      /// <summary>
      /// Any int is stored, including zero and negatives; WriteTo emits it whenever the flag is
      /// set.
      /// </summary>
      public Builder SetScanPages(int value) {
        PrepareBuilder();
        result.hasScanPages = true;
        result.scanPages_ = value;
        return this;
      }
      public Builder ClearScanPages() {
        PrepareBuilder();
        result.hasScanPages = false;
        result.scanPages_ = 0;
        return this;
      }

      public bool HasScanPaperSource {
        get { return result.hasScanPaperSource; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSource ScanPaperSource {
        get { return result.ScanPaperSource; }
        set { SetScanPaperSource(value); }
      }
      /// <summary>
      /// Sets the source and marks it present, so WriteTo emits it even when it equals
      /// PAPERSOURCE_AUTO.
      /// </summary>
      public Builder SetScanPaperSource(global::Elravo.Common.Descriptor.Element.ScanPaperSource value) {
        PrepareBuilder();
        result.hasScanPaperSource = true;
        result.scanPaperSource_ = value;
        return this;
      }
      public Builder ClearScanPaperSource() {
        PrepareBuilder();
        result.hasScanPaperSource = false;
        result.scanPaperSource_ = global::Elravo.Common.Descriptor.Element.ScanPaperSource.PAPERSOURCE_AUTO;
        return this;
      }

      public bool HasScanImageQualityOption {
        get { return result.hasScanImageQualityOption; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanImageQualityOption ScanImageQualityOption {
        get { return result.ScanImageQualityOption; }
        set { SetScanImageQualityOption(value); }
      }
      /// <summary>
      /// Null is refused; the reference replaces any previous quality option.
      /// </summary>
      public Builder SetScanImageQualityOption(global::Elravo.Common.Descriptor.Element.ScanImageQualityOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanImageQualityOption = true;
        result.scanImageQualityOption_ = value;
        return this;
      }
      public Builder SetScanImageQualityOption(global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanImageQualityOption = true;
        result.scanImageQualityOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges over a non-default current value, otherwise stores value itself.
      /// </summary>
      public Builder MergeScanImageQualityOption(global::Elravo.Common.Descriptor.Element.ScanImageQualityOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanImageQualityOption &&
            result.scanImageQualityOption_ != global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.DefaultInstance) {
            result.scanImageQualityOption_ = global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.CreateBuilder(result.scanImageQualityOption_).MergeFrom(value).BuildPartial();
        } else {
          result.scanImageQualityOption_ = value;
        }
        result.hasScanImageQualityOption = true;
        return this;
      }
      public Builder ClearScanImageQualityOption() {
        PrepareBuilder();
        result.hasScanImageQualityOption = false;
        result.scanImageQualityOption_ = null;
        return this;
      }

      public bool HasScanAdvancedSettings {
        get { return result.hasScanAdvancedSettings; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanAdvancedOption ScanAdvancedSettings {
        get { return result.ScanAdvancedSettings; }
        set { SetScanAdvancedSettings(value); }
      }
      /// <summary>
      /// Stores the advanced settings reference as given, with no merge.
      /// </summary>
      public Builder SetScanAdvancedSettings(global::Elravo.Common.Descriptor.Element.ScanAdvancedOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanAdvancedSettings = true;
        result.scanAdvancedSettings_ = value;
        return this;
      }
      public Builder SetScanAdvancedSettings(global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanAdvancedSettings = true;
        result.scanAdvancedSettings_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a non-default current value; otherwise value becomes the field.
      /// </summary>
      public Builder MergeScanAdvancedSettings(global::Elravo.Common.Descriptor.Element.ScanAdvancedOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanAdvancedSettings &&
            result.scanAdvancedSettings_ != global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.DefaultInstance) {
            result.scanAdvancedSettings_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.CreateBuilder(result.scanAdvancedSettings_).MergeFrom(value).BuildPartial();
        } else {
          result.scanAdvancedSettings_ = value;
        }
        result.hasScanAdvancedSettings = true;
        return this;
      }
      public Builder ClearScanAdvancedSettings() {
        PrepareBuilder();
        result.hasScanAdvancedSettings = false;
        result.scanAdvancedSettings_ = null;
        return this;
      }

      public bool HasTimeOut {
        get { return result.hasTimeOut; }
      }
      public long TimeOut {
        get { return result.TimeOut; }
        set { SetTimeOut(value); }
      }
      /// <summary>
      /// Any long is stored, with no range check; ClearTimeOut puts back 60000.
      /// </summary>
      public Builder SetTimeOut(long value) {
        PrepareBuilder();
        result.hasTimeOut = true;
        result.timeOut_ = value;
        return this;
      }
      public Builder ClearTimeOut() {
        PrepareBuilder();
        result.hasTimeOut = false;
        result.timeOut_ = 60000L;
        return this;
      }

      public bool HasIsPushScan {
        get { return result.hasIsPushScan; }
      }
      public bool IsPushScan {
        get { return result.IsPushScan; }
        set { SetIsPushScan(value); }
      }
      /// <summary>
      /// An explicit false still sets the flag, so it is serialised, unlike an unset value.
      /// </summary>
      public Builder SetIsPushScan(bool value) {
        PrepareBuilder();
        result.hasIsPushScan = true;
        result.isPushScan_ = value;
        return this;
      }
      public Builder ClearIsPushScan() {
        PrepareBuilder();
        result.hasIsPushScan = false;
        result.isPushScan_ = false;
        return this;
      }

    }
    /// <summary>
    /// Reading the holder class's Descriptor property makes that class finish its static
    /// initialisation before any ScanParam member is used. The comparison result itself is
    /// discarded.
    /// </summary>
    static ScanParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
