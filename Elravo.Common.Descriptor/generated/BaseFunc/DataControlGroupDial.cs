// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.DataControlGroupDial embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DataControlGroupDial : pb::GeneratedMessage<DataControlGroupDial, DataControlGroupDial.Builder> {
    /// <summary>
    /// Private, so instances come only from the shared default or from a Builder, which writes the
    /// fields directly.
    /// </summary>
    private DataControlGroupDial() { }
    /// <summary>
    /// Shared empty message. Builders start from it, MergeFrom skips it by reference, and every
    /// unset field reads as its initial value through it. It is frozen here, so no builder can add
    /// to its list.
    /// </summary>
    private static readonly DataControlGroupDial defaultInstance = new DataControlGroupDial().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so that MergeFrom can BinarySearch a field name. Entry i of the tag
    /// array below belongs to entry i here, which is why WriteTo reads phonic_name from index 3 and
    /// phone_book from index 2.
    /// </summary>
    private static readonly string[] _dataControlGroupDialFieldNames = new string[] { "name", "personal_dial_references", "phone_book", "phonic_name" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: name 1&lt;&lt;3|2 =
    /// 10, personal_dial_references 3&lt;&lt;3|2 = 26, phone_book 4&lt;&lt;3|0 = 32, phonic_name
    /// 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _dataControlGroupDialFieldTags = new uint[] { 10, 26, 32, 18 };
    public static DataControlGroupDial DefaultInstance {
      get { return defaultInstance; }
    }

    public override DataControlGroupDial DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DataControlGroupDial ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlGroupDial.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DataControlGroupDial, DataControlGroupDial.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlGroupDial.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is kept apart from the value, so a name explicitly set to "" is still written while
    /// an unset name is skipped.
    /// </summary>
    public const int NameFieldNumber = 1;
    private bool hasName;
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int PhonicNameFieldNumber = 2;
    private bool hasPhonicName;
    private string phonicName_ = "";
    public bool HasPhonicName {
      get { return hasPhonicName; }
    }
    public string PhonicName {
      get { return phonicName_; }
    }

    public const int PersonalDialReferencesFieldNumber = 3;
    /// <summary>
    /// Repeated field with no presence flag; it counts as present whenever it holds at least one
    /// element.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference> personalDialReferences_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference>();
    public scg::IList<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference> PersonalDialReferencesList {
      // Wrapped read-only so callers of a built message cannot change it; changes go through the
      // Builder.
      get { return pbc::Lists.AsReadOnly(personalDialReferences_); }
    }
    public int PersonalDialReferencesCount {
      get { return personalDialReferences_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an index outside 0..Count-1 throws.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference GetPersonalDialReferences(int index) {
      return personalDialReferences_[index];
    }

    public const int PhoneBookFieldNumber = 4;
    private bool hasPhoneBook;
    /// <summary>
    /// Starts at ONE_TOUCH, which is the value PhoneBook returns while HasPhoneBook is false.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType phoneBook_ = global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType.ONE_TOUCH;
    public bool HasPhoneBook {
      get { return hasPhoneBook; }
    }
    public global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType PhoneBook {
      get { return phoneBook_; }
    }

    /// <summary>
    /// Only the nested references can be uninitialized, so each one is checked; an empty list
    /// counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference element in PersonalDialReferencesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, each only when present, then any unknown fields kept
    /// from parsing. The size is computed first so that it is cached before any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _dataControlGroupDialFieldNames;
      if (hasName) {
        output.WriteString(1, field_names[0], Name);
      }
      if (hasPhonicName) {
        output.WriteString(2, field_names[3], PhonicName);
      }
      if (personalDialReferences_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], personalDialReferences_);
      }
      if (hasPhoneBook) {
        output.WriteEnum(4, field_names[2], (int) PhoneBook, PhoneBook);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed, because a real size is never negative.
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
    /// Sums the tag-plus-payload size of each present field and the unknown fields, then caches the
    /// total. Example: with only name "ab" set, the result is 1 tag byte + 1 length byte + 2 bytes
    /// = 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasPhonicName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, PhonicName);
      }
      // Each element adds its own tag and length prefix; an empty list adds nothing.
      foreach (global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference element in PersonalDialReferencesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasPhoneBook) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) PhoneBook);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder from the input and returns the message built
    /// from it.
    /// </summary>
    public static DataControlGroupDial ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow each other in
    /// one stream.
    /// </summary>
    public static DataControlGroupDial ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DataControlGroupDial ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlGroupDial ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so that later Builder edits cannot reach a message already handed out, and
    /// returns this so it can be used inside an initializer.
    /// </summary>
    private DataControlGroupDial MakeReadOnly() {
      personalDialReferences_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder start from an existing message without copying it;
    /// the copy is made on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DataControlGroupDial prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DataControlGroupDial, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the read-only default; PrepareBuilder makes a copy before the first
      /// write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DataControlGroupDial cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default or with a message already built, so it must
      /// not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private DataControlGroupDial result;

      /// <summary>
      /// Copy-on-write. On the first write after construction, Clear or BuildPartial, it makes a
      /// new private message and merges the old one into it. The nested MergeFrom calls
      /// PrepareBuilder again, but by then the flag is false, so the copy is not repeated.
      /// </summary>
      private DataControlGroupDial PrepareBuilder() {
        if (resultIsReadOnly) {
          DataControlGroupDial original = result;
          result = new DataControlGroupDial();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DataControlGroupDial MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Throws away all edits by pointing back at the default, instead of clearing fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied through MergeFrom so
      /// that the two builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial.Descriptor; }
      }

      public override DataControlGroupDial DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so the next edit copies first and the returned
      /// message stays unchanged. Two calls with no edit in between return the same instance.
      /// </summary>
      public override DataControlGroupDial BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DataControlGroupDial) {
          return MergeFrom((DataControlGroupDial) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalar fields in other overwrite ours, unset ones leave ours alone, and list elements
      /// are appended after ours. Example: if ours holds two references and other holds one, the
      /// result holds three.
      /// </summary>
      public override Builder MergeFrom(DataControlGroupDial other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasPhonicName) {
          PhonicName = other.PhonicName;
        }
        if (other.personalDialReferences_.Count != 0) {
          result.personalDialReferences_.Add(other.personalDialReferences_);
        }
        if (other.HasPhoneBook) {
          PhoneBook = other.PhoneBook;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. Unknown fields go
      /// into a builder created on first need and seeded with those already held; it is stored back
      /// only if it was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from input keyed by field name. The name is mapped
          // to its wire tag so the switch below treats it like binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dataControlGroupDialFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dataControlGroupDialFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order does not matter here; default catches every tag not listed below.
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot begin a field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer one.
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
            // If the same field appears more than once, the last value read wins.
            case 10: {
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 18: {
              result.hasPhonicName = input.ReadString(ref result.phonicName_);
              break;
            }
            case 26: {
              // Appends the elements read under this tag to the list, so repeated occurrences
              // accumulate.
              input.ReadMessageArray(tag, field_name, result.personalDialReferences_, global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              object unknown;
              // ReadEnum returns false for a number that is not in the enum. That number is kept
              // as unknown field 4, so writing the message back preserves it, and HasPhoneBook
              // keeps its previous value.
              if(input.ReadEnum(ref result.phoneBook_, out unknown)) {
                result.hasPhoneBook = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      /// <summary>
      /// The setter goes through SetName and so throws on null.
      /// </summary>
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Restores "" and clears presence, so the field is no longer written.
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasPhonicName {
        get { return result.hasPhonicName; }
      }
      public string PhonicName {
        get { return result.PhonicName; }
        set { SetPhonicName(value); }
      }
      public Builder SetPhonicName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPhonicName = true;
        result.phonicName_ = value;
        return this;
      }
      public Builder ClearPhonicName() {
        PrepareBuilder();
        result.hasPhonicName = false;
        result.phonicName_ = "";
        return this;
      }

      /// <summary>
      /// Returns the live list rather than a copy, after making the message private, so edits made
      /// through it change what the next build returns.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference> PersonalDialReferencesList {
        get { return PrepareBuilder().personalDialReferences_; }
      }
      public int PersonalDialReferencesCount {
        get { return result.PersonalDialReferencesCount; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference GetPersonalDialReferences(int index) {
        return result.GetPersonalDialReferences(index);
      }
      /// <summary>
      /// Replaces an existing element, so the index must already exist.
      /// </summary>
      public Builder SetPersonalDialReferences(int index, global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.personalDialReferences_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at the time of the call; later changes to that builder do not
      /// reach this list.
      /// </summary>
      public Builder SetPersonalDialReferences(int index, global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.personalDialReferences_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPersonalDialReferences(global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.personalDialReferences_.Add(value);
        return this;
      }
      public Builder AddPersonalDialReferences(global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.personalDialReferences_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangePersonalDialReferences(scg::IEnumerable<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference> values) {
        PrepareBuilder();
        result.personalDialReferences_.Add(values);
        return this;
      }
      public Builder ClearPersonalDialReferences() {
        PrepareBuilder();
        result.personalDialReferences_.Clear();
        return this;
      }

      public bool HasPhoneBook {
        get { return result.hasPhoneBook; }
      }
      public global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType PhoneBook {
        get { return result.PhoneBook; }
        set { SetPhoneBook(value); }
      }
      /// <summary>
      /// An enum is a value type, so no null check applies; whatever value is passed is stored and
      /// later written as its integer.
      /// </summary>
      public Builder SetPhoneBook(global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType value) {
        PrepareBuilder();
        result.hasPhoneBook = true;
        result.phoneBook_ = value;
        return this;
      }
      public Builder ClearPhoneBook() {
        PrepareBuilder();
        result.hasPhoneBook = false;
        result.phoneBook_ = global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType.ONE_TOUCH;
        return this;
      }

    }
    /// <summary>
    /// Reading the descriptor makes the static setup of the class that holds it run before this
    /// type is used; the value itself is discarded.
    /// </summary>
    static DataControlGroupDial() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlGroupDial.Descriptor, null);
    }
  }

}
#endregion Designer generated code
