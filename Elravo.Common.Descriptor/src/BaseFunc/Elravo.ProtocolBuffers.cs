/*
 * Holds one print job's settings as an immutable protocol buffer message: cache directory, default
 * ticket, user and job names, a list of documents, duplex, output bin, copy count, collate, eco
 * print, a secure string, encoding, and a fallback-bin flag. Instances are never filled directly.
 * The nested Builder copies a frozen message on first change, edits its private copy, and freezes
 * it again in BuildPartial. Parsing always runs through Builder.MergeFrom(ICodedInputStream), and
 * writing runs through WriteTo with a memoized size. The descriptor and accessor table come from
 * the Proto.PrintParam holder, whose static setup is triggered by this type's static constructor.
 */
using Google.ProtocolBuffers;
using System.Collections.Generic;
using System;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  /// <summary>
  /// Immutable once frozen: every field has a private value plus a has-flag, and only the nested
  /// Builder writes them. The attribute makes debuggers step over this type's code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PrintParam : GeneratedMessage<PrintParam, PrintParam.Builder> {
    /// <summary>
    /// Private so that new instances come only from defaultInstance and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private PrintParam() { }
    /// <summary>
    /// Shared empty, frozen instance. It is the starting point of every new Builder, the value
    /// reset to by Clear, and the reference that MergeFrom(PrintParam) compares against to skip
    /// work.
    /// </summary>
    private static readonly PrintParam defaultInstance = new PrintParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order, not field-number order, because parsing finds a name
    /// with Array.BinarySearch. WriteTo picks names by position in this order, so inserting a name
    /// shifts those indexes.
    /// </summary>
    private static readonly string[] _printParamFieldNames = new string[] { "cache_dir", "collate", "copy_count", "default_ticket", "duplex", "eco_print", "job_name", "output_bin", "print_documents", "print_encode", "secure", "use_standard_output_bin_when_full", "user_name" };
    /// <summary>
    /// Parallel to the names array: each entry is the wire tag (field number &lt;&lt; 3 | wire
    /// type) of the name at the same index. For example, cache_dir is field 1 with length-delimited
    /// type 2, giving 1&lt;&lt;3|2 = 10, and collate is field 9 with varint type 0, giving 72.
    /// </summary>
    private static readonly uint[] _printParamFieldTags = new uint[] { 10, 72, 64, 18, 48, 80, 34, 56, 42, 96, 90, 104, 26 };
    
    public static PrintParam DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PrintParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PrintParam ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Schema descriptor for this message, read from the holder class rather than built here.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PrintParam, PrintParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__FieldAccessorTable; }
    }
    
    /// <summary>
    /// The has-flag is separate from the value, so an explicitly set "" can be told apart from an
    /// unset field. Both cases read back as "".
    /// </summary>
    public const int CacheDirFieldNumber = 1;
    private bool hasCacheDir;
    private string cacheDir_ = "";
    public bool HasCacheDir {
      get { return hasCacheDir; }
    }
    public string CacheDir {
      get { return cacheDir_; }
    }
    
    public const int DefaultTicketFieldNumber = 2;
    /// <summary>
    /// Must be true for IsInitialized to succeed; the same holds for hasCacheDir.
    /// </summary>
    private bool hasDefaultTicket;
    /// <summary>
    /// Null while unset or after ClearDefaultTicket. The DefaultTicket getter hides this from
    /// readers.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintTicket defaultTicket_;
    public bool HasDefaultTicket {
      get { return hasDefaultTicket; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintTicket DefaultTicket {
      // Never returns null: an unset ticket reads as the shared empty PrintTicket, so callers must
      // use HasDefaultTicket to detect absence.
      get { return defaultTicket_ ?? global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance; }
    }
    
    public const int UserNameFieldNumber = 3;
    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }
    
    public const int JobNameFieldNumber = 4;
    private bool hasJobName;
    private string jobName_ = "";
    public bool HasJobName {
      get { return hasJobName; }
    }
    public string JobName {
      get { return jobName_; }
    }
    
    public const int PrintDocumentsFieldNumber = 5;
    /// <summary>
    /// The only repeated field, so it has no has-flag: an empty list means absent. MakeReadOnly
    /// freezes this list when the message is frozen.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintDocument> printDocuments_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintDocument>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintDocument> PrintDocumentsList {
      get { return printDocuments_; }
    }
    public int PrintDocumentsCount {
      get { return printDocuments_.Count; }
    }
    /// <summary>
    /// Plain list indexing, so an index outside 0..PrintDocumentsCount-1 throws instead of
    /// returning a default.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.PrintDocument GetPrintDocuments(int index) {
      return printDocuments_[index];
    }
    
    public const int DuplexFieldNumber = 6;
    private bool hasDuplex;
    private global::Elravo.Common.Descriptor.Element.Duplex duplex_;
    public bool HasDuplex {
      get { return hasDuplex; }
    }
    public global::Elravo.Common.Descriptor.Element.Duplex Duplex {
      get { return duplex_; }
    }
    
    public const int OutputBinFieldNumber = 7;
    private bool hasOutputBin;
    /// <summary>
    /// Starts at AUTO_SELECT, so OutputBin reads AUTO_SELECT whenever HasOutputBin is false.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintOutputBin outputBin_ = global::Elravo.Common.Descriptor.Element.PrintOutputBin.AUTO_SELECT;
    public bool HasOutputBin {
      get { return hasOutputBin; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintOutputBin OutputBin {
      get { return outputBin_; }
    }
    
    public const int CopyCountFieldNumber = 8;
    private bool hasCopyCount;
    /// <summary>
    /// Reads 0 when unset. Only HasCopyCount shows whether 0 was actually sent.
    /// </summary>
    private int copyCount_;
    public bool HasCopyCount {
      get { return hasCopyCount; }
    }
    public int CopyCount {
      get { return copyCount_; }
    }
    
    public const int CollateFieldNumber = 9;
    private bool hasCollate;
    private bool collate_;
    public bool HasCollate {
      get { return hasCollate; }
    }
    public bool Collate {
      get { return collate_; }
    }
    
    public const int EcoPrintFieldNumber = 10;
    private bool hasEcoPrint;
    private bool ecoPrint_;
    public bool HasEcoPrint {
      get { return hasEcoPrint; }
    }
    public bool EcoPrint {
      get { return ecoPrint_; }
    }
    
    public const int SecureFieldNumber = 11;
    private bool hasSecure;
    private string secure_ = "";
    public bool HasSecure {
      get { return hasSecure; }
    }
    public string Secure {
      get { return secure_; }
    }
    
    public const int PrintEncodeFieldNumber = 12;
    private bool hasPrintEncode;
    /// <summary>
    /// Starts at AUTO, the value PrintEncode returns while unset.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintEncodingType printEncode_ = global::Elravo.Common.Descriptor.Element.PrintEncodingType.AUTO;
    public bool HasPrintEncode {
      get { return hasPrintEncode; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintEncodingType PrintEncode {
      get { return printEncode_; }
    }
    
    public const int UseStandardOutputBinWhenFullFieldNumber = 13;
    private bool hasUseStandardOutputBinWhenFull;
    private bool useStandardOutputBinWhenFull_;
    public bool HasUseStandardOutputBinWhenFull {
      get { return hasUseStandardOutputBinWhenFull; }
    }
    public bool UseStandardOutputBinWhenFull {
      get { return useStandardOutputBinWhenFull_; }
    }
    
    /// <summary>
    /// A message counts as complete only when cache_dir and default_ticket are both set and every
    /// nested message is complete too. An empty document list passes, but one incomplete document
    /// fails the whole check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCacheDir) return false;
        if (!hasDefaultTicket) return false;
        if (!DefaultTicket.IsInitialized) return false;
        foreach (global::Elravo.Common.Descriptor.Element.PrintDocument element in PrintDocumentsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes each set field in field-number order, then the repeated documents if any, then any
    /// unknown fields carried over from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out. The returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _printParamFieldNames;
      if (hasCacheDir) {
        output.WriteString(1, field_names[0], CacheDir);
      }
      if (hasDefaultTicket) {
        // Index 3, not 1, because the names array is alphabetical: default_ticket comes after
        // cache_dir, collate and copy_count.
        output.WriteMessage(2, field_names[3], DefaultTicket);
      }
      if (hasUserName) {
        output.WriteString(3, field_names[12], UserName);
      }
      if (hasJobName) {
        output.WriteString(4, field_names[6], JobName);
      }
      if (printDocuments_.Count > 0) {
        // Each document is written as its own length-delimited record with tag 5. Nothing is
        // written for an empty list.
        output.WriteMessageArray(5, field_names[8], printDocuments_);
      }
      if (hasDuplex) {
        // The enum is written by its numeric value; the enum object is passed as well.
        output.WriteEnum(6, field_names[4], (int) Duplex, Duplex);
      }
      if (hasOutputBin) {
        output.WriteEnum(7, field_names[7], (int) OutputBin, OutputBin);
      }
      if (hasCopyCount) {
        output.WriteInt32(8, field_names[2], CopyCount);
      }
      if (hasCollate) {
        output.WriteBool(9, field_names[1], Collate);
      }
      if (hasEcoPrint) {
        output.WriteBool(10, field_names[5], EcoPrint);
      }
      if (hasSecure) {
        output.WriteString(11, field_names[10], Secure);
      }
      if (hasPrintEncode) {
        output.WriteEnum(12, field_names[9], (int) PrintEncode, PrintEncode);
      }
      if (hasUseStandardOutputBinWhenFull) {
        output.WriteBool(13, field_names[11], UseStandardOutputBinWhenFull);
      }
      // Unknown fields go last, so data this type does not recognize survives a parse-and-write
      // round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Since a frozen message never changes, the first computed size
    /// stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present and otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) {
          return size;
        }
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the encoded size of each set field, tag bytes included. For example, cache_dir "abc"
    /// costs 1 tag byte + 1 length byte + 3 data bytes = 5. The repeated documents add one such
    /// term per element.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
        return size;
      }
      
      size = 0;
      if (hasCacheDir) {
        size += pb::CodedOutputStream.ComputeStringSize(1, CacheDir);
      }
      if (hasDefaultTicket) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, DefaultTicket);
      }
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, UserName);
      }
      if (hasJobName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, JobName);
      }
      foreach (global::Elravo.Common.Descriptor.Element.PrintDocument element in PrintDocumentsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (hasDuplex) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) Duplex);
      }
      if (hasOutputBin) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) OutputBin);
      }
      if (hasCopyCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, CopyCount);
      }
      if (hasCollate) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, Collate);
      }
      if (hasEcoPrint) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, EcoPrint);
      }
      if (hasSecure) {
        size += pb::CodedOutputStream.ComputeStringSize(11, Secure);
      }
      if (hasPrintEncode) {
        size += pb::CodedOutputStream.ComputeEnumSize(12, (int) PrintEncode);
      }
      if (hasUseStandardOutputBinWhenFull) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, UseStandardOutputBinWhenFull);
      }
      // Bytes kept from unknown fields count too, matching what WriteTo emits last.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh Builder, merges the input, and returns the
    /// frozen result. The overloads differ only in input type and whether an ExtensionRegistry is
    /// supplied.
    /// </summary>
    public static PrintParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix ahead of the message bytes, so several messages can be read one
    /// after another from the same stream.
    /// </summary>
    public static PrintParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PrintParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the document list and returns this same object, not a copy. Callers stop changing it
    /// afterward.
    /// </summary>
    private PrintParam MakeReadOnly() {
      printDocuments_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this instance until its first change, which then copies it
    /// through PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintParam prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder around a single PrintParam. Setters edit that object in place until
    /// BuildPartial hands it out and marks it read-only.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : GeneratedBuilder<PrintParam, Builder> {
      /// <summary>
      /// True while result may be shared, such as the default instance, a prototype, or a message
      /// already handed out. The next mutator must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private PrintParam result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts from the shared default, so no allocation happens until the first change.
      /// </summary>
      public Builder() {
        result = PrintParam.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Wraps an existing message without copying. The read-only flag makes the first change copy
      /// it.
      /// </summary>
      internal Builder(PrintParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Gives the builder its own writable message. If result is shared, a fresh PrintParam is
      /// created and the old values are merged into it. Every mutator calls this before touching
      /// result.
      /// </summary>
      private PrintParam PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintParam original = result;
          result = new PrintParam();
          resultIsReadOnly = false;
          // This does not recurse: resultIsReadOnly is already false, so the PrepareBuilder inside
          // MergeFrom returns at once. When original is the default instance, MergeFrom returns
          // early and the new message stays empty.
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Checks the message as it stands now, using the same required-field rules as the message
      /// itself.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Going through PrepareBuilder guarantees the base class gets a writable message, never a
      /// shared one.
      /// </summary>
      protected override PrintParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all values by pointing back at the shared default; nothing is erased field by field.
      /// </summary>
      public override Builder Clear() {
        result = PrintParam.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is shared by both builders, since either will copy before changing it.
      /// A writable result is copied by merging into a new builder, so later edits do not leak
      /// between the two.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PrintParam.Descriptor; }
      }
      
      public override PrintParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PrintParam.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns result without checking required fields. Later setters on this builder
      /// copy it first, so the returned message is not changed afterward.
      /// </summary>
      public override PrintParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Takes the typed fast path when the message is a PrintParam and otherwise falls back to the
      /// base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintParam) {
          return MergeFrom((PrintParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merges field by field. Set scalar and string fields in other overwrite ours,
      /// default_ticket merges recursively, documents are appended, and unknown fields are
      /// combined. For example, our copy_count 2 and other's 3 give 3, while 2 documents plus 1
      /// give 3.
      /// </summary>
      public override Builder MergeFrom(PrintParam other) {
        // Merging the empty default changes nothing, so it also avoids copying a read-only result.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.PrintParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCacheDir) {
          CacheDir = other.CacheDir;
        }
        if (other.HasDefaultTicket) {
          // Merges into any ticket already present instead of replacing it; see
          // MergeDefaultTicket.
          MergeDefaultTicket(other.DefaultTicket);
        }
        if (other.HasUserName) {
          UserName = other.UserName;
        }
        if (other.HasJobName) {
          JobName = other.JobName;
        }
        if (other.printDocuments_.Count != 0) {
          // Appends and never replaces, so merging the same message twice duplicates its
          // documents.
          result.printDocuments_.Add(other.printDocuments_);
        }
        if (other.HasDuplex) {
          Duplex = other.Duplex;
        }
        if (other.HasOutputBin) {
          OutputBin = other.OutputBin;
        }
        if (other.HasCopyCount) {
          CopyCount = other.CopyCount;
        }
        if (other.HasCollate) {
          Collate = other.Collate;
        }
        if (other.HasEcoPrint) {
          EcoPrint = other.EcoPrint;
        }
        if (other.HasSecure) {
          Secure = other.Secure;
        }
        if (other.HasPrintEncode) {
          PrintEncode = other.PrintEncode;
        }
        if (other.HasUseStandardOutputBinWhenFull) {
          UseStandardOutputBinWhenFull = other.UseStandardOutputBinWhenFull;
        }
        // Combines other's unknown fields with ours, so data neither side recognizes is kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with no extensions registered.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears. Known tags fill
      /// result directly, and everything else is kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown value appears. It is seeded from the existing
        // UnknownFields so that earlier unknowns are not lost.
        UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is an input addressed by field name. The name is
          // mapped to its wire tag through the sorted names array, and names not found are stored
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The position of default among the cases does not change which case matches.
          switch (tag) {
            case 0: {
              // A zero tag with no name is never valid protocol buffer data, so parsing stops with
              // an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it is being read as a group, after saving any unknown
              // fields collected so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString returns whether a value was read, and that result becomes the has-flag
              // directly. A later occurrence of the same tag overwrites an earlier one.
              result.hasCacheDir = input.ReadString(ref result.cacheDir_);
              break;
            }
            case 18: {
              // Builds on the ticket already present, so repeated occurrences of field 2 merge
              // instead of the last one winning.
              global::Elravo.Common.Descriptor.Element.PrintTicket.Builder subBuilder = global::Elravo.Common.Descriptor.Element.PrintTicket.CreateBuilder();
              if (result.hasDefaultTicket) {
                subBuilder.MergeFrom(DefaultTicket);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DefaultTicket = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              result.hasUserName = input.ReadString(ref result.userName_);
              break;
            }
            case 34: {
              result.hasJobName = input.ReadString(ref result.jobName_);
              break;
            }
            case 42: {
              // Appends the documents decoded for this tag to the list; earlier entries are kept.
              input.ReadMessageArray(tag, field_name, result.printDocuments_, global::Elravo.Common.Descriptor.Element.PrintDocument.DefaultInstance, extensionRegistry);
              break;
            }
            case 48: {
              object unknown;
              // ReadEnum fails for numbers outside the enum. Such a number is not lost: it is
              // stored as a raw varint under field 6, and HasDuplex stays false. Fields 7 and 12
              // below work the same way.
              if(input.ReadEnum(ref result.duplex_, out unknown)) {
                result.hasDuplex = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 56: {
              object unknown;
              if(input.ReadEnum(ref result.outputBin_, out unknown)) {
                result.hasOutputBin = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            case 64: {
              // A copy count is accepted as read, with no range check, so 0 or negative values
              // pass through.
              result.hasCopyCount = input.ReadInt32(ref result.copyCount_);
              break;
            }
            case 72: {
              result.hasCollate = input.ReadBool(ref result.collate_);
              break;
            }
            case 80: {
              result.hasEcoPrint = input.ReadBool(ref result.ecoPrint_);
              break;
            }
            case 90: {
              result.hasSecure = input.ReadString(ref result.secure_);
              break;
            }
            case 96: {
              object unknown;
              if(input.ReadEnum(ref result.printEncode_, out unknown)) {
                result.hasPrintEncode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(12, (ulong)(int)unknown);
              }
              break;
            }
            case 104: {
              result.hasUseStandardOutputBinWhenFull = input.ReadBool(ref result.useStandardOutputBinWhenFull_);
              break;
            }
          }
        }
        
        // Publishes the collected unknown fields once the input is used up.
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
        // The setter shares SetCacheDir's null check and copy-on-write step.
        set { SetCacheDir(value); }
      }
      public Builder SetCacheDir(string value) {
        // Null is refused for every string and message field. Clearing is the way to unset a
        // field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCacheDir = true;
        result.cacheDir_ = value;
        return this;
      }
      public Builder ClearCacheDir() {
        PrepareBuilder();
        result.hasCacheDir = false;
        result.cacheDir_ = "";
        return this;
      }
      
      public bool HasDefaultTicket {
        get { return result.hasDefaultTicket; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintTicket DefaultTicket {
        get { return result.DefaultTicket; }
        set { SetDefaultTicket(value); }
      }
      /// <summary>
      /// Stores the given ticket as is, replacing any earlier one without merging.
      /// </summary>
      public Builder SetDefaultTicket(global::Elravo.Common.Descriptor.Element.PrintTicket value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDefaultTicket = true;
        result.defaultTicket_ = value;
        return this;
      }
      public Builder SetDefaultTicket(global::Elravo.Common.Descriptor.Element.PrintTicket.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDefaultTicket = true;
        // Calls Build, not BuildPartial, on the nested builder at the moment of the call; later
        // edits to that builder do not reach this message.
        result.defaultTicket_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines the value with the ticket already set, or stores it as is when no ticket is set
      /// or the current one is the shared empty ticket. For example, an existing ticket plus one
      /// with extra fields gives a ticket holding both, with set fields in value winning.
      /// </summary>
      public Builder MergeDefaultTicket(global::Elravo.Common.Descriptor.Element.PrintTicket value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDefaultTicket &&
            result.defaultTicket_ != global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance) {
            result.defaultTicket_ = global::Elravo.Common.Descriptor.Element.PrintTicket.CreateBuilder(result.defaultTicket_).MergeFrom(value).BuildPartial();
        } else {
          result.defaultTicket_ = value;
        }
        result.hasDefaultTicket = true;
        return this;
      }
      public Builder ClearDefaultTicket() {
        PrepareBuilder();
        result.hasDefaultTicket = false;
        // Back to null; DefaultTicket then reads as the empty ticket again.
        result.defaultTicket_ = null;
        return this;
      }
      
      public bool HasUserName {
        get { return result.hasUserName; }
      }
      public string UserName {
        get { return result.UserName; }
        set { SetUserName(value); }
      }
      public Builder SetUserName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserName = true;
        result.userName_ = value;
        return this;
      }
      public Builder ClearUserName() {
        PrepareBuilder();
        result.hasUserName = false;
        result.userName_ = "";
        return this;
      }
      
      public bool HasJobName {
        get { return result.hasJobName; }
      }
      public string JobName {
        get { return result.JobName; }
        set { SetJobName(value); }
      }
      public Builder SetJobName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobName = true;
        result.jobName_ = value;
        return this;
      }
      public Builder ClearJobName() {
        PrepareBuilder();
        result.hasJobName = false;
        result.jobName_ = "";
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder first, so callers get the builder's own writable list and never the
      /// frozen list of a shared message.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintDocument> PrintDocumentsList {
        get { return PrepareBuilder().printDocuments_; }
      }
      public int PrintDocumentsCount {
        get { return result.PrintDocumentsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintDocument GetPrintDocuments(int index) {
        return result.GetPrintDocuments(index);
      }
      /// <summary>
      /// Replaces an existing entry only. The index must already exist, or the list indexer throws.
      /// </summary>
      public Builder SetPrintDocuments(int index, global::Elravo.Common.Descriptor.Element.PrintDocument value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.printDocuments_[index] = value;
        return this;
      }
      public Builder SetPrintDocuments(int index, global::Elravo.Common.Descriptor.Element.PrintDocument.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.printDocuments_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPrintDocuments(global::Elravo.Common.Descriptor.Element.PrintDocument value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.printDocuments_.Add(value);
        return this;
      }
      public Builder AddPrintDocuments(global::Elravo.Common.Descriptor.Element.PrintDocument.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.printDocuments_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Unlike the single-item adders, this does not check its own argument for null before
      /// handing it to the list.
      /// </summary>
      public Builder AddRangePrintDocuments(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintDocument> values) {
        PrepareBuilder();
        result.printDocuments_.Add(values);
        return this;
      }
      public Builder ClearPrintDocuments() {
        PrepareBuilder();
        result.printDocuments_.Clear();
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
      /// Enum, integer and bool setters need no null check, and any value of the type is stored.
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
        // Clearing resets to SIMPLEX and the has-flag to false, so WriteTo skips the field.
        result.duplex_ = global::Elravo.Common.Descriptor.Element.Duplex.SIMPLEX;
        return this;
      }
      
      public bool HasOutputBin {
        get { return result.hasOutputBin; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintOutputBin OutputBin {
        get { return result.OutputBin; }
        set { SetOutputBin(value); }
      }
      public Builder SetOutputBin(global::Elravo.Common.Descriptor.Element.PrintOutputBin value) {
        PrepareBuilder();
        result.hasOutputBin = true;
        result.outputBin_ = value;
        return this;
      }
      public Builder ClearOutputBin() {
        PrepareBuilder();
        result.hasOutputBin = false;
        result.outputBin_ = global::Elravo.Common.Descriptor.Element.PrintOutputBin.AUTO_SELECT;
        return this;
      }
      
      public bool HasCopyCount {
        get { return result.hasCopyCount; }
      }
      public int CopyCount {
        get { return result.CopyCount; }
        set { SetCopyCount(value); }
      }
      /// <summary>
      /// No range check: any int, including 0 or a negative value, is stored and written.
      /// </summary>
      public Builder SetCopyCount(int value) {
        PrepareBuilder();
        result.hasCopyCount = true;
        result.copyCount_ = value;
        return this;
      }
      public Builder ClearCopyCount() {
        PrepareBuilder();
        result.hasCopyCount = false;
        result.copyCount_ = 0;
        return this;
      }
      
      public bool HasCollate {
        get { return result.hasCollate; }
      }
      public bool Collate {
        get { return result.Collate; }
        set { SetCollate(value); }
      }
      public Builder SetCollate(bool value) {
        PrepareBuilder();
        result.hasCollate = true;
        result.collate_ = value;
        return this;
      }
      public Builder ClearCollate() {
        PrepareBuilder();
        result.hasCollate = false;
        result.collate_ = false;
        return this;
      }
      
      public bool HasEcoPrint {
        get { return result.hasEcoPrint; }
      }
      public bool EcoPrint {
        get { return result.EcoPrint; }
        set { SetEcoPrint(value); }
      }
      public Builder SetEcoPrint(bool value) {
        PrepareBuilder();
        result.hasEcoPrint = true;
        result.ecoPrint_ = value;
        return this;
      }
      public Builder ClearEcoPrint() {
        PrepareBuilder();
        result.hasEcoPrint = false;
        result.ecoPrint_ = false;
        return this;
      }
      
      public bool HasSecure {
        get { return result.hasSecure; }
      }
      public string Secure {
        get { return result.Secure; }
        set { SetSecure(value); }
      }
      /// <summary>
      /// Same null and copy-on-write handling as the other string setters.
      /// </summary>
      public Builder SetSecure(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecure = true;
        result.secure_ = value;
        return this;
      }
      public Builder ClearSecure() {
        PrepareBuilder();
        result.hasSecure = false;
        result.secure_ = "";
        return this;
      }
      
      public bool HasPrintEncode {
        get { return result.hasPrintEncode; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintEncodingType PrintEncode {
        get { return result.PrintEncode; }
        set { SetPrintEncode(value); }
      }
      public Builder SetPrintEncode(global::Elravo.Common.Descriptor.Element.PrintEncodingType value) {
        PrepareBuilder();
        result.hasPrintEncode = true;
        result.printEncode_ = value;
        return this;
      }
      public Builder ClearPrintEncode() {
        PrepareBuilder();
        result.hasPrintEncode = false;
        result.printEncode_ = global::Elravo.Common.Descriptor.Element.PrintEncodingType.AUTO;
        return this;
      }
      
      public bool HasUseStandardOutputBinWhenFull {
        get { return result.hasUseStandardOutputBinWhenFull; }
      }
      public bool UseStandardOutputBinWhenFull {
        get { return result.UseStandardOutputBinWhenFull; }
        set { SetUseStandardOutputBinWhenFull(value); }
      }
      public Builder SetUseStandardOutputBinWhenFull(bool value) {
        PrepareBuilder();
        result.hasUseStandardOutputBinWhenFull = true;
        result.useStandardOutputBinWhenFull_ = value;
        return this;
      }
      public Builder ClearUseStandardOutputBinWhenFull() {
        PrepareBuilder();
        result.hasUseStandardOutputBinWhenFull = false;
        result.useStandardOutputBinWhenFull_ = false;
        return this;
      }
    }
    /// <summary>
    /// Reading the holder's Descriptor forces that class's static setup to run before this type is
    /// used. The comparison result is discarded.
    /// </summary>
    static PrintParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.Descriptor, null);
    }
  }
  
  #endregion
  
}
