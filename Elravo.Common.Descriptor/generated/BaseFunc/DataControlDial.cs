// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DataControlDial : pb::GeneratedMessage<DataControlDial, DataControlDial.Builder> {
    /// <summary>
    /// Private so that instances come only from the shared default instance or from a Builder.
    /// </summary>
    private DataControlDial() { }
    /// <summary>
    /// The shared empty message that every new builder starts from. It holds no list, so
    /// MakeReadOnly has nothing to freeze.
    /// </summary>
    private static readonly DataControlDial defaultInstance = new DataControlDial().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for BinarySearch in MergeFrom. "phone_book" sorts before
    /// "phonic_name" because 'e' precedes 'i'.
    /// </summary>
    private static readonly string[] _dataControlDialFieldNames = new string[] { "address_type", "dial_number1", "dial_number2", "main_address", "name", "phone_book", "phonic_name" };
    /// <summary>
    /// These wire tags run parallel to the sorted names. Each tag is the field number times eight
    /// plus the wire type, which is 2 for strings and 0 for enums. For example, name is field 1 and
    /// gives 10, and address_type is field 6 and gives 48.
    /// </summary>
    private static readonly uint[] _dataControlDialFieldTags = new uint[] { 48, 26, 34, 42, 10, 56, 18 };
    public static DataControlDial DefaultInstance {
      get { return defaultInstance; }
    }

    public override DataControlDial DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DataControlDial ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DataControlDial, DataControlDial.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;
    /// <summary>
    /// The flag tells an explicitly set empty string apart from an absent one. Only flagged fields
    /// are written.
    /// </summary>
    private bool hasName;
    /// <summary>
    /// Unset strings read as empty, never as null. The builder's setters refuse null.
    /// </summary>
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

    public const int DialNumber1FieldNumber = 3;
    private bool hasDialNumber1;
    private string dialNumber1_ = "";
    public bool HasDialNumber1 {
      get { return hasDialNumber1; }
    }
    public string DialNumber1 {
      get { return dialNumber1_; }
    }

    public const int DialNumber2FieldNumber = 4;
    private bool hasDialNumber2;
    private string dialNumber2_ = "";
    public bool HasDialNumber2 {
      get { return hasDialNumber2; }
    }
    public string DialNumber2 {
      get { return dialNumber2_; }
    }

    public const int MainAddressFieldNumber = 5;
    private bool hasMainAddress;
    private string mainAddress_ = "";
    public bool HasMainAddress {
      get { return hasMainAddress; }
    }
    public string MainAddress {
      get { return mainAddress_; }
    }

    public const int AddressTypeFieldNumber = 6;
    private bool hasAddressType;
    /// <summary>
    /// This value is returned while hasAddressType is false, and ClearAddressType restores it.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DataControlDialAddressType addressType_ = global::Elravo.Common.Descriptor.Element.DataControlDialAddressType.DIAL_NUMBER;
    public bool HasAddressType {
      get { return hasAddressType; }
    }
    public global::Elravo.Common.Descriptor.Element.DataControlDialAddressType AddressType {
      get { return addressType_; }
    }

    public const int PhoneBookFieldNumber = 7;
    private bool hasPhoneBook;
    /// <summary>
    /// Returned while hasPhoneBook is false. ClearPhoneBook restores this same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType phoneBook_ = global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType.ONE_TOUCH;
    public bool HasPhoneBook {
      get { return hasPhoneBook; }
    }
    public global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType PhoneBook {
      get { return phoneBook_; }
    }

    /// <summary>
    /// No field is required, so every instance reports itself complete whatever flags are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any field is written.
      CalcSerializedSize();
      // field_names is indexed by sorted position, so name is [4] and phonic_name is [6], while
      // fields are written in field-number order from 1 to 7.
      string[] field_names = _dataControlDialFieldNames;
      if (hasName) {
        output.WriteString(1, field_names[4], Name);
      }
      if (hasPhonicName) {
        output.WriteString(2, field_names[6], PhonicName);
      }
      if (hasDialNumber1) {
        output.WriteString(3, field_names[1], DialNumber1);
      }
      if (hasDialNumber2) {
        output.WriteString(4, field_names[2], DialNumber2);
      }
      if (hasMainAddress) {
        output.WriteString(5, field_names[3], MainAddress);
      }
      if (hasAddressType) {
        // An enum is written as its int value, and the enum itself is also passed to the writer.
        output.WriteEnum(6, field_names[0], (int) AddressType, AddressType);
      }
      if (hasPhoneBook) {
        output.WriteEnum(7, field_names[5], (int) PhoneBook, PhoneBook);
      }
      // Unknown fields, including enum numbers not recognised during parsing, are written after
      // the known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. It is computed once and then reused.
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
      if (hasName) {
        // Each string costs a one-byte tag, a varint length and its UTF-8 bytes. For example, a
        // name of "abc" costs 1 + 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasPhonicName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, PhonicName);
      }
      if (hasDialNumber1) {
        size += pb::CodedOutputStream.ComputeStringSize(3, DialNumber1);
      }
      if (hasDialNumber2) {
        size += pb::CodedOutputStream.ComputeStringSize(4, DialNumber2);
      }
      if (hasMainAddress) {
        size += pb::CodedOutputStream.ComputeStringSize(5, MainAddress);
      }
      if (hasAddressType) {
        // An enum costs its tag plus its int value as a varint.
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) AddressType);
      }
      if (hasPhoneBook) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) PhoneBook);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static DataControlDial ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a fresh builder and freezes the result. They differ only in
      // input source and extension registry.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlDial ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlDial ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlDial ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlDial ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlDial ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DataControlDial ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so several messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DataControlDial ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DataControlDial ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlDial ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze, because every field here is a string or an enum and is set only
    /// through the builder.
    /// </summary>
    private DataControlDial MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DataControlDial prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DataControlDial, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default, marked read-only so that the first change makes a private
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DataControlDial cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built or default message and must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private DataControlDial result;

      /// <summary>
      /// Copy-on-write: on the first change, the shared message is swapped for a fresh one and the
      /// old values are merged in. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; with the flag still set, it would recurse without end.
      /// </summary>
      private DataControlDial PrepareBuilder() {
        if (resultIsReadOnly) {
          DataControlDial original = result;
          result = new DataControlDial();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DataControlDial MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back to the shared default, dropping every value without a copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied so that they
      /// never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.Descriptor; }
      }

      public override DataControlDial DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself and marks it read-only, so a later change on this builder copies
      /// first and leaves the returned message untouched.
      /// </summary>
      public override DataControlDial BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DataControlDial) {
          return MergeFrom((DataControlDial) other);
        } else {
          // Messages of other types go through the base class's merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(DataControlDial other) {
        // Merging the default instance changes nothing, so it returns before any copy is made.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.DefaultInstance) return this;
        PrepareBuilder();
        // Fields set in other overwrite, and unset ones keep this builder's values. For example,
        // if this has Name "A" and DialNumber1 "1" and other has only DialNumber1 "2", the result
        // is Name "A" and DialNumber1 "2".
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasPhonicName) {
          PhonicName = other.PhonicName;
        }
        if (other.HasDialNumber1) {
          DialNumber1 = other.DialNumber1;
        }
        if (other.HasDialNumber2) {
          DialNumber2 = other.DialNumber2;
        }
        if (other.HasMainAddress) {
          MainAddress = other.MainAddress;
        }
        if (other.HasAddressType) {
          AddressType = other.AddressType;
        }
        if (other.HasPhoneBook) {
          PhoneBook = other.PhoneBook;
        }
        // The unknown fields of other are combined with those already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Copies before parsing, because the cases below write straight into result's fields.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with those already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name give tag 0 and a name. The name is mapped to its
          // wire tag by binary search, and a name with no match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dataControlDialFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dataControlDialFieldTags[field_ordinal];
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
              // Tag 0 with no matching name is rejected as invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group. Parsing
              // stops there and leaves the rest of the input unread.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept as unknown fields, so they are written out again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field in place, and its return value sets the flag.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 18: {
              result.hasPhonicName = input.ReadString(ref result.phonicName_);
              break;
            }
            case 26: {
              result.hasDialNumber1 = input.ReadString(ref result.dialNumber1_);
              break;
            }
            case 34: {
              result.hasDialNumber2 = input.ReadString(ref result.dialNumber2_);
              break;
            }
            case 42: {
              result.hasMainAddress = input.ReadString(ref result.mainAddress_);
              break;
            }
            case 48: {
              object unknown;
              // ReadEnum returns false when the number read is not a value of the enum. The field
              // and its flag then stay as they were, and the raw number is kept as an unknown
              // varint under field 6 so that it is written back out. If the reader does not give
              // back an int, nothing is kept.
              if(input.ReadEnum(ref result.addressType_, out unknown)) {
                result.hasAddressType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 56: {
              object unknown;
              // This case works like field 6, but an unrecognised number is kept under field 7.
              if(input.ReadEnum(ref result.phoneBook_, out unknown)) {
                result.hasPhoneBook = true;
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

        // Installs the collected unknown fields when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        // The getter reads result without copying. Only the setter goes through PrepareBuilder.
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        // Null is rejected before any copy, so a failed call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to empty and clears the flag, so Name is no longer written.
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
        // Null is rejected before any copy, as in SetName.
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

      public bool HasDialNumber1 {
        get { return result.hasDialNumber1; }
      }
      public string DialNumber1 {
        get { return result.DialNumber1; }
        set { SetDialNumber1(value); }
      }
      public Builder SetDialNumber1(string value) {
        // Null is rejected before any copy, as in SetName.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDialNumber1 = true;
        result.dialNumber1_ = value;
        return this;
      }
      public Builder ClearDialNumber1() {
        PrepareBuilder();
        result.hasDialNumber1 = false;
        result.dialNumber1_ = "";
        return this;
      }

      public bool HasDialNumber2 {
        get { return result.hasDialNumber2; }
      }
      public string DialNumber2 {
        get { return result.DialNumber2; }
        set { SetDialNumber2(value); }
      }
      public Builder SetDialNumber2(string value) {
        // Null is rejected before any copy, as in SetName.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDialNumber2 = true;
        result.dialNumber2_ = value;
        return this;
      }
      public Builder ClearDialNumber2() {
        PrepareBuilder();
        result.hasDialNumber2 = false;
        result.dialNumber2_ = "";
        return this;
      }

      public bool HasMainAddress {
        get { return result.hasMainAddress; }
      }
      public string MainAddress {
        get { return result.MainAddress; }
        set { SetMainAddress(value); }
      }
      public Builder SetMainAddress(string value) {
        // Null is rejected before any copy, as in SetName.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainAddress = true;
        result.mainAddress_ = value;
        return this;
      }
      public Builder ClearMainAddress() {
        PrepareBuilder();
        result.hasMainAddress = false;
        result.mainAddress_ = "";
        return this;
      }

      public bool HasAddressType {
        get { return result.hasAddressType; }
      }
      public global::Elravo.Common.Descriptor.Element.DataControlDialAddressType AddressType {
        get { return result.AddressType; }
        set { SetAddressType(value); }
      }
      public Builder SetAddressType(global::Elravo.Common.Descriptor.Element.DataControlDialAddressType value) {
        // value is not checked here, so any number cast to the enum is stored and later written as
        // is.
        PrepareBuilder();
        result.hasAddressType = true;
        result.addressType_ = value;
        return this;
      }
      /// <summary>
      /// Restores the DIAL_NUMBER default and clears the flag, so AddressType is no longer written.
      /// </summary>
      public Builder ClearAddressType() {
        PrepareBuilder();
        result.hasAddressType = false;
        result.addressType_ = global::Elravo.Common.Descriptor.Element.DataControlDialAddressType.DIAL_NUMBER;
        return this;
      }

      public bool HasPhoneBook {
        get { return result.hasPhoneBook; }
      }
      public global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType PhoneBook {
        get { return result.PhoneBook; }
        set { SetPhoneBook(value); }
      }
      public Builder SetPhoneBook(global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType value) {
        // value is not checked here, as with SetAddressType.
        PrepareBuilder();
        result.hasPhoneBook = true;
        result.phoneBook_ = value;
        return this;
      }
      /// <summary>
      /// Restores the ONE_TOUCH default and clears the flag, so PhoneBook is no longer written.
      /// </summary>
      public Builder ClearPhoneBook() {
        PrepareBuilder();
        result.hasPhoneBook = false;
        result.phoneBook_ = global::Elravo.Common.Descriptor.Element.DataControlPhoneBookType.ONE_TOUCH;
        return this;
      }

    }
    static DataControlDial() {
      // Reading the Descriptor property runs the static setup of Proto.DataControlDial, so the
      // descriptor and accessor table exist before this type is used. The comparison result is
      // discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial.Descriptor, null);
    }
  }

}
#endregion Designer generated code
