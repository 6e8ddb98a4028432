/*
 * Holds a fixed set of conversion options as an immutable Protocol Buffers message with a mutable
 * nested Builder, and reads and writes them in the binary wire format or by field name. Scalar
 * fields each pair a value with a has-flag, so writing, sizing and merging skip any field that was
 * not set, while the repeated language list is written only when it holds entries. Reading goes
 * through Builder.MergeFrom, which turns each tag into a field or keeps it as an unknown field,
 * and BuildParsed then freezes the result. The Builder shares a read-only message until its first
 * change, copies it then, and freezes it again on build, so a message already handed out is not
 * changed by later edits on that builder.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.Converter {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CSDKParam : pb::GeneratedMessage<CSDKParam, CSDKParam.Builder> {
    /// <summary>
    /// The shared empty message. MakeReadOnly freezes its language list so the one instance can
    /// serve as the default for every reader and as the starting state of each new Builder.
    /// </summary>
    private static readonly CSDKParam defaultInstance = new CSDKParam().MakeReadOnly();
    /// <summary>
    /// Wire names in ordinal (case-sensitive, uppercase first) order, which MergeFrom relies on for
    /// Array.BinarySearch. WriteTo picks names by index into this order, not by field number, so
    /// inserting a name shifts the indexes used there.
    /// </summary>
    private static readonly string[] _cSDKParamFieldNames = new string[] { "IsHTML40", "OCR_languages", "PDF_author", "PDF_creator", "PDF_keywords", "PDF_producer", "PDF_subject", "PDF_title", "auto_deskew", "auto_rotate", "enable_mrc", "is_searchable", "pdf_compatibility", "rtf_compatibility", "txt_encode" };
    /// <summary>
    /// Tags parallel to the names above, each being the field number times eight plus the wire
    /// type. IsHTML40 is field 12 as a varint, 12*8+0 = 96, and OCR_languages is field 3
    /// length-delimited, 3*8+2 = 26. Both arrays must stay in the same order.
    /// </summary>
    private static readonly uint[] _cSDKParamFieldTags = new uint[] { 96, 26, 42, 50, 58, 66, 82, 74, 120, 112, 16, 8, 32, 104, 88 };
    public const int IsSearchableFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether its field was set or read. The getter still returns the
    /// default while the flag is false, and only flagged fields are written, sized or merged.
    /// </summary>
    private bool hasIsSearchable;
    private bool isSearchable_;
    public const int EnableMrcFieldNumber = 2;
    private bool hasEnableMrc;
    private bool enableMrc_;
    public const int OCRLanguagesFieldNumber = 3;
    /// <summary>
    /// Repeated field with no has-flag; its presence is its count. MakeReadOnly freezes this list
    /// once the message is built.
    /// </summary>
    private pbc::PopsicleList<string> oCRLanguages_ = new pbc::PopsicleList<string>();
    public const int PdfCompatibilityFieldNumber = 4;
    private bool hasPdfCompatibility;
    /// <summary>
    /// Returned while hasPdfCompatibility is false; ClearPdfCompatibility restores this same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PDFCompatibility pdfCompatibility_ = global::Elravo.Common.Descriptor.Element.PDFCompatibility.PDF15;
    public const int PDFAuthorFieldNumber = 5;
    private bool hasPDFAuthor;
    private string pDFAuthor_ = "";
    public const int PDFCreatorFieldNumber = 6;
    private bool hasPDFCreator;
    private string pDFCreator_ = "";
    public const int PDFKeywordsFieldNumber = 7;
    private bool hasPDFKeywords;
    private string pDFKeywords_ = "";
    public const int PDFProducerFieldNumber = 8;
    private bool hasPDFProducer;
    private string pDFProducer_ = "";
    public const int PDFTitleFieldNumber = 9;
    private bool hasPDFTitle;
    private string pDFTitle_ = "";
    public const int PDFSubjectFieldNumber = 10;
    private bool hasPDFSubject;
    private string pDFSubject_ = "";
    public const int TxtEncodeFieldNumber = 11;
    private bool hasTxtEncode;
    /// <summary>
    /// Returned while hasTxtEncode is false; ClearTxtEncode restores it.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.TXTEncode txtEncode_ = global::Elravo.Common.Descriptor.Element.TXTEncode.CP_UTF8;
    public const int IsHTML40FieldNumber = 12;
    private bool hasIsHTML40;
    /// <summary>
    /// Unlike the other bool fields this one starts as true, here and in ClearIsHTML40, so IsHTML40
    /// reads true on an empty message.
    /// </summary>
    private bool isHTML40_ = true;
    public const int RtfCompatibilityFieldNumber = 13;
    private bool hasRtfCompatibility;
    /// <summary>
    /// Returned while hasRtfCompatibility is false; ClearRtfCompatibility restores it.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.RTFCompatibility rtfCompatibility_ = global::Elravo.Common.Descriptor.Element.RTFCompatibility.RTF2000;
    public const int AutoRotateFieldNumber = 14;
    private bool hasAutoRotate;
    private bool autoRotate_;
    public const int AutoDeskewFieldNumber = 15;
    private bool hasAutoDeskew;
    private bool autoDeskew_;
    /// <summary>
    /// Cached byte size of the encoded message, with -1 meaning not yet computed. Caching is sound
    /// because a frozen message no longer changes.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Private, so instances come only from DefaultInstance, the Builder or the parse methods.
    /// </summary>
    private CSDKParam() { }

    public static CSDKParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override CSDKParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CSDKParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in the Proto.CSDKParam holder class; the static constructor at the end
    /// of this class reads it so that holder is set up first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__Descriptor; }
    }
    
    /// <summary>
    /// Access to fields by descriptor goes through this table, owned by the same holder class.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CSDKParam, CSDKParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__FieldAccessorTable; }
    }
    
    public bool HasIsSearchable {
      get { return hasIsSearchable; }
    }
    public bool IsSearchable {
      get { return isSearchable_; }
    }
    
    public bool HasEnableMrc {
      get { return hasEnableMrc; }
    }
    public bool EnableMrc {
      get { return enableMrc_; }
    }
    
    public scg::IList<string> OCRLanguagesList {
      // A read-only wrapper, so callers cannot change the message's list; edits go through
      // Builder.OCRLanguagesList or the Add methods.
      get { return pbc::Lists.AsReadOnly(oCRLanguages_); }
    }
    public int OCRLanguagesCount {
      get { return oCRLanguages_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an index outside 0..OCRLanguagesCount-1 throws from the list.
    /// </summary>
    public string GetOCRLanguages(int index) {
      return oCRLanguages_[index];
    }
    
    public bool HasPdfCompatibility {
      get { return hasPdfCompatibility; }
    }
    public global::Elravo.Common.Descriptor.Element.PDFCompatibility PdfCompatibility {
      get { return pdfCompatibility_; }
    }
    
    public bool HasPDFAuthor {
      get { return hasPDFAuthor; }
    }
    public string PDFAuthor {
      get { return pDFAuthor_; }
    }

    public bool HasPDFCreator {
      get { return hasPDFCreator; }
    }
    public string PDFCreator {
      get { return pDFCreator_; }
    }

    public bool HasPDFKeywords {
      get { return hasPDFKeywords; }
    }
    public string PDFKeywords {
      get { return pDFKeywords_; }
    }

    public bool HasPDFProducer {
      get { return hasPDFProducer; }
    }
    public string PDFProducer {
      get { return pDFProducer_; }
    }

    public bool HasPDFTitle {
      get { return hasPDFTitle; }
    }
    public string PDFTitle {
      get { return pDFTitle_; }
    }

    public bool HasPDFSubject {
      get { return hasPDFSubject; }
    }
    public string PDFSubject {
      get { return pDFSubject_; }
    }

    public bool HasTxtEncode {
      get { return hasTxtEncode; }
    }
    public global::Elravo.Common.Descriptor.Element.TXTEncode TxtEncode {
      get { return txtEncode_; }
    }
    
    public bool HasIsHTML40 {
      get { return hasIsHTML40; }
    }
    public bool IsHTML40 {
      get { return isHTML40_; }
    }

    public bool HasRtfCompatibility {
      get { return hasRtfCompatibility; }
    }
    public global::Elravo.Common.Descriptor.Element.RTFCompatibility RtfCompatibility {
      get { return rtfCompatibility_; }
    }
    
    public bool HasAutoRotate {
      get { return hasAutoRotate; }
    }
    public bool AutoRotate {
      get { return autoRotate_; }
    }
    
    public bool HasAutoDeskew {
      get { return hasAutoDeskew; }
    }
    public bool AutoDeskew {
      get { return autoDeskew_; }
    }
    
    /// <summary>
    /// Only IsSearchable is required: a message lacking it reports false here, and the Builder's
    /// IsInitialized mirrors this value.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIsSearchable) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes set fields in ascending field-number order, then any unknown fields kept from
    /// parsing. CalcSerializedSize runs first to fill the size cache. The second argument of each
    /// Write call is the field's name, taken by index from the sorted name table, for outputs that
    /// identify fields by name.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _cSDKParamFieldNames;
      if (hasIsSearchable) {
        // Index 11 is "is_searchable" in the sorted table.
        output.WriteBool(1, field_names[11], IsSearchable);
      }
      if (hasEnableMrc) {
        output.WriteBool(2, field_names[10], EnableMrc);
      }
      if (oCRLanguages_.Count > 0) {
        // The whole list goes out under field 3 with one tagged entry per string, which is what
        // CalcSerializedSize counts.
        output.WriteStringArray(3, field_names[1], oCRLanguages_);
      }
      if (hasPdfCompatibility) {
        // The enum is passed both as the int the wire format encodes and as the enum value.
        output.WriteEnum(4, field_names[12], (int) PdfCompatibility, PdfCompatibility);
      }
      if (hasPDFAuthor) {
        output.WriteString(5, field_names[2], PDFAuthor);
      }
      if (hasPDFCreator) {
        output.WriteString(6, field_names[3], PDFCreator);
      }
      if (hasPDFKeywords) {
        output.WriteString(7, field_names[4], PDFKeywords);
      }
      if (hasPDFProducer) {
        output.WriteString(8, field_names[5], PDFProducer);
      }
      if (hasPDFTitle) {
        // Title is field 9 but sits at index 7, after subject, because "PDF_subject" sorts before
        // "PDF_title"; the tag table shows the same swap, 82 before 74.
        output.WriteString(9, field_names[7], PDFTitle);
      }
      if (hasPDFSubject) {
        output.WriteString(10, field_names[6], PDFSubject);
      }
      if (hasTxtEncode) {
        output.WriteEnum(11, field_names[14], (int) TxtEncode, TxtEncode);
      }
      if (hasIsHTML40) {
        output.WriteBool(12, field_names[0], IsHTML40);
      }
      if (hasRtfCompatibility) {
        output.WriteEnum(13, field_names[13], (int) RtfCompatibility, RtfCompatibility);
      }
      if (hasAutoRotate) {
        output.WriteBool(14, field_names[9], AutoRotate);
      }
      if (hasAutoDeskew) {
        output.WriteBool(15, field_names[8], AutoDeskew);
      }
      // Unknown fields collected by MergeFrom are written back, so data from unrecognised tags
      // survives a parse and rewrite.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached size when present, otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the encoded size of every set field plus the unknown fields and stores the total in
    /// memoizedSerializedSize. A set bool field numbered 1 to 15 costs 2 bytes: one tag byte and
    /// one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIsSearchable) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsSearchable);
      }
      if (hasEnableMrc) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, EnableMrc);
      }
      {
        // Each string costs its length prefix plus its bytes, and each element adds one tag byte
        // because tag 26 fits in a single varint byte. Example: ["eng","deu"] gives 4+4 = 8 data
        // bytes plus 2 tag bytes, 10 in all.
        int dataSize = 0;
      foreach (string element in OCRLanguagesList) {
        dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
      }
      size += dataSize;
      size += 1 * oCRLanguages_.Count;
      }
      if (hasPdfCompatibility) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) PdfCompatibility);
      }
      if (hasPDFAuthor) {
        size += pb::CodedOutputStream.ComputeStringSize(5, PDFAuthor);
      }
      if (hasPDFCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(6, PDFCreator);
      }
      if (hasPDFKeywords) {
        size += pb::CodedOutputStream.ComputeStringSize(7, PDFKeywords);
      }
      if (hasPDFProducer) {
        size += pb::CodedOutputStream.ComputeStringSize(8, PDFProducer);
      }
      if (hasPDFTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(9, PDFTitle);
      }
      if (hasPDFSubject) {
        size += pb::CodedOutputStream.ComputeStringSize(10, PDFSubject);
      }
      if (hasTxtEncode) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) TxtEncode);
      }
      if (hasIsHTML40) {
        size += pb::CodedOutputStream.ComputeBoolSize(12, IsHTML40);
      }
      if (hasRtfCompatibility) {
        size += pb::CodedOutputStream.ComputeEnumSize(13, (int) RtfCompatibility);
      }
      if (hasAutoRotate) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, AutoRotate);
      }
      if (hasAutoDeskew) {
        size += pb::CodedOutputStream.ComputeBoolSize(15, AutoDeskew);
      }
      // Unknown fields count too, since WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each ParseFrom overload follows the same path: a fresh Builder merges the input and
    /// BuildParsed freezes the result. Overloads taking an ExtensionRegistry pass it through to
    /// unknown-field parsing.
    /// </summary>
    public static CSDKParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CSDKParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CSDKParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CSDKParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CSDKParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CSDKParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static CSDKParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CSDKParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CSDKParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CSDKParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the language list and returns the same instance. The message has no setters of its
    /// own, so only the Builder that still owns the instance changes its scalar fields.
    /// </summary>
    private CSDKParam MakeReadOnly() {
      oCRLanguages_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder starts a builder that shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CSDKParam prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write editor. result is either a shared read-only message (resultIsReadOnly true) or
    /// a private instance this builder may change, and each mutator calls PrepareBuilder first to
    /// move to the second state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CSDKParam, Builder> {
      private bool resultIsReadOnly;
      private CSDKParam result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts from the shared default without copying; the copy is made on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares cloneFrom read-only, so ToBuilder costs nothing until a field is set.
      /// </summary>
      internal Builder(CSDKParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy on first write: creates a blank message and merges the shared one into it.
      /// resultIsReadOnly must be cleared before MergeFrom, which calls PrepareBuilder again and
      /// would otherwise recurse without end. Starting from the default, MergeFrom returns at once
      /// and the blank instance is used as is.
      /// </summary>
      private CSDKParam PrepareBuilder() {
        if (resultIsReadOnly) {
          CSDKParam original = result;
          result = new CSDKParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Base-class operations that need the message get a writable copy through PrepareBuilder.
      /// </summary>
      protected override CSDKParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all edits by pointing back at the shared default; the previous private instance is
      /// just released.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone. A private one is copied through MergeFrom,
      /// so the two builders do not edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Converter.CSDKParam.Descriptor; }
      }
      
      public override CSDKParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the current result without checking IsInitialized. A later edit on
      /// this builder copies first, so the returned message is unaffected. If nothing was changed,
      /// the shared prototype is returned as is.
      /// </summary>
      public override CSDKParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CSDKParam) {
          return MergeFrom((CSDKParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields set in other overwrite this builder's values and unset ones are left alone,
      /// while the language list is appended rather than replaced. Example: this holds ["eng"] with
      /// PDFTitle "A", other holds ["fra"] and no title, and the result holds ["eng","fra"] and
      /// keeps "A". Merging the shared default returns early without making a copy.
      /// </summary>
      public override Builder MergeFrom(CSDKParam other) {
        if (other == global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsSearchable) {
          IsSearchable = other.IsSearchable;
        }
        if (other.HasEnableMrc) {
          EnableMrc = other.EnableMrc;
        }
        // Writes straight into result's list, which PrepareBuilder above has already made private.
        if (other.oCRLanguages_.Count != 0) {
          result.oCRLanguages_.Add(other.oCRLanguages_);
        }
        if (other.HasPdfCompatibility) {
          PdfCompatibility = other.PdfCompatibility;
        }
        if (other.HasPDFAuthor) {
          PDFAuthor = other.PDFAuthor;
        }
        if (other.HasPDFCreator) {
          PDFCreator = other.PDFCreator;
        }
        if (other.HasPDFKeywords) {
          PDFKeywords = other.PDFKeywords;
        }
        if (other.HasPDFProducer) {
          PDFProducer = other.PDFProducer;
        }
        if (other.HasPDFTitle) {
          PDFTitle = other.PDFTitle;
        }
        if (other.HasPDFSubject) {
          PDFSubject = other.PDFSubject;
        }
        if (other.HasTxtEncode) {
          TxtEncode = other.TxtEncode;
        }
        if (other.HasIsHTML40) {
          IsHTML40 = other.IsHTML40;
        }
        if (other.HasRtfCompatibility) {
          RtfCompatibility = other.RtfCompatibility;
        }
        if (other.HasAutoRotate) {
          AutoRotate = other.AutoRotate;
        }
        if (other.HasAutoDeskew) {
          AutoDeskew = other.AutoDeskew;
        }
        // Unknown fields of other are merged into this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {	
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream or an enclosing group ends. Each known tag fills its field and
      /// has-flag directly on result, made private by PrepareBuilder at the start. Unrecognised
      /// tags and enum numbers with no member go into an unknown-field builder, created lazily from
      /// the existing set and stored back only at exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // looked up in the sorted table to recover the binary tag, e.g. "auto_rotate" → 112, so
          // the switch below handles both kinds of input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cSDKParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cSDKParamFieldTags[field_ordinal];
            else {
              // Names not in the table are kept as unknown fields, and the loop moves to the next
              // tag.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that reaches here has no name, so the input is malformed and parsing
            // stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another; it returns
              // at once, storing any unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number sent with an unexpected wire type,
              // is kept as an unknown field and written back by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadBool stores the value through ref, and its return value becomes the has-flag.
              result.hasIsSearchable = input.ReadBool(ref result.isSearchable_);
              break;
            }
            case 16: {
              result.hasEnableMrc = input.ReadBool(ref result.enableMrc_);
              break;
            }
            case 26: {
              // Appends to the existing list, so repeated occurrences of field 3 add entries
              // rather than replace them.
              input.ReadStringArray(tag, field_name, result.oCRLanguages_);
              break;
            }
            case 32: {
              object unknown;
              // ReadEnum returns false for a number with no matching member. That number is then
              // kept as an unknown varint under field 4, so it is not lost when the message is
              // written again, and hasPdfCompatibility is not set.
              if(input.ReadEnum(ref result.pdfCompatibility_, out unknown)) {
                result.hasPdfCompatibility = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 42: {
              result.hasPDFAuthor = input.ReadString(ref result.pDFAuthor_);
              break;
            }
            case 50: {
              result.hasPDFCreator = input.ReadString(ref result.pDFCreator_);
              break;
            }
            case 58: {
              result.hasPDFKeywords = input.ReadString(ref result.pDFKeywords_);
              break;
            }
            case 66: {
              result.hasPDFProducer = input.ReadString(ref result.pDFProducer_);
              break;
            }
            case 74: {
              result.hasPDFTitle = input.ReadString(ref result.pDFTitle_);
              break;
            }
            case 82: {
              result.hasPDFSubject = input.ReadString(ref result.pDFSubject_);
              break;
            }
            case 88: {
              object unknown;
              // Same handling as field 4, with unmatched numbers stored under field 11.
              if(input.ReadEnum(ref result.txtEncode_, out unknown)) {
                result.hasTxtEncode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(11, (ulong)(int)unknown);
              }
              break;
            }
            case 96: {
              result.hasIsHTML40 = input.ReadBool(ref result.isHTML40_);
              break;
            }
            case 104: {
              object unknown;
              // Same handling as field 4, with unmatched numbers stored under field 13.
              if(input.ReadEnum(ref result.rtfCompatibility_, out unknown)) {
                result.hasRtfCompatibility = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(13, (ulong)(int)unknown);
              }
              break;
            }
            case 112: {
              result.hasAutoRotate = input.ReadBool(ref result.autoRotate_);
              break;
            }
            case 120: {
              result.hasAutoDeskew = input.ReadBool(ref result.autoDeskew_);
              break;
            }
          }
        }
        
        // Replaces UnknownFields only if something was collected, leaving the existing set
        // untouched otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasIsSearchable {
        get { return result.hasIsSearchable; }
      }
      public bool IsSearchable {
        get { return result.IsSearchable; }
        set { SetIsSearchable(value); }
      }
      public Builder SetIsSearchable(bool value) {
        PrepareBuilder();
        result.hasIsSearchable = true;
        result.isSearchable_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to the field's default, so the field is
      /// skipped on write and reads as false.
      /// </summary>
      public Builder ClearIsSearchable() {
        PrepareBuilder();
        result.hasIsSearchable = false;
        result.isSearchable_ = false;
        return this;
      }
      
      public bool HasEnableMrc {
        get { return result.hasEnableMrc; }
      }
      public bool EnableMrc {
        get { return result.EnableMrc; }
        set { SetEnableMrc(value); }
      }
      public Builder SetEnableMrc(bool value) {
        PrepareBuilder();
        result.hasEnableMrc = true;
        result.enableMrc_ = value;
        return this;
      }
      public Builder ClearEnableMrc() {
        PrepareBuilder();
        result.hasEnableMrc = false;
        result.enableMrc_ = false;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's own list after making it private, so edits through it land in the
      /// message being built.
      /// </summary>
      public pbc::IPopsicleList<string> OCRLanguagesList {
        get { return PrepareBuilder().oCRLanguages_; }
      }
      public int OCRLanguagesCount {
        get { return result.OCRLanguagesCount; }
      }
      public string GetOCRLanguages(int index) {
        return result.GetOCRLanguages(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call makes no copy; an index outside
      /// the list throws from the list.
      /// </summary>
      public Builder SetOCRLanguages(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.oCRLanguages_[index] = value;
        return this;
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected value leaves the builder
      /// untouched.
      /// </summary>
      public Builder AddOCRLanguages(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.oCRLanguages_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends each item of values, in order, to the end of the list.
      /// </summary>
      public Builder AddRangeOCRLanguages(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.oCRLanguages_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list; with no entries, WriteTo skips field 3 entirely.
      /// </summary>
      public Builder ClearOCRLanguages() {
        PrepareBuilder();
        result.oCRLanguages_.Clear();
        return this;
      }
      
      public bool HasPdfCompatibility {
        get { return result.hasPdfCompatibility; }
      }
      public global::Elravo.Common.Descriptor.Element.PDFCompatibility PdfCompatibility {
        get { return result.PdfCompatibility; }
        set { SetPdfCompatibility(value); }
      }
      /// <summary>
      /// Stores the value as given; no range check is made here.
      /// </summary>
      public Builder SetPdfCompatibility(global::Elravo.Common.Descriptor.Element.PDFCompatibility value) {
        PrepareBuilder();
        result.hasPdfCompatibility = true;
        result.pdfCompatibility_ = value;
        return this;
      }
      /// <summary>
      /// Resets to PDF15, the field's initial default, so HasPdfCompatibility is false and the
      /// getter returns PDF15.
      /// </summary>
      public Builder ClearPdfCompatibility() {
        PrepareBuilder();
        result.hasPdfCompatibility = false;
        result.pdfCompatibility_ = global::Elravo.Common.Descriptor.Element.PDFCompatibility.PDF15;
        return this;
      }
      
      public bool HasPDFAuthor {
        get { return result.hasPDFAuthor; }
      }
      public string PDFAuthor {
        get { return result.PDFAuthor; }
        set { SetPDFAuthor(value); }
      }
      /// <summary>
      /// Null is rejected before the copy; ClearPDFAuthor is the way to unset the field, resetting
      /// it to the empty string.
      /// </summary>
      public Builder SetPDFAuthor(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFAuthor = true;
        result.pDFAuthor_ = value;
        return this;
      }
      public Builder ClearPDFAuthor() {
        PrepareBuilder();
        result.hasPDFAuthor = false;
        result.pDFAuthor_ = "";
        return this;
      }
      
      public bool HasPDFCreator {
        get { return result.hasPDFCreator; }
      }
      public string PDFCreator {
        get { return result.PDFCreator; }
        set { SetPDFCreator(value); }
      }
      public Builder SetPDFCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFCreator = true;
        result.pDFCreator_ = value;
        return this;
      }
      public Builder ClearPDFCreator() {
        PrepareBuilder();
        result.hasPDFCreator = false;
        result.pDFCreator_ = "";
        return this;
      }
      
      public bool HasPDFKeywords {
        get { return result.hasPDFKeywords; }
      }
      public string PDFKeywords {
        get { return result.PDFKeywords; }
        set { SetPDFKeywords(value); }
      }
      public Builder SetPDFKeywords(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFKeywords = true;
        result.pDFKeywords_ = value;
        return this;
      }
      public Builder ClearPDFKeywords() {
        PrepareBuilder();
        result.hasPDFKeywords = false;
        result.pDFKeywords_ = "";
        return this;
      }
      
      public bool HasPDFProducer {
        get { return result.hasPDFProducer; }
      }
      public string PDFProducer {
        get { return result.PDFProducer; }
        set { SetPDFProducer(value); }
      }
      public Builder SetPDFProducer(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFProducer = true;
        result.pDFProducer_ = value;
        return this;
      }
      public Builder ClearPDFProducer() {
        PrepareBuilder();
        result.hasPDFProducer = false;
        result.pDFProducer_ = "";
        return this;
      }
      
      public bool HasPDFTitle {
        get { return result.hasPDFTitle; }
      }
      public string PDFTitle {
        get { return result.PDFTitle; }
        set { SetPDFTitle(value); }
      }
      public Builder SetPDFTitle(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFTitle = true;
        result.pDFTitle_ = value;
        return this;
      }
      public Builder ClearPDFTitle() {
        PrepareBuilder();
        result.hasPDFTitle = false;
        result.pDFTitle_ = "";
        return this;
      }
      
      public bool HasPDFSubject {
        get { return result.hasPDFSubject; }
      }
      public string PDFSubject {
        get { return result.PDFSubject; }
        set { SetPDFSubject(value); }
      }
      public Builder SetPDFSubject(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPDFSubject = true;
        result.pDFSubject_ = value;
        return this;
      }
      public Builder ClearPDFSubject() {
        PrepareBuilder();
        result.hasPDFSubject = false;
        result.pDFSubject_ = "";
        return this;
      }
      
      public bool HasTxtEncode {
        get { return result.hasTxtEncode; }
      }
      public global::Elravo.Common.Descriptor.Element.TXTEncode TxtEncode {
        get { return result.TxtEncode; }
        set { SetTxtEncode(value); }
      }
      public Builder SetTxtEncode(global::Elravo.Common.Descriptor.Element.TXTEncode value) {
        PrepareBuilder();
        result.hasTxtEncode = true;
        result.txtEncode_ = value;
        return this;
      }
      /// <summary>
      /// Restores CP_UTF8, the field's initial default.
      /// </summary>
      public Builder ClearTxtEncode() {
        PrepareBuilder();
        result.hasTxtEncode = false;
        result.txtEncode_ = global::Elravo.Common.Descriptor.Element.TXTEncode.CP_UTF8;
        return this;
      }
      
      public bool HasIsHTML40 {
        get { return result.hasIsHTML40; }
      }
      public bool IsHTML40 {
        get { return result.IsHTML40; }
        set { SetIsHTML40(value); }
      }
      public Builder SetIsHTML40(bool value) {
        PrepareBuilder();
        result.hasIsHTML40 = true;
        result.isHTML40_ = value;
        return this;
      }
      /// <summary>
      /// Resets to true, matching the field's initial default rather than false.
      /// </summary>
      public Builder ClearIsHTML40() {
        PrepareBuilder();
        result.hasIsHTML40 = false;
        result.isHTML40_ = true;
        return this;
      }
      
      public bool HasRtfCompatibility {
        get { return result.hasRtfCompatibility; }
      }
      public global::Elravo.Common.Descriptor.Element.RTFCompatibility RtfCompatibility {
        get { return result.RtfCompatibility; }
        set { SetRtfCompatibility(value); }
      }
      public Builder SetRtfCompatibility(global::Elravo.Common.Descriptor.Element.RTFCompatibility value) {
        PrepareBuilder();
        result.hasRtfCompatibility = true;
        result.rtfCompatibility_ = value;
        return this;
      }
      /// <summary>
      /// Restores RTF2000, the field's initial default.
      /// </summary>
      public Builder ClearRtfCompatibility() {
        PrepareBuilder();
        result.hasRtfCompatibility = false;
        result.rtfCompatibility_ = global::Elravo.Common.Descriptor.Element.RTFCompatibility.RTF2000;
        return this;
      }
      
      public bool HasAutoRotate {
        get { return result.hasAutoRotate; }
      }
      public bool AutoRotate {
        get { return result.AutoRotate; }
        set { SetAutoRotate(value); }
      }
      public Builder SetAutoRotate(bool value) {
        PrepareBuilder();
        result.hasAutoRotate = true;
        result.autoRotate_ = value;
        return this;
      }
      public Builder ClearAutoRotate() {
        PrepareBuilder();
        result.hasAutoRotate = false;
        result.autoRotate_ = false;
        return this;
      }
      
      public bool HasAutoDeskew {
        get { return result.hasAutoDeskew; }
      }
      public bool AutoDeskew {
        get { return result.AutoDeskew; }
        set { SetAutoDeskew(value); }
      }
      public Builder SetAutoDeskew(bool value) {
        PrepareBuilder();
        result.hasAutoDeskew = true;
        result.autoDeskew_ = value;
        return this;
      }
      public Builder ClearAutoDeskew() {
        PrepareBuilder();
        result.hasAutoDeskew = false;
        result.autoDeskew_ = false;
        return this;
      }
    }
    /// <summary>
    /// Reading the descriptor from Proto.CSDKParam makes that class run its static setup before
    /// this class is used; the comparison result is discarded.
    /// </summary>
    static CSDKParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.Descriptor, null);
    }
  }
  
}
