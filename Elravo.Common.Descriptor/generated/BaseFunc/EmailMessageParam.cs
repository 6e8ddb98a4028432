// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EmailMessageParam : pb::GeneratedMessage<EmailMessageParam, EmailMessageParam.Builder> {
    /// <summary>
    /// Carries the parameters of an email message: a sender address and sender display name, both
    /// required, a list of recipients, an optional subject and text body, and a list of attachment
    /// entries, all as strings. Built instances do not change: their lists are frozen by
    /// MakeReadOnly, and the nested Builder copies a shared read-only instance into a mutable one
    /// before the first change. Parsing flows from the ParseFrom overloads through the Builder's
    /// stream MergeFrom to BuildParsed. WriteTo emits the fields in field-number order and looks up
    /// their names in a sorted table whose order differs from field order.
    /// </summary>
    private EmailMessageParam() { }
    /// <summary>
    /// Shared empty, frozen instance that new Builders start from and that Builder.MergeFrom skips
    /// as a no-op; it must never be changed.
    /// </summary>
    private static readonly EmailMessageParam defaultInstance = new EmailMessageParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order for the binary search in the Builder's MergeFrom, which puts it
    /// out of field-number order: "attached_file" (field 6) comes first and "to" (field 3) comes
    /// last.
    /// </summary>
    private static readonly string[] _emailMessageParamFieldNames = new string[] { "attached_file", "fromAddress", "fromDisplay", "subject", "textbody", "to" };
    /// <summary>
    /// Matched index by index to the names above. Each value is field number &lt;&lt; 3 | 2 for a
    /// length-delimited string, so "attached_file" gives 6&lt;&lt;3|2 = 50 and "to" gives
    /// 3&lt;&lt;3|2 = 26.
    /// </summary>
    private static readonly uint[] _emailMessageParamFieldTags = new uint[] { 50, 10, 18, 34, 42, 26 };
    public static EmailMessageParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override EmailMessageParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override EmailMessageParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<EmailMessageParam, EmailMessageParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__FieldAccessorTable; }
    }

    public const int FromAddressFieldNumber = 1;
    private bool hasFromAddress;
    /// <summary>
    /// Starts as an empty string and is reset to one on clear, so the getter never returns null;
    /// HasFromAddress tells absent apart from an empty value.
    /// </summary>
    private string fromAddress_ = "";
    public bool HasFromAddress {
      get { return hasFromAddress; }
    }
    public string FromAddress {
      get { return fromAddress_; }
    }

    public const int FromDisplayFieldNumber = 2;
    private bool hasFromDisplay;
    private string fromDisplay_ = "";
    public bool HasFromDisplay {
      get { return hasFromDisplay; }
    }
    public string FromDisplay {
      get { return fromDisplay_; }
    }

    public const int ToFieldNumber = 3;
    /// <summary>
    /// A repeated field has no has-flag: it is mutable inside a Builder's result and frozen by
    /// MakeReadOnly once the message is built. An empty list counts as absent.
    /// </summary>
    private pbc::PopsicleList<string> to_ = new pbc::PopsicleList<string>();
    public scg::IList<string> ToList {
      // Returns a read-only wrapper, so callers of a built message cannot add or remove recipients
      // through it.
      get { return pbc::Lists.AsReadOnly(to_); }
    }
    public int ToCount {
      get { return to_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an index outside 0 to ToCount-1 fails in the list
    /// indexer.
    /// </summary>
    public string GetTo(int index) {
      return to_[index];
    }

    public const int SubjectFieldNumber = 4;
    private bool hasSubject;
    private string subject_ = "";
    public bool HasSubject {
      get { return hasSubject; }
    }
    public string Subject {
      get { return subject_; }
    }

    public const int TextbodyFieldNumber = 5;
    private bool hasTextbody;
    private string textbody_ = "";
    public bool HasTextbody {
      get { return hasTextbody; }
    }
    public string Textbody {
      get { return textbody_; }
    }

    public const int AttachedFileFieldNumber = 6;
    private pbc::PopsicleList<string> attachedFile_ = new pbc::PopsicleList<string>();
    public scg::IList<string> AttachedFileList {
      get { return pbc::Lists.AsReadOnly(attachedFile_); }
    }
    public int AttachedFileCount {
      get { return attachedFile_.Count; }
    }
    public string GetAttachedFile(int index) {
      return attachedFile_[index];
    }

    /// <summary>
    /// Only the sender address and display name are required. Subject, body, recipients and
    /// attachments may all be missing, so a message with no recipients still counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFromAddress) return false;
        if (!hasFromDisplay) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _emailMessageParamFieldNames;
      if (hasFromAddress) {
        // Names are looked up by their index in the sorted table, not by field number: field 1
        // uses index 1, field 3 uses index 5 ("to") and field 6 uses index 0.
        output.WriteString(1, field_names[1], FromAddress);
      }
      if (hasFromDisplay) {
        output.WriteString(2, field_names[2], FromDisplay);
      }
      // An empty list writes nothing. Each element is written as its own tagged string, not
      // packed.
      if (to_.Count > 0) {
        output.WriteStringArray(3, field_names[5], to_);
      }
      if (hasSubject) {
        output.WriteString(4, field_names[3], Subject);
      }
      if (hasTextbody) {
        output.WriteString(5, field_names[4], Textbody);
      }
      if (attachedFile_.Count > 0) {
        output.WriteStringArray(6, field_names[0], attachedFile_);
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
    /// Adds the size of every present field and of each list element, then the unknown fields'
    /// size, and caches the sum.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFromAddress) {
        // ComputeStringSize counts the one-byte tag, the varint length prefix and the UTF-8 bytes:
        // an address of 11 ASCII characters adds 1 + 1 + 11 = 13.
        size += pb::CodedOutputStream.ComputeStringSize(1, FromAddress);
      }
      if (hasFromDisplay) {
        size += pb::CodedOutputStream.ComputeStringSize(2, FromDisplay);
      }
      {
        int dataSize = 0;
        foreach (string element in ToList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own tag, and tag 26 fits in a single byte, hence 1 per element.
        // For recipients "ab" and "c" the total is (1+2) + (1+1) + 2 = 7.
        size += 1 * to_.Count;
      }
      if (hasSubject) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Subject);
      }
      if (hasTextbody) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Textbody);
      }
      {
        int dataSize = 0;
        foreach (string element in AttachedFileList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Tag 50 also fits in one byte, so the same one-byte-per-element rule applies to
        // attachments.
        size += 1 * attachedFile_.Count;
      }
      // Unknown fields kept from parsing are added in, and WriteTo writes them back after the
      // known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static EmailMessageParam ParseFrom(pb::ByteString data) {
      // Every overload parses into a new Builder and ends with BuildParsed, so a missing sender
      // address or display name makes the parse fail.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static EmailMessageParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then exactly that many bytes, so messages written one
      // after another on a stream can be read back one by one.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static EmailMessageParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailMessageParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same instance. The Builder calls it from
    /// BuildPartial, after which the lists it handed out can no longer be changed.
    /// </summary>
    private EmailMessageParam MakeReadOnly() {
      to_.MakeReadOnly();
      attachedFile_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Shares the prototype without copying; PrepareBuilder makes the copy on the first change.
    /// </summary>
    public static Builder CreateBuilder(EmailMessageParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<EmailMessageParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EmailMessageParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message, a prototype or the default instance,
      /// and so must not be modified.
      /// </summary>
      private bool resultIsReadOnly;
      private EmailMessageParam result;

      /// <summary>
      /// On the first change after construction, Clear or BuildPartial, copies into a new instance
      /// with its own empty lists and merges the original into it, leaving the original's frozen
      /// lists untouched. The flag is cleared before MergeFrom because MergeFrom calls back into
      /// this method.
      /// </summary>
      private EmailMessageParam PrepareBuilder() {
        if (resultIsReadOnly) {
          EmailMessageParam original = result;
          result = new EmailMessageParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override EmailMessageParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default; both lists come back empty and every has-flag false.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared safely by both builders. A mutable one is merged into a
        // new Builder so the lists are copied rather than shared.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Descriptor; }
      }

      public override EmailMessageParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance; }
      }

      /// <summary>
      /// Performs no required-field check. It freezes result and marks it read-only, so later edits
      /// on this builder go to a fresh copy.
      /// </summary>
      public override EmailMessageParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EmailMessageParam) {
          return MergeFrom((EmailMessageParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(EmailMessageParam other) {
        // Merging the empty default is skipped before PrepareBuilder, so no copy is forced.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFromAddress) {
          // Single strings present in other overwrite the current values through the setters.
          // Lists are appended instead: recipients ["a"] merged with ["b","c"] give ["a","b","c"].
          FromAddress = other.FromAddress;
        }
        if (other.HasFromDisplay) {
          FromDisplay = other.FromDisplay;
        }
        if (other.to_.Count != 0) {
          result.to_.Add(other.to_);
        }
        if (other.HasSubject) {
          Subject = other.Subject;
        }
        if (other.HasTextbody) {
          Textbody = other.Textbody;
        }
        if (other.attachedFile_.Count != 0) {
          result.attachedFile_.Add(other.attachedFile_);
        }
        // Unknown fields from other are combined with this builder's own and kept for writing.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until input runs out or an end-group tag appears, storing recognised fields into
      /// result and everything else into an unknown-field set that is created only when first
      /// needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input keyed by field name arrives as tag 0 plus a name. A known name is turned into
          // its tag from the parallel table, and an unknown one is stored as an unknown field and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_emailMessageParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _emailMessageParamFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing fails here.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a message read as a group. Gathered unknown fields are
              // stored first, because returning here skips the code after the loop.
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
              // ReadString writes into the field through the ref parameter, and its result becomes
              // the has-flag. A later occurrence of the same tag overwrites the earlier value.
              result.hasFromAddress = input.ReadString(ref result.fromAddress_);
              break;
            }
            case 18: {
              result.hasFromDisplay = input.ReadString(ref result.fromDisplay_);
              break;
            }
            case 26: {
              // Appends to the list rather than replacing it, so repeated occurrences of tag 26
              // build up the recipient list in input order.
              input.ReadStringArray(tag, field_name, result.to_);
              break;
            }
            case 34: {
              result.hasSubject = input.ReadString(ref result.subject_);
              break;
            }
            case 42: {
              result.hasTextbody = input.ReadString(ref result.textbody_);
              break;
            }
            case 50: {
              input.ReadStringArray(tag, field_name, result.attachedFile_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFromAddress {
        get { return result.hasFromAddress; }
      }
      public string FromAddress {
        get { return result.FromAddress; }
        set { SetFromAddress(value); }
      }
      /// <summary>
      /// Rejects null. Together with the empty-string default, this keeps the stored string
      /// non-null.
      /// </summary>
      public Builder SetFromAddress(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFromAddress = true;
        result.fromAddress_ = value;
        return this;
      }
      public Builder ClearFromAddress() {
        PrepareBuilder();
        result.hasFromAddress = false;
        // Restores the empty-string default and clears the flag, which makes IsInitialized false,
        // since this field is required.
        result.fromAddress_ = "";
        return this;
      }

      public bool HasFromDisplay {
        get { return result.hasFromDisplay; }
      }
      public string FromDisplay {
        get { return result.FromDisplay; }
        set { SetFromDisplay(value); }
      }
      public Builder SetFromDisplay(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFromDisplay = true;
        result.fromDisplay_ = value;
        return this;
      }
      public Builder ClearFromDisplay() {
        PrepareBuilder();
        result.hasFromDisplay = false;
        result.fromDisplay_ = "";
        return this;
      }

      /// <summary>
      /// Returns the live list of the mutable result, so edits through it change the message being
      /// built. After BuildPartial that list belongs to the frozen built message; call this again
      /// to get the new copy.
      /// </summary>
      public pbc::IPopsicleList<string> ToList {
        get { return PrepareBuilder().to_; }
      }
      public int ToCount {
        get { return result.ToCount; }
      }
      public string GetTo(int index) {
        return result.GetTo(index);
      }
      /// <summary>
      /// Replaces an existing element only; an index outside 0 to ToCount-1 fails in the list
      /// indexer.
      /// </summary>
      public Builder SetTo(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.to_[index] = value;
        return this;
      }
      public Builder AddTo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.to_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every element in order, after any recipients already present.
      /// </summary>
      public Builder AddRangeTo(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.to_.Add(values);
        return this;
      }
      public Builder ClearTo() {
        PrepareBuilder();
        // Empties the list. A repeated field has no has-flag, so nothing else needs resetting.
        result.to_.Clear();
        return this;
      }

      public bool HasSubject {
        get { return result.hasSubject; }
      }
      public string Subject {
        get { return result.Subject; }
        set { SetSubject(value); }
      }
      public Builder SetSubject(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubject = true;
        result.subject_ = value;
        return this;
      }
      public Builder ClearSubject() {
        PrepareBuilder();
        result.hasSubject = false;
        result.subject_ = "";
        return this;
      }

      public bool HasTextbody {
        get { return result.hasTextbody; }
      }
      public string Textbody {
        get { return result.Textbody; }
        set { SetTextbody(value); }
      }
      public Builder SetTextbody(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTextbody = true;
        result.textbody_ = value;
        return this;
      }
      public Builder ClearTextbody() {
        PrepareBuilder();
        result.hasTextbody = false;
        result.textbody_ = "";
        return this;
      }

      public pbc::IPopsicleList<string> AttachedFileList {
        get { return PrepareBuilder().attachedFile_; }
      }
      public int AttachedFileCount {
        get { return result.AttachedFileCount; }
      }
      public string GetAttachedFile(int index) {
        return result.GetAttachedFile(index);
      }
      /// <summary>
      /// Same rules as SetTo: null is rejected and the index must already exist.
      /// </summary>
      public Builder SetAttachedFile(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.attachedFile_[index] = value;
        return this;
      }
      public Builder AddAttachedFile(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.attachedFile_.Add(value);
        return this;
      }
      public Builder AddRangeAttachedFile(scg::IEnumerable<string> values) {
        PrepareBuilder();
        // Appends to existing attachments; call ClearAttachedFile first to replace them.
        result.attachedFile_.Add(values);
        return this;
      }
      public Builder ClearAttachedFile() {
        PrepareBuilder();
        result.attachedFile_.Clear();
        return this;
      }

    }
    static EmailMessageParam() {
      // Reading the Proto descriptor runs that class's static initialization before this type is
      // used; the comparison result is ignored.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
