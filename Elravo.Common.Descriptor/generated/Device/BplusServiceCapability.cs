// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BplusServiceCapability : pb::GeneratedMessage<BplusServiceCapability, BplusServiceCapability.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from defaultInstance, a builder or the
    /// parse methods. The message is never changed after a builder hands it out.
    /// </summary>
    private BplusServiceCapability() { }
    /// <summary>
    /// This is the shared empty message: all has-flags are false and all four repeated lists are
    /// frozen by MakeReadOnly. Builders start from it, and MergeFrom(BplusServiceCapability)
    /// returns at once when given it.
    /// </summary>
    private static readonly BplusServiceCapability defaultInstance = new BplusServiceCapability().MakeReadOnly();
    /// <summary>
    /// These names are kept in ordinal sort order for the binary search in
    /// MergeFrom(ICodedInputStream). Each name's index picks its tag in the next array, so a new
    /// field needs a matching entry at the same position in both. WriteTo uses the same indexes;
    /// for example, field_names[8] is "redirect_url" for field 4.
    /// </summary>
    private static readonly string[] _bplusServiceCapabilityFieldNames = new string[] { "benefit_url", "default_language", "descriptions", "descriptions_enroll", "enroll_url", "icon_data", "icon_data_enroll", "one_benefit_url", "redirect_url", "titles", "titles_enroll" };
    /// <summary>
    /// Every tag is the field number shifted left three bits plus wire type 2, because strings,
    /// bytes and nested messages are all length-delimited. For example, "titles" is field 7, giving
    /// 58, and "one_benefit_url" is field 11, giving 90.
    /// </summary>
    private static readonly uint[] _bplusServiceCapabilityFieldTags = new uint[] { 18, 10, 74, 82, 26, 42, 50, 90, 34, 58, 66 };
    public static BplusServiceCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override BplusServiceCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BplusServiceCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BplusServiceCapability, BplusServiceCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class StringDictionary : pb::GeneratedMessage<StringDictionary, StringDictionary.Builder> {
        /// <summary>
        /// StringDictionary holds one key and one value string and is the element type of all four
        /// repeated lists below. Its constructor is private as well, so pairs come only from its
        /// builder or the parse methods.
        /// </summary>
        private StringDictionary() { }
        /// <summary>
        /// This is the shared empty pair. The pair has no lists, so MakeReadOnly leaves it as it
        /// is.
        /// </summary>
        private static readonly StringDictionary defaultInstance = new StringDictionary().MakeReadOnly();
        /// <summary>
        /// These names are sorted for the binary search and paired by index with their tags: "key"
        /// is field 1, giving (1 &lt;&lt; 3) | 2 = 10, and "value" is field 2, giving 18.
        /// </summary>
        private static readonly string[] _stringDictionaryFieldNames = new string[] { "key", "value" };
        private static readonly uint[] _stringDictionaryFieldTags = new uint[] { 10, 18 };
        public static StringDictionary DefaultInstance {
          get { return defaultInstance; }
        }

        public override StringDictionary DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override StringDictionary ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<StringDictionary, StringDictionary.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__FieldAccessorTable; }
        }

        /// <summary>
        /// The key starts as "" and carries its own has-flag, so an unset key differs from one set
        /// to the empty string.
        /// </summary>
        public const int KeyFieldNumber = 1;
        private bool hasKey;
        private string key_ = "";
        public bool HasKey {
          get { return hasKey; }
        }
        public string Key {
          get { return key_; }
        }

        public const int ValueFieldNumber = 2;
        private bool hasValue;
        private string value_ = "";
        public bool HasValue {
          get { return hasValue; }
        }
        public string Value {
          get { return value_; }
        }

        /// <summary>
        /// Both key and value are required. The outer message's IsInitialized runs this check on
        /// every pair in its four lists.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasKey) return false;
            if (!hasValue) return false;
            return true;
          }
        }

        /// <summary>
        /// This writes the key and then the value, each only when set, followed by any unknown
        /// fields kept from parsing. CalcSerializedSize runs first so the size cache is filled.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _stringDictionaryFieldNames;
          if (hasKey) {
            output.WriteString(1, field_names[0], Key);
          }
          if (hasValue) {
            output.WriteString(2, field_names[1], Value);
          }
          UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 means not yet computed. The outer message sizes every pair it holds, so the cache
        /// spares repeated work when a pair is measured more than once.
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
        /// For example, key "en" and value "Hi" give (1 tag + 1 length + 2) + (1 tag + 1 length +
        /// 2) = 8 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasKey) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Key);
          }
          if (hasValue) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Value);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// As in the outer message, each overload merges the input into a new builder and ends in
        /// BuildParsed, which refuses a pair missing its key or value.
        /// </summary>
        public static StringDictionary ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StringDictionary ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StringDictionary ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StringDictionary ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StringDictionary ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StringDictionary ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static StringDictionary ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// There are no lists to freeze, because the pair has only singular fields; the same
        /// instance is returned.
        /// </summary>
        private StringDictionary MakeReadOnly() {
          return this;
        }

        /// <summary>
        /// CreateBuilder(prototype) and ToBuilder start from the given pair without copying it. The
        /// copy is made on the first change.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StringDictionary prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<StringDictionary, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// The builder starts on the shared default pair, marked read-only, so nothing is
          /// allocated until a setter runs.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(StringDictionary cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// This flag is true while result is shared (the default pair, a prototype, or an already
          /// returned pair) and must not be written.
          /// </summary>
          private bool resultIsReadOnly;
          private StringDictionary result;

          /// <summary>
          /// This is copy-on-write, as in the outer builder. The flag is cleared before MergeFrom
          /// because MergeFrom calls this method again; with the flag still set, that call would
          /// copy again and recurse without end.
          /// </summary>
          private StringDictionary PrepareBuilder() {
            if (resultIsReadOnly) {
              StringDictionary original = result;
              result = new StringDictionary();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override StringDictionary MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Clear points back at the shared default pair. Pairs already built keep their values.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A shared result can be handed over as it is. An unshared one is merged into a fresh
          /// builder so the two builders stay independent.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Descriptor; }
          }

          public override StringDictionary DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance; }
          }

          /// <summary>
          /// BuildPartial marks result shared, so a later edit through this builder copies first
          /// and the returned pair stays fixed. It does not check that key and value are set.
          /// </summary>
          public override StringDictionary BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// A pair takes the typed merge below; any other IMessage goes to the base class's
          /// generic merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is StringDictionary) {
              return MergeFrom((StringDictionary) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// The key and value of other overwrite ours only when set there. Unset ones leave ours
          /// as they are, and unknown fields are merged.
          /// </summary>
          public override Builder MergeFrom(StringDictionary other) {
            if (other == global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasKey) {
              Key = other.Key;
            }
            if (other.HasValue) {
              Value = other.Value;
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// This reads until the input ends or an end-group tag. A key or value seen twice keeps
          /// its last value.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A named field is mapped to its tag through the sorted arrays; an unrecognised name
              // is kept as an unknown field and skipped.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_stringDictionaryFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _stringDictionaryFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 without a name is invalid and aborts the parse.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes this pair inside an enclosing group. The unknown
                  // fields read so far are stored first.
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
                  // ReadString fills key_ through the reference and returns whether a value was
                  // read, which sets the has-flag.
                  result.hasKey = input.ReadString(ref result.key_);
                  break;
                }
                case 18: {
                  result.hasValue = input.ReadString(ref result.value_);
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
          /// Reads go straight to result and never trigger copy-on-write.
          /// </summary>
          public bool HasKey {
            get { return result.hasKey; }
          }
          public string Key {
            get { return result.Key; }
            set { SetKey(value); }
          }
          /// <summary>
          /// Null is refused before PrepareBuilder, so a failed call changes nothing.
          /// </summary>
          public Builder SetKey(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasKey = true;
            result.key_ = value;
            return this;
          }
          /// <summary>
          /// Clearing resets the flag and value together, so the key drops out of both writing and
          /// sizing.
          /// </summary>
          public Builder ClearKey() {
            PrepareBuilder();
            result.hasKey = false;
            result.key_ = "";
            return this;
          }

          public bool HasValue {
            get { return result.hasValue; }
          }
          public string Value {
            get { return result.Value; }
            set { SetValue(value); }
          }
          /// <summary>
          /// Null is refused before PrepareBuilder; otherwise this marks the value as set even when
          /// it is empty.
          /// </summary>
          public Builder SetValue(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasValue = true;
            result.value_ = value;
            return this;
          }
          /// <summary>
          /// Resetting the value makes the pair fail IsInitialized until it is set again.
          /// </summary>
          public Builder ClearValue() {
            PrepareBuilder();
            result.hasValue = false;
            result.value_ = "";
            return this;
          }

        }
        /// <summary>
        /// Reading the descriptor holder's Descriptor makes its static setup run before this nested
        /// type is used. The comparison result is unused.
        /// </summary>
        static StringDictionary() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.Descriptor, null);
        }
      }

    }
    #endregion

    /// <summary>
    /// Each singular string keeps a has-flag beside a value that starts as "", so getters never
    /// return null.
    /// </summary>
    public const int DefaultLanguageFieldNumber = 1;
    private bool hasDefaultLanguage;
    private string defaultLanguage_ = "";
    public bool HasDefaultLanguage {
      get { return hasDefaultLanguage; }
    }
    public string DefaultLanguage {
      get { return defaultLanguage_; }
    }

    public const int BenefitUrlFieldNumber = 2;
    private bool hasBenefitUrl;
    private string benefitUrl_ = "";
    public bool HasBenefitUrl {
      get { return hasBenefitUrl; }
    }
    public string BenefitUrl {
      get { return benefitUrl_; }
    }

    public const int EnrollUrlFieldNumber = 3;
    private bool hasEnrollUrl;
    private string enrollUrl_ = "";
    public bool HasEnrollUrl {
      get { return hasEnrollUrl; }
    }
    public string EnrollUrl {
      get { return enrollUrl_; }
    }

    public const int RedirectUrlFieldNumber = 4;
    private bool hasRedirectUrl;
    private string redirectUrl_ = "";
    public bool HasRedirectUrl {
      get { return hasRedirectUrl; }
    }
    public string RedirectUrl {
      get { return redirectUrl_; }
    }

    /// <summary>
    /// Byte fields start as ByteString.Empty rather than null. The flag alone tells an unset icon
    /// from an empty one.
    /// </summary>
    public const int IconDataFieldNumber = 5;
    private bool hasIconData;
    private pb::ByteString iconData_ = pb::ByteString.Empty;
    public bool HasIconData {
      get { return hasIconData; }
    }
    public pb::ByteString IconData {
      get { return iconData_; }
    }

    public const int IconDataEnrollFieldNumber = 6;
    private bool hasIconDataEnroll;
    private pb::ByteString iconDataEnroll_ = pb::ByteString.Empty;
    public bool HasIconDataEnroll {
      get { return hasIconDataEnroll; }
    }
    public pb::ByteString IconDataEnroll {
      get { return iconDataEnroll_; }
    }

    public const int TitlesFieldNumber = 7;
    /// <summary>
    /// These are repeated pairs. The four lists share the element type but have distinct field
    /// numbers, 7 to 10. MakeReadOnly freezes each list, and the getter wraps it read-only for
    /// holders of a built message.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> titles_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> TitlesList {
      get { return pbc::Lists.AsReadOnly(titles_); }
    }
    public int TitlesCount {
      get { return titles_.Count; }
    }
    /// <summary>
    /// The index must be in 0..TitlesCount-1; the list indexer rejects anything else.
    /// </summary>
    public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetTitles(int index) {
      return titles_[index];
    }

    public const int TitlesEnrollFieldNumber = 8;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> titlesEnroll_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> TitlesEnrollList {
      get { return pbc::Lists.AsReadOnly(titlesEnroll_); }
    }
    public int TitlesEnrollCount {
      get { return titlesEnroll_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetTitlesEnroll(int index) {
      return titlesEnroll_[index];
    }

    public const int DescriptionsFieldNumber = 9;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> descriptions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> DescriptionsList {
      get { return pbc::Lists.AsReadOnly(descriptions_); }
    }
    public int DescriptionsCount {
      get { return descriptions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetDescriptions(int index) {
      return descriptions_[index];
    }

    public const int DescriptionsEnrollFieldNumber = 10;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> descriptionsEnroll_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> DescriptionsEnrollList {
      get { return pbc::Lists.AsReadOnly(descriptionsEnroll_); }
    }
    public int DescriptionsEnrollCount {
      get { return descriptionsEnroll_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetDescriptionsEnroll(int index) {
      return descriptionsEnroll_[index];
    }

    /// <summary>
    /// Field 11 is the only singular field that IsInitialized does not require.
    /// </summary>
    public const int OneBenefitUrlFieldNumber = 11;
    private bool hasOneBenefitUrl;
    private string oneBenefitUrl_ = "";
    public bool HasOneBenefitUrl {
      get { return hasOneBenefitUrl; }
    }
    public string OneBenefitUrl {
      get { return oneBenefitUrl_; }
    }

    /// <summary>
    /// The six singular fields other than one_benefit_url are required, and every pair in all four
    /// lists must have its key and value. For example, a single title pair holding only a key makes
    /// the whole message report false. Empty lists pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDefaultLanguage) return false;
        if (!hasBenefitUrl) return false;
        if (!hasEnrollUrl) return false;
        if (!hasRedirectUrl) return false;
        if (!hasIconData) return false;
        if (!hasIconDataEnroll) return false;
        foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in TitlesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in TitlesEnrollList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in DescriptionsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in DescriptionsEnrollList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, so one_benefit_url (11) follows the four lists.
    /// Each singular field is written only when its flag is set. CalcSerializedSize runs first and
    /// fills the size cache.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _bplusServiceCapabilityFieldNames;
      if (hasDefaultLanguage) {
        output.WriteString(1, field_names[1], DefaultLanguage);
      }
      if (hasBenefitUrl) {
        output.WriteString(2, field_names[0], BenefitUrl);
      }
      if (hasEnrollUrl) {
        output.WriteString(3, field_names[4], EnrollUrl);
      }
      if (hasRedirectUrl) {
        output.WriteString(4, field_names[8], RedirectUrl);
      }
      if (hasIconData) {
        // The icon bytes go out as one length-prefixed block. They are still written when the flag
        // is set but the block is empty, which costs 2 bytes.
        output.WriteBytes(5, field_names[5], IconData);
      }
      if (hasIconDataEnroll) {
        output.WriteBytes(6, field_names[6], IconDataEnroll);
      }
      // An empty list writes nothing. Otherwise each pair goes out as its own entry with a tag, a
      // length and the pair's bytes, in list order.
      if (titles_.Count > 0) {
        output.WriteMessageArray(7, field_names[9], titles_);
      }
      if (titlesEnroll_.Count > 0) {
        output.WriteMessageArray(8, field_names[10], titlesEnroll_);
      }
      if (descriptions_.Count > 0) {
        output.WriteMessageArray(9, field_names[2], descriptions_);
      }
      if (descriptionsEnroll_.Count > 0) {
        output.WriteMessageArray(10, field_names[3], descriptionsEnroll_);
      }
      if (hasOneBenefitUrl) {
        output.WriteString(11, field_names[7], OneBenefitUrl);
      }
      // Unknown fields kept from parsing are written last, so a round trip preserves them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed". Nothing in this class resets the cache, so it relies on the
    /// fields not changing after the first measurement.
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
    /// The result sums the encoded length of every set field, every pair in the four lists and the
    /// unknown fields. For example, DefaultLanguage "en" alone gives 1 tag byte + 1 length byte + 2
    /// = 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDefaultLanguage) {
        size += pb::CodedOutputStream.ComputeStringSize(1, DefaultLanguage);
      }
      if (hasBenefitUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(2, BenefitUrl);
      }
      if (hasEnrollUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(3, EnrollUrl);
      }
      if (hasRedirectUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(4, RedirectUrl);
      }
      // ComputeBytesSize counts the tag, the length prefix and the bytes. For example, a 300-byte
      // icon needs a two-byte length varint, giving 1 + 2 + 300 = 303.
      if (hasIconData) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, IconData);
      }
      if (hasIconDataEnroll) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, IconDataEnroll);
      }
      // Each pair is counted with its tag and length prefix. For example, the 8-byte pair with key
      // "en" and value "Hi" costs 1 + 1 + 8 = 10.
      foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in TitlesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in TitlesEnrollList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in DescriptionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary element in DescriptionsEnrollList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      if (hasOneBenefitUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(11, OneBenefitUrl);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a new builder and ends in BuildParsed. That
    /// step refuses a message whose IsInitialized is false, including one with an incomplete pair.
    /// </summary>
    public static BplusServiceCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This reads a length prefix and then only that many bytes, so messages can follow one another
    /// on one stream.
    /// </summary>
    public static BplusServiceCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BplusServiceCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BplusServiceCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes all four lists in place and returns the same instance. It is called when a
    /// builder hands out its result.
    /// </summary>
    private BplusServiceCapability MakeReadOnly() {
      titles_.MakeReadOnly();
      titlesEnroll_.MakeReadOnly();
      descriptions_.MakeReadOnly();
      descriptionsEnroll_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) reuse the given message until the first change makes
    /// a copy.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BplusServiceCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BplusServiceCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default instance, marked read-only, so no allocation
      /// happens until an edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BplusServiceCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result is shared: the default instance, a prototype, or a message
      /// already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private BplusServiceCapability result;

      /// <summary>
      /// This is copy-on-write. A shared result is replaced by a new empty message, and the old
      /// content is merged into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// this method again; left set, that call would copy again without end. Every mutating member
      /// calls this first.
      /// </summary>
      private BplusServiceCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          BplusServiceCapability original = result;
          result = new BplusServiceCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BplusServiceCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear returns the builder to the shared default instance. Messages already built keep
      /// their content.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is passed to the new builder as it is. An unshared one is merged into a
      /// fresh builder so the original and the clone change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Descriptor; }
      }

      public override BplusServiceCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.BplusServiceCapability.DefaultInstance; }
      }

      /// <summary>
      /// BuildPartial freezes the lists and marks result shared, so later edits copy first and the
      /// returned message never changes. It does not check required fields, and with no edit in
      /// between it returns the same instance again.
      /// </summary>
      public override BplusServiceCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed merge below; any other IMessage goes to the
      /// base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BplusServiceCapability) {
          return MergeFrom((BplusServiceCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A singular field in other overwrites ours only when set there, and the four lists are
      /// appended. For example, ours with DefaultLanguage "en" and one title, merged with other
      /// holding DefaultLanguage "de" and two titles, gives "de" and three titles.
      /// </summary>
      public override Builder MergeFrom(BplusServiceCapability other) {
        if (other == global::Elravo.Common.Descriptor.Device.BplusServiceCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDefaultLanguage) {
          DefaultLanguage = other.DefaultLanguage;
        }
        if (other.HasBenefitUrl) {
          BenefitUrl = other.BenefitUrl;
        }
        if (other.HasEnrollUrl) {
          EnrollUrl = other.EnrollUrl;
        }
        if (other.HasRedirectUrl) {
          RedirectUrl = other.RedirectUrl;
        }
        if (other.HasIconData) {
          IconData = other.IconData;
        }
        if (other.HasIconDataEnroll) {
          IconDataEnroll = other.IconDataEnroll;
        }
        // Other's pairs go after ours, so merging the same message twice lists each pair twice.
        if (other.titles_.Count != 0) {
          result.titles_.Add(other.titles_);
        }
        if (other.titlesEnroll_.Count != 0) {
          result.titlesEnroll_.Add(other.titlesEnroll_);
        }
        if (other.descriptions_.Count != 0) {
          result.descriptions_.Add(other.descriptions_);
        }
        if (other.descriptionsEnroll_.Count != 0) {
          result.descriptionsEnroll_.Add(other.descriptionsEnroll_);
        }
        if (other.HasOneBenefitUrl) {
          OneBenefitUrl = other.OneBenefitUrl;
        }
        // Unknown fields from other are combined with ours, not substituted.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This reads until the input ends or an end-group tag. Singular fields keep their last
      /// value, and each list grows by every entry read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field named instead of numbered is mapped to its tag through the sorted arrays. For
          // example, "icon_data" at index 5 selects tag 42. An unrecognised name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bplusServiceCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bplusServiceCapabilityFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created on first need and seeded with those already
              // held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never valid and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The unknown fields
              // read so far are stored before returning.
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
              result.hasDefaultLanguage = input.ReadString(ref result.defaultLanguage_);
              break;
            }
            case 18: {
              result.hasBenefitUrl = input.ReadString(ref result.benefitUrl_);
              break;
            }
            case 26: {
              result.hasEnrollUrl = input.ReadString(ref result.enrollUrl_);
              break;
            }
            case 34: {
              result.hasRedirectUrl = input.ReadString(ref result.redirectUrl_);
              break;
            }
            case 42: {
              // ReadBytes fills iconData_ through the reference and returns whether a value was
              // read, which becomes the has-flag.
              result.hasIconData = input.ReadBytes(ref result.iconData_);
              break;
            }
            case 50: {
              result.hasIconDataEnroll = input.ReadBytes(ref result.iconDataEnroll_);
              break;
            }
            case 58: {
              // Each entry is parsed as a pair, using the default pair as its template, and
              // appended to titles_. The extension registry is passed on to that parse.
              input.ReadMessageArray(tag, field_name, result.titles_, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.titlesEnroll_, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              input.ReadMessageArray(tag, field_name, result.descriptions_, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 82: {
              input.ReadMessageArray(tag, field_name, result.descriptionsEnroll_, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            // one_benefit_url arrives under tag 90, which is field 11.
            case 90: {
              result.hasOneBenefitUrl = input.ReadString(ref result.oneBenefitUrl_);
              break;
            }
          }
        }

        // Unknown fields gathered during the read are stored only if any appeared.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result and never trigger copy-on-write.
      /// </summary>
      public bool HasDefaultLanguage {
        get { return result.hasDefaultLanguage; }
      }
      public string DefaultLanguage {
        get { return result.DefaultLanguage; }
        set { SetDefaultLanguage(value); }
      }
      /// <summary>
      /// Null is refused before PrepareBuilder, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetDefaultLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDefaultLanguage = true;
        result.defaultLanguage_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the flag and the value together, so the field is dropped from writing and
      /// sizing and makes IsInitialized false.
      /// </summary>
      public Builder ClearDefaultLanguage() {
        PrepareBuilder();
        result.hasDefaultLanguage = false;
        result.defaultLanguage_ = "";
        return this;
      }

      public bool HasBenefitUrl {
        get { return result.hasBenefitUrl; }
      }
      public string BenefitUrl {
        get { return result.BenefitUrl; }
        set { SetBenefitUrl(value); }
      }
      public Builder SetBenefitUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBenefitUrl = true;
        result.benefitUrl_ = value;
        return this;
      }
      public Builder ClearBenefitUrl() {
        PrepareBuilder();
        result.hasBenefitUrl = false;
        result.benefitUrl_ = "";
        return this;
      }

      public bool HasEnrollUrl {
        get { return result.hasEnrollUrl; }
      }
      public string EnrollUrl {
        get { return result.EnrollUrl; }
        set { SetEnrollUrl(value); }
      }
      public Builder SetEnrollUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnrollUrl = true;
        result.enrollUrl_ = value;
        return this;
      }
      public Builder ClearEnrollUrl() {
        PrepareBuilder();
        result.hasEnrollUrl = false;
        result.enrollUrl_ = "";
        return this;
      }

      public bool HasRedirectUrl {
        get { return result.hasRedirectUrl; }
      }
      public string RedirectUrl {
        get { return result.RedirectUrl; }
        set { SetRedirectUrl(value); }
      }
      public Builder SetRedirectUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRedirectUrl = true;
        result.redirectUrl_ = value;
        return this;
      }
      public Builder ClearRedirectUrl() {
        PrepareBuilder();
        result.hasRedirectUrl = false;
        result.redirectUrl_ = "";
        return this;
      }

      public bool HasIconData {
        get { return result.hasIconData; }
      }
      public pb::ByteString IconData {
        get { return result.IconData; }
        set { SetIconData(value); }
      }
      /// <summary>
      /// Null is refused before any copy; an empty ByteString is accepted and marks the field as
      /// set.
      /// </summary>
      public Builder SetIconData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIconData = true;
        result.iconData_ = value;
        return this;
      }
      /// <summary>
      /// The value resets to ByteString.Empty, never null, so IconData getters keep returning a
      /// usable value.
      /// </summary>
      public Builder ClearIconData() {
        PrepareBuilder();
        result.hasIconData = false;
        result.iconData_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasIconDataEnroll {
        get { return result.hasIconDataEnroll; }
      }
      public pb::ByteString IconDataEnroll {
        get { return result.IconDataEnroll; }
        set { SetIconDataEnroll(value); }
      }
      public Builder SetIconDataEnroll(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIconDataEnroll = true;
        result.iconDataEnroll_ = value;
        return this;
      }
      public Builder ClearIconDataEnroll() {
        PrepareBuilder();
        result.hasIconDataEnroll = false;
        result.iconDataEnroll_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// This returns the builder's live list after copy-on-write, so edits made through it change
      /// what Build returns. A built message only exposes a read-only wrapper.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> TitlesList {
        get { return PrepareBuilder().titles_; }
      }
      public int TitlesCount {
        get { return result.TitlesCount; }
      }
      public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetTitles(int index) {
        return result.GetTitles(index);
      }
      /// <summary>
      /// The index must already exist in the list. Null is refused before any copy.
      /// </summary>
      public Builder SetTitles(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.titles_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at once, so this fails for a pair missing key or value. That
      /// builder's later edits copy its result first and do not reach this list.
      /// </summary>
      public Builder SetTitles(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.titles_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The pair is appended as given; its completeness is checked only by IsInitialized on the
      /// whole message.
      /// </summary>
      public Builder AddTitles(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.titles_.Add(value);
        return this;
      }
      public Builder AddTitles(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.titles_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Every element of values is appended in order after the existing titles.
      /// </summary>
      public Builder AddRangeTitles(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.titles_.Add(values);
        return this;
      }
      /// <summary>
      /// Clear empties only this builder's copy; built messages keep theirs.
      /// </summary>
      public Builder ClearTitles() {
        PrepareBuilder();
        result.titles_.Clear();
        return this;
      }

      /// <summary>
      /// This is the live list for field 8, with the same copy-on-write rule as TitlesList.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> TitlesEnrollList {
        get { return PrepareBuilder().titlesEnroll_; }
      }
      public int TitlesEnrollCount {
        get { return result.TitlesEnrollCount; }
      }
      public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetTitlesEnroll(int index) {
        return result.GetTitlesEnroll(index);
      }
      public Builder SetTitlesEnroll(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.titlesEnroll_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder overload builds the pair now, so later changes to that builder do not reach
      /// this list.
      /// </summary>
      public Builder SetTitlesEnroll(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.titlesEnroll_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTitlesEnroll(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.titlesEnroll_.Add(value);
        return this;
      }
      public Builder AddTitlesEnroll(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.titlesEnroll_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// The values are appended after the existing entries of field 8.
      /// </summary>
      public Builder AddRangeTitlesEnroll(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.titlesEnroll_.Add(values);
        return this;
      }
      public Builder ClearTitlesEnroll() {
        PrepareBuilder();
        result.titlesEnroll_.Clear();
        return this;
      }

      /// <summary>
      /// This is the live list for field 9, with the same rules as the other three pair lists.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> DescriptionsList {
        get { return PrepareBuilder().descriptions_; }
      }
      public int DescriptionsCount {
        get { return result.DescriptionsCount; }
      }
      public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetDescriptions(int index) {
        return result.GetDescriptions(index);
      }
      public Builder SetDescriptions(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.descriptions_[index] = value;
        return this;
      }
      /// <summary>
      /// The pair is built at once; a pair missing key or value fails here rather than at
      /// IsInitialized.
      /// </summary>
      public Builder SetDescriptions(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.descriptions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDescriptions(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.descriptions_.Add(value);
        return this;
      }
      public Builder AddDescriptions(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.descriptions_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// The values are appended in order after the existing descriptions.
      /// </summary>
      public Builder AddRangeDescriptions(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.descriptions_.Add(values);
        return this;
      }
      public Builder ClearDescriptions() {
        PrepareBuilder();
        result.descriptions_.Clear();
        return this;
      }

      /// <summary>
      /// This is the live list for field 10; edits through it reach the builder's copy directly.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> DescriptionsEnrollList {
        get { return PrepareBuilder().descriptionsEnroll_; }
      }
      public int DescriptionsEnrollCount {
        get { return result.DescriptionsEnrollCount; }
      }
      public global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary GetDescriptionsEnroll(int index) {
        return result.GetDescriptionsEnroll(index);
      }
      public Builder SetDescriptionsEnroll(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.descriptionsEnroll_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder overload builds the pair at once, so later edits to that builder stay out of
      /// this list.
      /// </summary>
      public Builder SetDescriptionsEnroll(int index, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.descriptionsEnroll_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDescriptionsEnroll(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.descriptionsEnroll_.Add(value);
        return this;
      }
      public Builder AddDescriptionsEnroll(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.descriptionsEnroll_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// The values are appended after the existing entries of field 10.
      /// </summary>
      public Builder AddRangeDescriptionsEnroll(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.descriptionsEnroll_.Add(values);
        return this;
      }
      /// <summary>
      /// Clear empties only the builder's list; messages already built are unaffected.
      /// </summary>
      public Builder ClearDescriptionsEnroll() {
        PrepareBuilder();
        result.descriptionsEnroll_.Clear();
        return this;
      }

      public bool HasOneBenefitUrl {
        get { return result.hasOneBenefitUrl; }
      }
      public string OneBenefitUrl {
        get { return result.OneBenefitUrl; }
        set { SetOneBenefitUrl(value); }
      }
      /// <summary>
      /// Null is refused before PrepareBuilder. This field is optional, so clearing it never
      /// affects IsInitialized.
      /// </summary>
      public Builder SetOneBenefitUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOneBenefitUrl = true;
        result.oneBenefitUrl_ = value;
        return this;
      }
      public Builder ClearOneBenefitUrl() {
        PrepareBuilder();
        result.hasOneBenefitUrl = false;
        result.oneBenefitUrl_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading the descriptor holder's Descriptor forces its static setup to run before this type
    /// is used. The comparison result is discarded.
    /// </summary>
    static BplusServiceCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
