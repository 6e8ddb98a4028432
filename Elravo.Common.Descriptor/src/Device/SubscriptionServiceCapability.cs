/*
 * Implements a protocol-buffer message, SubscriptionServiceCapability, with fourteen fields:
 * single string and byte fields, plus six repeated lists of two nested key/value entry messages,
 * StringDictionary (string value) and BytesDictionary (byte value). Each message is immutable once
 * built and is made or changed only through its nested Builder. A Builder shares its starting
 * message until the first write and copies it then; after BuildPartial it copies again before any
 * further change. Binary input enters through Builder.MergeFrom(ICodedInputStream), which routes
 * each tag to a field and keeps unrecognized tags as unknown fields, while output leaves through
 * WriteTo, which first fills the memoized SerializedSize. Descriptors and accessor tables come
 * from the Proto.SubscriptionServiceCapability holder, which each static constructor touches.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SubscriptionServiceCapability : pb::GeneratedMessage<SubscriptionServiceCapability, SubscriptionServiceCapability.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from this class: the shared default
    /// instance and the fresh working copies that Builder.PrepareBuilder makes before its first
    /// write.
    /// </summary>
    private SubscriptionServiceCapability() { }
    /// <summary>
    /// Created and frozen once during static initialization. MakeReadOnly freezes its six lists, so
    /// the empty message shared by every new Builder, every Clear call and DefaultInstanceForType
    /// cannot gain elements.
    /// </summary>
    private static readonly SubscriptionServiceCapability defaultInstance = new SubscriptionServiceCapability().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom looks them up with
    /// Array.BinarySearch. A name inserted out of order would make lookups miss and send that field
    /// to unknown fields. Index i here pairs with index i of the tag array below.
    /// </summary>
    private static readonly string[] _subscriptionServiceCapabilityFieldNames = new string[] { "benefit_page", "default_language", "learn_more_page", "new_benefit_page", "service_banner_images", "service_descriptions", "service_icon_data", "service_introduction_descriptions", "service_introduction_illustration", "service_introduction_illustrations", "service_introduction_titles", "service_redirect_url", "service_titles", "subscription_benefit_page" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, or-ed with wire type 2 for
    /// length-delimited data, in the same order as the names. For example "benefit_page" is field
    /// 11, so 11*8+2 = 90, and "new_benefit_page" is field 17, giving 138.
    /// </summary>
    private static readonly uint[] _subscriptionServiceCapabilityFieldTags = new uint[] { 90, 10, 98, 138, 130, 26, 34, 66, 50, 122, 58, 42, 18, 146 };
    
    /// <summary>
    /// The empty, frozen message. Builder.MergeFrom returns at once when handed this instance,
    /// since it holds nothing to copy.
    /// </summary>
    public static SubscriptionServiceCapability DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Returns the same shared empty instance as the static property, for callers holding only an
    /// instance.
    /// </summary>
    public override SubscriptionServiceCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SubscriptionServiceCapability ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Returns the descriptor built by the Proto holder class. Builder.DescriptorForType returns
    /// the same object through this property.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor; }
    }
    
    /// <summary>
    /// Accessor table from the same holder. The GeneratedMessage base class uses it to reach fields
    /// by descriptor rather than through the typed properties here.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SubscriptionServiceCapability, SubscriptionServiceCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class StringDictionary : pb::GeneratedMessage<StringDictionary, StringDictionary.Builder> {
        /// <summary>
        /// A key/value entry with a string key and a string value. It is the element type of the
        /// four text lists of the outer message, and IsInitialized requires both fields. Like the
        /// outer type, it is constructed privately and changed only through its Builder.
        /// </summary>
        private StringDictionary() { }
        /// <summary>
        /// The frozen empty entry. Every new entry Builder starts from it, and parsing uses it as
        /// the template for each nested entry.
        /// </summary>
        private static readonly StringDictionary defaultInstance = new StringDictionary().MakeReadOnly();
        /// <summary>
        /// Sorted for BinarySearch: "key" comes before "value" ordinally, so index 0 maps to tag 10
        /// and index 1 to tag 18 in the array below.
        /// </summary>
        private static readonly string[] _stringDictionaryFieldNames = new string[] { "key", "value" };
        /// <summary>
        /// Tag 10 is field 1 as length-delimited (1*8+2) and tag 18 is field 2 (2*8+2). The parse
        /// switch uses the same two values.
        /// </summary>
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
          get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<StringDictionary, StringDictionary.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__FieldAccessorTable; }
        }
        
        public const int KeyFieldNumber = 1;
        /// <summary>
        /// The flag records presence apart from the value. A key explicitly set to "" and a key
        /// never set both leave key_ equal to "", so only the flag decides whether WriteTo emits
        /// field 1.
        /// </summary>
        private bool hasKey;
        private string key_ = "";
        public bool HasKey {
          get { return hasKey; }
        }
        public string Key {
          get { return key_; }
        }
        
        public const int ValueFieldNumber = 2;
        /// <summary>
        /// Same presence rule as hasKey: value_ stays "" when unset, and the flag alone decides
        /// IsInitialized and whether field 2 is written.
        /// </summary>
        private bool hasValue;
        private string value_ = "";
        public bool HasValue {
          get { return hasValue; }
        }
        public string Value {
          get { return value_; }
        }
        
        /// <summary>
        /// Both fields are required, so an entry missing either key or value is reported as
        /// uninitialized. The outer message's IsInitialized then fails if any list holds such an
        /// entry.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasKey) return false;
            if (!hasValue) return false;
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          // Reading SerializedSize here computes the size and stores it in memoizedSerializedSize
          // before any bytes are written.
          int size = SerializedSize;
          string[] field_names = _stringDictionaryFieldNames;
          if (hasKey) {
            // Fields are written in field-number order, each only when its presence flag is set.
            // The name argument is taken by index from the sorted name array.
            output.WriteString(1, field_names[0], Key);
          }
          if (hasValue) {
            output.WriteString(2, field_names[1], Value);
          }
          // Fields read during parsing that matched no case are written back after the known ones.
          // A message parsed and rewritten therefore keeps data that has no property here.
          UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// -1 marks "not yet computed", since any real size is zero or more. Nothing in this class
        /// resets the cache. A message is not changed after BuildPartial hands it out, because the
        /// Builder copies before its next write.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // On a cache miss the full calculation runs once and stores its result, so repeated
            // WriteTo calls measure only once.
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Sums the encoded size of each present field plus unknown fields and stores the total.
        /// For a key of "en", one tag byte, one length byte and two data bytes give 4. A value of
        /// "Hi" adds another 4, so the entry measures 8.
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
          // Stored only after the full sum, so the sentinel stays -1 until a complete figure
          // exists.
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Each ParseFrom and ParseDelimitedFrom overload makes a new empty Builder, merges the
        /// whole input into it, and returns the result of BuildParsed. The extensionRegistry
        /// overloads pass the registry down to the tag loop.
        /// </summary>
        public static StringDictionary ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StringDictionary ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static StringDictionary ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StringDictionary ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static StringDictionary ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// The delimited forms read a varint length prefix and then a message of that length, so
        /// several entries can be read one after another from one stream.
        /// </summary>
        public static StringDictionary ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static StringDictionary ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static StringDictionary ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// There are no repeated fields to freeze, so marking read-only just returns the same
        /// object. The fields are private and only the nested Builder writes them.
        /// </summary>
        private StringDictionary MakeReadOnly() {
          return this;
        }
        
        /// <summary>
        /// A new Builder starts by sharing DefaultInstance and copies it only on the first change.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The Builder shares this entry rather than copying it, so ToBuilder is cheap. The first
        /// setter or merge copies the fields into a fresh instance, leaving this one unchanged.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StringDictionary prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<StringDictionary, Builder> {
          /// <summary>
          /// True while result may be shared with others: the default instance, a prototype, or an
          /// entry already returned by BuildPartial. Every mutating method calls PrepareBuilder,
          /// which copies while this is true.
          /// </summary>
          private bool resultIsReadOnly;
          private StringDictionary result;
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Points at the shared default with the read-only flag set, so nothing is allocated
          /// until a value is written.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// Wraps an existing entry without copying. The read-only flag makes the first write copy
          /// it, so the prototype passed to CreateBuilder is never altered.
          /// </summary>
          internal Builder(StringDictionary cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// The copy-on-write step: when result is shared, it is replaced by a new private
          /// instance and the old fields are merged in. From then on result belongs to this Builder
          /// alone. The method returns the working instance.
          /// </summary>
          private StringDictionary PrepareBuilder() {
            if (resultIsReadOnly) {
              StringDictionary original = result;
              result = new StringDictionary();
              // The flag must be cleared before MergeFrom(original) runs, because MergeFrom itself
              // calls PrepareBuilder. With the flag still true, that call would copy again and
              // recurse without end.
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          /// <summary>
          /// Checks the current working or shared entry without forcing a copy.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Calling PrepareBuilder here means the base class always sees this Builder's own
          /// writable copy, never a shared entry.
          /// </summary>
          protected override StringDictionary MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Drops the working copy and points back at the shared empty default. Nothing is
          /// allocated until the next write.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A still-shared result can be shared by the clone too. A private working copy is
          /// instead merged field by field into a new Builder, so later changes to either Builder
          /// do not reach the other.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Descriptor; }
          }
          
          public override StringDictionary DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance; }
          }
          
          /// <summary>
          /// Hands out the working instance itself and sets the read-only flag, so the next change
          /// to this Builder copies first and the returned entry stays as it was. When nothing was
          /// written since the last build, the already shared result is returned unchanged.
          /// </summary>
          public override StringDictionary BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Entries of this type take the typed merge below. Any other message goes to the base
          /// class's descriptor-based merge.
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
          /// Present fields of other overwrite this Builder's values, and absent ones leave them
          /// alone.
          /// </summary>
          public override Builder MergeFrom(StringDictionary other) {
            // The shared default has no fields set, so merging it would change nothing. Returning
            // here also avoids copying a shared result to no purpose.
            if (other == global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasKey) {
              // Assignment goes through the Key setter, which rejects null, prepares the copy and
              // sets hasKey.
              Key = other.Key;
            }
            if (other.HasValue) {
              Value = other.Value;
            }
            // Unknown fields from other are combined with this Builder's, so data kept from one
            // parse survives a merge.
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }
          
          /// <summary>
          /// Without a registry argument, parsing passes the empty registry, so no extensions are
          /// registered for this read.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until the input reports none left. Each recognised field is assigned
          /// straight into result and the rest are gathered as unknown fields. It returns early on
          /// an end-group tag, which ends an enclosing group.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder _unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Some input forms give a field name with a zero tag instead of a numeric tag. The
              // name is mapped back to its tag here so the same switch handles both.
              if(tag == 0 && field_name != null) {
                // An ordinal BinarySearch on the sorted name array: a hit at index i yields tag i
                // from the parallel tag array. For example "value" at index 1 becomes tag 18.
                int field_ordinal = global::System.Array.BinarySearch(_stringDictionaryFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _stringDictionaryFieldTags[field_ordinal];
                else {
                  // The unknown-field builder is made only on first need and is seeded with the
                  // fields already held. It is written back to UnknownFields when the loop ends or
                  // a group ends.
                  if (_unknownFields == null) {
                    _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // Reached only for a zero tag with no name, which no field can carry, so parsing
                  // stops with InvalidProtocolBufferException.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag means this entry was being read as a group. The collected
                  // unknown fields are stored before returning, since the commit after the loop is
                  // skipped.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    if (_unknownFields != null) {
                      this.UnknownFields = _unknownFields.Build();
                    }
                    return this;
                  }
                  if (_unknownFields == null) {
                    _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  // Any tag without a case is stored as an unknown field rather than rejected.
                  // This includes a known field number sent with another wire type: field 1 as a
                  // varint arrives as tag 8.
                  ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  // ReadString fills key_ through the ref parameter and returns whether a value
                  // was read, which becomes the presence flag. A key repeated in the input
                  // replaces the earlier value.
                  result.hasKey = input.ReadString(ref result.key_);
                  break;
                }
                case 18: {
                  // Same pattern for the string value of field 2.
                  result.hasValue = input.ReadString(ref result.value_);
                  break;
                }
              }
            }
            
            // Unknown fields are assigned only when at least one was seen, so a parse without them
            // leaves the existing set untouched.
            if (_unknownFields != null) {
              this.UnknownFields = _unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasKey {
            get { return result.HasKey; }
          }
          public string Key {
            get { return result.Key; }
            set { SetKey(value); }
          }
          public Builder SetKey(string value) {
            // Null is rejected before any copy is made, so a failed call leaves the Builder
            // unchanged. ClearKey is the way to remove the field.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasKey = true;
            result.key_ = value;
            return this;
          }
          /// <summary>
          /// Resets the key to "" and clears the flag, so the entry no longer passes IsInitialized
          /// and WriteTo skips field 1.
          /// </summary>
          public Builder ClearKey() {
            PrepareBuilder();
            result.hasKey = false;
            result.key_ = "";
            return this;
          }
          
          public bool HasValue {
            get { return result.HasValue; }
          }
          public string Value {
            get { return result.Value; }
            set { SetValue(value); }
          }
          public Builder SetValue(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasValue = true;
            result.value_ = value;
            return this;
          }
          /// <summary>
          /// Mirrors ClearKey for field 2, and likewise makes the entry uninitialized.
          /// </summary>
          public Builder ClearValue() {
            PrepareBuilder();
            result.hasValue = false;
            result.value_ = "";
            return this;
          }
        }
        /// <summary>
        /// Reading the Proto holder's Descriptor forces that class's static initialization to run
        /// before code outside this type first uses it. The comparison result itself is discarded.
        /// </summary>
        static StringDictionary() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.Descriptor, null);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class BytesDictionary : pb::GeneratedMessage<BytesDictionary, BytesDictionary.Builder> {
        /// <summary>
        /// Same shape as StringDictionary, except that the value field holds raw bytes as a
        /// ByteString. It is the element type of the introduction-illustrations and banner-images
        /// lists, and both fields are required.
        /// </summary>
        private BytesDictionary() { }
        private static readonly BytesDictionary defaultInstance = new BytesDictionary().MakeReadOnly();
        private static readonly string[] _bytesDictionaryFieldNames = new string[] { "key", "value" };
        /// <summary>
        /// Same tags as the string entry, key 10 and value 18, because both fields are
        /// length-delimited. Only the read and write calls for field 2 differ.
        /// </summary>
        private static readonly uint[] _bytesDictionaryFieldTags = new uint[] { 10, 18 };
        
        public static BytesDictionary DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override BytesDictionary DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override BytesDictionary ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<BytesDictionary, BytesDictionary.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__FieldAccessorTable; }
        }
        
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
        /// <summary>
        /// Starts as the empty ByteString rather than null, so the getter returns a usable value
        /// even when hasValue is false.
        /// </summary>
        private pb::ByteString value_ = pb::ByteString.Empty;
        public bool HasValue {
          get { return hasValue; }
        }
        public pb::ByteString Value {
          get { return value_; }
        }
        
        public override bool IsInitialized {
          get {
            // As with the string entry, a missing key or missing value makes the whole outer
            // message uninitialized.
            if (!hasKey) return false;
            if (!hasValue) return false;
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          // Fills the memoized size before writing, as in the string entry.
          int size = SerializedSize;
          string[] field_names = _bytesDictionaryFieldNames;
          if (hasKey) {
            output.WriteString(1, field_names[0], Key);
          }
          if (hasValue) {
            // WriteBytes emits the tag, a length prefix and the raw bytes, without any text
            // encoding.
            output.WriteBytes(2, field_names[1], Value);
          }
          UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// Same -1 sentinel and never-reset cache as the string entry.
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
          if (hasKey) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Key);
          }
          if (hasValue) {
            // Bytes are measured like strings but without text encoding. A 3-byte value costs one
            // tag byte, one length byte and 3 data bytes, 5 in all. A length of 128 or more needs
            // a second length byte.
            size += pb::CodedOutputStream.ComputeBytesSize(2, Value);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Like the other entry type, every parse overload builds a fresh Builder, merges the input
        /// and returns BuildParsed's result.
        /// </summary>
        public static BytesDictionary ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static BytesDictionary ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static BytesDictionary ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static BytesDictionary ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static BytesDictionary ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static BytesDictionary ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static BytesDictionary ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static BytesDictionary ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static BytesDictionary ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static BytesDictionary ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// As in StringDictionary, there is nothing repeated to freeze, so the same instance is
        /// returned.
        /// </summary>
        private BytesDictionary MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(BytesDictionary prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<BytesDictionary, Builder> {
          /// <summary>
          /// Same meaning as in the string entry's Builder: true while result may be shared.
          /// </summary>
          private bool resultIsReadOnly;
          private BytesDictionary result;
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(BytesDictionary cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// The same copy-on-write scheme as the string entry's Builder. The flag is cleared
          /// before the old fields are merged, so the PrepareBuilder call inside MergeFrom does no
          /// second copy.
          /// </summary>
          private BytesDictionary PrepareBuilder() {
            if (resultIsReadOnly) {
              BytesDictionary original = result;
              result = new BytesDictionary();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override BytesDictionary MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Back to the shared empty default, with no allocation.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// Shares a shared result, or merges a private one into a new Builder, so the two
          /// Builders never share a writable entry.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Descriptor; }
          }
          
          public override BytesDictionary DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.DefaultInstance; }
          }
          
          /// <summary>
          /// After this returns, the next write copies first, so the ByteString in a handed-out
          /// entry is never replaced underneath its holder.
          /// </summary>
          public override BytesDictionary BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is BytesDictionary) {
              return MergeFrom((BytesDictionary) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(BytesDictionary other) {
            // Skips merging the empty default. Otherwise key and value of other overwrite only
            // when they are present there.
            if (other == global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.DefaultInstance) return this;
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
          /// The same tag loop as the string entry, except that field 2 is read as bytes.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder _unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                // Name lookup on the sorted two-name array, mapping "key" to 10 and "value" to 18.
                int field_ordinal = global::System.Array.BinarySearch(_bytesDictionaryFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _bytesDictionaryFieldTags[field_ordinal];
                else {
                  if (_unknownFields == null) {
                    _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // On an end-group tag the gathered unknown fields are saved before the early
                  // return.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    if (_unknownFields != null) {
                      this.UnknownFields = _unknownFields.Build();
                    }
                    return this;
                  }
                  if (_unknownFields == null) {
                    _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  result.hasKey = input.ReadString(ref result.key_);
                  break;
                }
                case 18: {
                  // ReadBytes reads the length-prefixed payload into value_ without text decoding,
                  // and its return value sets hasValue.
                  result.hasValue = input.ReadBytes(ref result.value_);
                  break;
                }
              }
            }
            
            if (_unknownFields != null) {
              this.UnknownFields = _unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasKey {
            get { return result.HasKey; }
          }
          public string Key {
            get { return result.Key; }
            set { SetKey(value); }
          }
          public Builder SetKey(string value) {
            // Null keys are refused before the working copy is prepared.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasKey = true;
            result.key_ = value;
            return this;
          }
          public Builder ClearKey() {
            PrepareBuilder();
            result.hasKey = false;
            result.key_ = "";
            return this;
          }
          
          public bool HasValue {
            get { return result.HasValue; }
          }
          public pb::ByteString Value {
            get { return result.Value; }
            set { SetValue(value); }
          }
          /// <summary>
          /// A null ByteString is rejected. A non-null one, even empty, marks the value present.
          /// </summary>
          public Builder SetValue(pb::ByteString value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasValue = true;
            result.value_ = value;
            return this;
          }
          /// <summary>
          /// Restores the empty ByteString and removes presence, so the entry fails IsInitialized.
          /// </summary>
          public Builder ClearValue() {
            PrepareBuilder();
            result.hasValue = false;
            result.value_ = pb::ByteString.Empty;
            return this;
          }
        }
        /// <summary>
        /// As in the other types, touching the holder's Descriptor makes its static setup run
        /// first.
        /// </summary>
        static BytesDictionary() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.Descriptor, null);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// Field 1, a length-delimited string with tag 10. It is one of the four fields IsInitialized
    /// requires.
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
    
    public const int ServiceTitlesFieldNumber = 2;
    /// <summary>
    /// A PopsicleList stays writable while the Builder fills it and is frozen by MakeReadOnly when
    /// the message is built. No code here reassigns the field, so merging and parsing append to it
    /// in place.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> serviceTitles_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary>();
    /// <summary>
    /// Returns the list object itself rather than a copy. On a built message that list has been
    /// frozen by MakeReadOnly.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceTitlesList {
      get { return serviceTitles_; }
    }
    public int ServiceTitlesCount {
      get { return serviceTitles_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an index outside 0 to Count-1 throws from the list.
    /// </summary>
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceTitles(int index) {
      return serviceTitles_[index];
    }
    
    /// <summary>
    /// Field 3, tag 26. It has the same list handling as the titles list, with string entries.
    /// </summary>
    public const int ServiceDescriptionsFieldNumber = 3;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> serviceDescriptions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceDescriptionsList {
      get { return serviceDescriptions_; }
    }
    public int ServiceDescriptionsCount {
      get { return serviceDescriptions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceDescriptions(int index) {
      return serviceDescriptions_[index];
    }
    
    /// <summary>
    /// Field 4, raw bytes, required by IsInitialized. The empty ByteString default lets the getter
    /// return a value when the field is absent.
    /// </summary>
    public const int ServiceIconDataFieldNumber = 4;
    private bool hasServiceIconData;
    private pb::ByteString serviceIconData_ = pb::ByteString.Empty;
    public bool HasServiceIconData {
      get { return hasServiceIconData; }
    }
    public pb::ByteString ServiceIconData {
      get { return serviceIconData_; }
    }
    
    /// <summary>
    /// Field 5, a string, required. As with the other scalars, its presence flag, not an empty
    /// value, decides whether it is written.
    /// </summary>
    public const int ServiceRedirectUrlFieldNumber = 5;
    private bool hasServiceRedirectUrl;
    private string serviceRedirectUrl_ = "";
    public bool HasServiceRedirectUrl {
      get { return hasServiceRedirectUrl; }
    }
    public string ServiceRedirectUrl {
      get { return serviceRedirectUrl_; }
    }
    
    /// <summary>
    /// Field 6, a single required byte field, separate from the repeated field 15 that holds keyed
    /// illustration entries.
    /// </summary>
    public const int ServiceIntroductionIllustrationFieldNumber = 6;
    private bool hasServiceIntroductionIllustration;
    private pb::ByteString serviceIntroductionIllustration_ = pb::ByteString.Empty;
    public bool HasServiceIntroductionIllustration {
      get { return hasServiceIntroductionIllustration; }
    }
    public pb::ByteString ServiceIntroductionIllustration {
      get { return serviceIntroductionIllustration_; }
    }
    
    /// <summary>
    /// Field 7, a repeated list of string entries with tag 58. Each element must have both key and
    /// value for the message to count as initialized.
    /// </summary>
    public const int ServiceIntroductionTitlesFieldNumber = 7;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> serviceIntroductionTitles_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceIntroductionTitlesList {
      get { return serviceIntroductionTitles_; }
    }
    public int ServiceIntroductionTitlesCount {
      get { return serviceIntroductionTitles_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceIntroductionTitles(int index) {
      return serviceIntroductionTitles_[index];
    }
    
    /// <summary>
    /// Field 8, tag 66, another repeated list of string entries.
    /// </summary>
    public const int ServiceIntroductionDescriptionsFieldNumber = 8;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> serviceIntroductionDescriptions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceIntroductionDescriptionsList {
      get { return serviceIntroductionDescriptions_; }
    }
    public int ServiceIntroductionDescriptionsCount {
      get { return serviceIntroductionDescriptions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceIntroductionDescriptions(int index) {
      return serviceIntroductionDescriptions_[index];
    }
    
    /// <summary>
    /// Field numbers jump from 8 to 11 here. Data for fields 9 and 10 (tags 74 and 82 as
    /// length-delimited) has no case in the parser and is kept as unknown fields.
    /// </summary>
    public const int BenefitPageFieldNumber = 11;
    private bool hasBenefitPage;
    private string benefitPage_ = "";
    public bool HasBenefitPage {
      get { return hasBenefitPage; }
    }
    public string BenefitPage {
      get { return benefitPage_; }
    }
    
    /// <summary>
    /// Field 12, an optional string with tag 98.
    /// </summary>
    public const int LearnMorePageFieldNumber = 12;
    private bool hasLearnMorePage;
    private string learnMorePage_ = "";
    public bool HasLearnMorePage {
      get { return hasLearnMorePage; }
    }
    public string LearnMorePage {
      get { return learnMorePage_; }
    }
    
    /// <summary>
    /// Field 15, a repeated list of byte-valued entries with tag 122. Numbers 13 and 14 are skipped
    /// like 9 and 10.
    /// </summary>
    public const int ServiceIntroductionIllustrationsFieldNumber = 15;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> serviceIntroductionIllustrations_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> ServiceIntroductionIllustrationsList {
      get { return serviceIntroductionIllustrations_; }
    }
    public int ServiceIntroductionIllustrationsCount {
      get { return serviceIntroductionIllustrations_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary GetServiceIntroductionIllustrations(int index) {
      return serviceIntroductionIllustrations_[index];
    }
    
    /// <summary>
    /// Field 16, tag 130. From here on the tags exceed 127, so each takes two bytes on the wire.
    /// </summary>
    public const int ServiceBannerImagesFieldNumber = 16;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> serviceBannerImages_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> ServiceBannerImagesList {
      get { return serviceBannerImages_; }
    }
    public int ServiceBannerImagesCount {
      get { return serviceBannerImages_.Count; }
    }
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary GetServiceBannerImages(int index) {
      return serviceBannerImages_[index];
    }
    
    /// <summary>
    /// Field 17, an optional string written with a two-byte tag, 138.
    /// </summary>
    public const int NewBenefitPageFieldNumber = 17;
    private bool hasNewBenefitPage;
    private string newBenefitPage_ = "";
    public bool HasNewBenefitPage {
      get { return hasNewBenefitPage; }
    }
    public string NewBenefitPage {
      get { return newBenefitPage_; }
    }
    
    /// <summary>
    /// Field 18, an optional string with tag 146. It is the highest field number and the last known
    /// field WriteTo emits.
    /// </summary>
    public const int SubscriptionBenefitPageFieldNumber = 18;
    private bool hasSubscriptionBenefitPage;
    private string subscriptionBenefitPage_ = "";
    public bool HasSubscriptionBenefitPage {
      get { return hasSubscriptionBenefitPage; }
    }
    public string SubscriptionBenefitPage {
      get { return subscriptionBenefitPage_; }
    }
    
    /// <summary>
    /// Requires four scalar fields (default language, icon data, redirect URL and the single
    /// introduction illustration) and then every element of all six lists to be initialized, which
    /// for each entry means key and value both set. The page-string fields are optional, and an
    /// empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDefaultLanguage) return false;
        if (!hasServiceIconData) return false;
        if (!hasServiceRedirectUrl) return false;
        if (!hasServiceIntroductionIllustration) return false;
        // Lists are checked in field-number order, and the first incomplete entry ends the check
        // with false.
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceTitlesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceDescriptionsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceIntroductionTitlesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceIntroductionDescriptionsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary element in ServiceIntroductionIllustrationsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary element in ServiceBannerImagesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields and non-empty lists in ascending field number, then unknown fields.
    /// The name index for each field comes from its place in the sorted array, not its number:
    /// field 1 uses names[1], field 2 uses names[12], and field 11 uses names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before output begins, walking every list entry once.
      int size = SerializedSize;
      string[] field_names = _subscriptionServiceCapabilityFieldNames;
      if (hasDefaultLanguage) {
        output.WriteString(1, field_names[1], DefaultLanguage);
      }
      // Repeated fields have no presence flag, so an empty list writes nothing. Each element is
      // written as its own tagged, length-prefixed message.
      if (serviceTitles_.Count > 0) {
        output.WriteMessageArray(2, field_names[12], serviceTitles_);
      }
      if (serviceDescriptions_.Count > 0) {
        output.WriteMessageArray(3, field_names[5], serviceDescriptions_);
      }
      // The icon bytes are written only when the flag is set, even though IsInitialized demands
      // them.
      if (hasServiceIconData) {
        output.WriteBytes(4, field_names[6], ServiceIconData);
      }
      if (hasServiceRedirectUrl) {
        output.WriteString(5, field_names[11], ServiceRedirectUrl);
      }
      if (hasServiceIntroductionIllustration) {
        output.WriteBytes(6, field_names[8], ServiceIntroductionIllustration);
      }
      if (serviceIntroductionTitles_.Count > 0) {
        output.WriteMessageArray(7, field_names[10], serviceIntroductionTitles_);
      }
      if (serviceIntroductionDescriptions_.Count > 0) {
        output.WriteMessageArray(8, field_names[7], serviceIntroductionDescriptions_);
      }
      if (hasBenefitPage) {
        output.WriteString(11, field_names[0], BenefitPage);
      }
      if (hasLearnMorePage) {
        output.WriteString(12, field_names[2], LearnMorePage);
      }
      if (serviceIntroductionIllustrations_.Count > 0) {
        output.WriteMessageArray(15, field_names[9], serviceIntroductionIllustrations_);
      }
      if (serviceBannerImages_.Count > 0) {
        output.WriteMessageArray(16, field_names[4], serviceBannerImages_);
      }
      if (hasNewBenefitPage) {
        output.WriteString(17, field_names[3], NewBenefitPage);
      }
      if (hasSubscriptionBenefitPage) {
        output.WriteString(18, field_names[13], SubscriptionBenefitPage);
      }
      // Unknown fields go last, after field 18.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Same -1 sentinel as the entry types. The first call to SerializedSize walks every list and
    /// nested entry, and later calls return the stored total.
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
    /// Each list element counts its tag, its length prefix and its own size. For example, an entry
    /// with key "en" and value "Hi" measures 8, so as a field-2 element it adds 1 + 1 + 8 = 10.
    /// Fields 16 to 18 count a two-byte tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasDefaultLanguage) {
        size += pb::CodedOutputStream.ComputeStringSize(1, DefaultLanguage);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceTitlesList) {
        // ComputeMessageSize asks each entry for its own SerializedSize, which fills that entry's
        // cache as well.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceDescriptionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasServiceIconData) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, ServiceIconData);
      }
      if (hasServiceRedirectUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(5, ServiceRedirectUrl);
      }
      if (hasServiceIntroductionIllustration) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, ServiceIntroductionIllustration);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceIntroductionTitlesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary element in ServiceIntroductionDescriptionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasBenefitPage) {
        size += pb::CodedOutputStream.ComputeStringSize(11, BenefitPage);
      }
      if (hasLearnMorePage) {
        size += pb::CodedOutputStream.ComputeStringSize(12, LearnMorePage);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary element in ServiceIntroductionIllustrationsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      foreach (global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary element in ServiceBannerImagesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, element);
      }
      if (hasNewBenefitPage) {
        size += pb::CodedOutputStream.ComputeStringSize(17, NewBenefitPage);
      }
      if (hasSubscriptionBenefitPage) {
        size += pb::CodedOutputStream.ComputeStringSize(18, SubscriptionBenefitPage);
      }
      size += UnknownFields.SerializedSize;
      // The total is stored only after every field is summed.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// As in the entry types, every parse overload builds a fresh Builder, merges all the input and
    /// returns BuildParsed's result.
    /// </summary>
    public static SubscriptionServiceCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one message preceded by its varint length.
    /// </summary>
    public static SubscriptionServiceCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SubscriptionServiceCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all six lists, so a built message is not changed through the IList references its
    /// getters return. Scalar fields need no step, because only the Builder writes them.
    /// </summary>
    private SubscriptionServiceCapability MakeReadOnly() {
      serviceTitles_.MakeReadOnly();
      serviceDescriptions_.MakeReadOnly();
      serviceIntroductionTitles_.MakeReadOnly();
      serviceIntroductionDescriptions_.MakeReadOnly();
      serviceIntroductionIllustrations_.MakeReadOnly();
      serviceBannerImages_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this message with the new Builder. The first change copies it, so this instance is
    /// unaffected.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SubscriptionServiceCapability prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SubscriptionServiceCapability, Builder> {
      /// <summary>
      /// True while result is shared; PrepareBuilder copies while it holds.
      /// </summary>
      private bool resultIsReadOnly;
      private SubscriptionServiceCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        // A fresh Builder wraps the frozen empty default and allocates nothing until the first
        // write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SubscriptionServiceCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write: a shared result is replaced with a fresh instance whose lists are new and
      /// empty, and these are filled by merging the old one. A frozen list is therefore appended
      /// into a new list rather than written to.
      /// </summary>
      private SubscriptionServiceCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          SubscriptionServiceCapability original = result;
          result = new SubscriptionServiceCapability();
          // Must be cleared before the merge, because MergeFrom calls PrepareBuilder again. Left
          // true, that call would start another copy and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Checks required fields on whatever result currently is, without forcing a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Forces a private copy before the base class reaches the message.
      /// </summary>
      protected override SubscriptionServiceCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to the shared empty default without allocating. Messages handed out earlier are
      /// untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result is simply shared again. A private one is copied through MergeFrom, which
      /// appends its lists into the clone's new lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Descriptor; }
      }
      
      public override SubscriptionServiceCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the working instance's lists and returns it. The read-only flag makes the next
      /// change copy first, so the returned message stays fixed. Called twice with no change
      /// between, it returns the same instance both times.
      /// </summary>
      public override SubscriptionServiceCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type use the typed merge below, and others use the base class's
      /// descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SubscriptionServiceCapability) {
          return MergeFrom((SubscriptionServiceCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalars present in other replace this Builder's values through the setters, and repeated
      /// lists are appended, not replaced. For example, if this Builder holds 2 service titles and
      /// other holds 3, the result holds 5, with this Builder's two first.
      /// </summary>
      public override Builder MergeFrom(SubscriptionServiceCapability other) {
        // Merging the empty default would add nothing, so it returns before any copy is made.
        if (other == global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDefaultLanguage) {
          DefaultLanguage = other.DefaultLanguage;
        }
        // The count check skips the append for empty lists. Otherwise every element of other's
        // list is added after this Builder's elements.
        if (other.serviceTitles_.Count != 0) {
          result.serviceTitles_.Add(other.serviceTitles_);
        }
        if (other.serviceDescriptions_.Count != 0) {
          result.serviceDescriptions_.Add(other.serviceDescriptions_);
        }
        if (other.HasServiceIconData) {
          ServiceIconData = other.ServiceIconData;
        }
        if (other.HasServiceRedirectUrl) {
          ServiceRedirectUrl = other.ServiceRedirectUrl;
        }
        if (other.HasServiceIntroductionIllustration) {
          ServiceIntroductionIllustration = other.ServiceIntroductionIllustration;
        }
        if (other.serviceIntroductionTitles_.Count != 0) {
          result.serviceIntroductionTitles_.Add(other.serviceIntroductionTitles_);
        }
        if (other.serviceIntroductionDescriptions_.Count != 0) {
          result.serviceIntroductionDescriptions_.Add(other.serviceIntroductionDescriptions_);
        }
        if (other.HasBenefitPage) {
          BenefitPage = other.BenefitPage;
        }
        if (other.HasLearnMorePage) {
          LearnMorePage = other.LearnMorePage;
        }
        if (other.serviceIntroductionIllustrations_.Count != 0) {
          result.serviceIntroductionIllustrations_.Add(other.serviceIntroductionIllustrations_);
        }
        if (other.serviceBannerImages_.Count != 0) {
          result.serviceBannerImages_.Add(other.serviceBannerImages_);
        }
        if (other.HasNewBenefitPage) {
          NewBenefitPage = other.NewBenefitPage;
        }
        if (other.HasSubscriptionBenefitPage) {
          SubscriptionBenefitPage = other.SubscriptionBenefitPage;
        }
        // Unknown fields merge last, after all known fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Parses with the empty registry when none is given.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// The main parse loop. Known scalar tags are read straight into result, each list tag
      /// appends the entries it carries, and anything else goes to unknown fields. Like the entry
      /// parsers, it stops early on an end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder _unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input, and the name is looked up below to
          // recover the tag.
          if(tag == 0 && field_name != null) {
            // For example, "service_titles" is found at index 12, becomes tag 18, and is then
            // handled by the serviceTitles_ case.
            int field_ordinal = global::System.Array.BinarySearch(_subscriptionServiceCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _subscriptionServiceCapabilityFieldTags[field_ordinal];
            else {
              if (_unknownFields == null) {
                _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
              // An unmatched name is stored as an unknown field, and the loop moves on without
              // entering the switch.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Reached only for a zero tag with no name, which no field can carry.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stores the gathered unknown fields before returning, since the commit after the
              // loop will not run.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (_unknownFields != null) {
                  this.UnknownFields = _unknownFields.Build();
                }
                return this;
              }
              if (_unknownFields == null) {
                _unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // This branch also covers known field numbers arriving with another wire type. They
              // are kept, not rejected, and are not put into the matching property.
              ParseUnknownField(input, _unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Field 1 (1*8+2). A later occurrence in the same input replaces the earlier string.
              result.hasDefaultLanguage = input.ReadString(ref result.defaultLanguage_);
              break;
            }
            case 18: {
              // Parses nested entries using the StringDictionary default as the template and
              // appends them. Entries are not de-duplicated by key, so two entries with the same
              // key both stay.
              input.ReadMessageArray(tag, field_name, result.serviceTitles_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.serviceDescriptions_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              // Tag 34 is field 4. ReadBytes replaces any earlier icon bytes and sets the flag.
              result.hasServiceIconData = input.ReadBytes(ref result.serviceIconData_);
              break;
            }
            case 42: {
              result.hasServiceRedirectUrl = input.ReadString(ref result.serviceRedirectUrl_);
              break;
            }
            case 50: {
              // Tag 50 is field 6, the single illustration, stored as raw bytes.
              result.hasServiceIntroductionIllustration = input.ReadBytes(ref result.serviceIntroductionIllustration_);
              break;
            }
            case 58: {
              input.ReadMessageArray(tag, field_name, result.serviceIntroductionTitles_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.serviceIntroductionDescriptions_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 90 is field 11 (11*8+2).
            case 90: {
              result.hasBenefitPage = input.ReadString(ref result.benefitPage_);
              break;
            }
            case 98: {
              result.hasLearnMorePage = input.ReadString(ref result.learnMorePage_);
              break;
            }
            case 122: {
              // Tag 122 is field 15. Its entries are BytesDictionary, so the byte-valued default
              // instance is the template.
              input.ReadMessageArray(tag, field_name, result.serviceIntroductionIllustrations_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 130: {
              // Tag 130 is field 16, the first tag here above 127.
              input.ReadMessageArray(tag, field_name, result.serviceBannerImages_, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.DefaultInstance, extensionRegistry);
              break;
            }
            case 138: {
              // Tag 138 is field 17 (17*8+2).
              result.hasNewBenefitPage = input.ReadString(ref result.newBenefitPage_);
              break;
            }
            case 146: {
              // Tag 146 is field 18 (18*8+2).
              result.hasSubscriptionBenefitPage = input.ReadString(ref result.subscriptionBenefitPage_);
              break;
            }
          }
        }
        
        // Assigned only when an unknown field was actually seen.
        if (_unknownFields != null) {
          this.UnknownFields = _unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads the flag from result without copying.
      /// </summary>
      public bool HasDefaultLanguage {
        get { return result.HasDefaultLanguage; }
      }
      public string DefaultLanguage {
        get { return result.DefaultLanguage; }
        set { SetDefaultLanguage(value); }
      }
      /// <summary>
      /// Null throws before PrepareBuilder, so a rejected value leaves a shared result uncopied. A
      /// non-null value, even "", sets presence and satisfies the required check.
      /// </summary>
      public Builder SetDefaultLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDefaultLanguage = true;
        result.defaultLanguage_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and restores "", so the message fails IsInitialized until a language is
      /// set again.
      /// </summary>
      public Builder ClearDefaultLanguage() {
        PrepareBuilder();
        result.hasDefaultLanguage = false;
        result.defaultLanguage_ = "";
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder first, so the returned list belongs to this Builder's private copy
      /// and may be changed directly. After the next BuildPartial, that list is frozen with the
      /// built message.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceTitlesList {
        get { return PrepareBuilder().serviceTitles_; }
      }
      /// <summary>
      /// Reads result without copying, so a count query never forces a copy of a shared message.
      /// </summary>
      public int ServiceTitlesCount {
        get { return result.ServiceTitlesCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceTitles(int index) {
        return result.GetServiceTitles(index);
      }
      /// <summary>
      /// Replaces the element at index in place. The index must already exist, as the list's
      /// indexer decides.
      /// </summary>
      public Builder SetServiceTitles(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceTitles_[index] = value;
        return this;
      }
      /// <summary>
      /// The sub-builder is built at call time, so later changes to builderForValue do not reach
      /// this list.
      /// </summary>
      public Builder SetServiceTitles(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceTitles_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after the existing elements. Null is rejected before any copy.
      /// </summary>
      public Builder AddServiceTitles(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceTitles_.Add(value);
        return this;
      }
      public Builder AddServiceTitles(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceTitles_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in enumeration order.
      /// </summary>
      public Builder AddRangeServiceTitles(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.serviceTitles_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list. Because IsInitialized accepts an empty list, clearing never makes the
      /// message uninitialized.
      /// </summary>
      public Builder ClearServiceTitles() {
        PrepareBuilder();
        result.serviceTitles_.Clear();
        return this;
      }
      
      /// <summary>
      /// Works like the titles list: PrepareBuilder runs first, then the live list is returned.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceDescriptionsList {
        get { return PrepareBuilder().serviceDescriptions_; }
      }
      /// <summary>
      /// Counts on result without copying.
      /// </summary>
      public int ServiceDescriptionsCount {
        get { return result.ServiceDescriptionsCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceDescriptions(int index) {
        return result.GetServiceDescriptions(index);
      }
      public Builder SetServiceDescriptions(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceDescriptions_[index] = value;
        return this;
      }
      public Builder SetServiceDescriptions(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceDescriptions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddServiceDescriptions(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceDescriptions_.Add(value);
        return this;
      }
      public Builder AddServiceDescriptions(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceDescriptions_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeServiceDescriptions(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.serviceDescriptions_.Add(values);
        return this;
      }
      public Builder ClearServiceDescriptions() {
        PrepareBuilder();
        result.serviceDescriptions_.Clear();
        return this;
      }
      
      /// <summary>
      /// Reads through result without copying.
      /// </summary>
      public bool HasServiceIconData {
        get { return result.HasServiceIconData; }
      }
      public pb::ByteString ServiceIconData {
        get { return result.ServiceIconData; }
        set { SetServiceIconData(value); }
      }
      /// <summary>
      /// Any non-null ByteString, even an empty one, sets presence and so meets the required
      /// icon-data check.
      /// </summary>
      public Builder SetServiceIconData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServiceIconData = true;
        result.serviceIconData_ = value;
        return this;
      }
      /// <summary>
      /// Removes presence, so the message fails IsInitialized until new icon data is set.
      /// </summary>
      public Builder ClearServiceIconData() {
        PrepareBuilder();
        result.hasServiceIconData = false;
        result.serviceIconData_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasServiceRedirectUrl {
        get { return result.HasServiceRedirectUrl; }
      }
      public string ServiceRedirectUrl {
        get { return result.ServiceRedirectUrl; }
        set { SetServiceRedirectUrl(value); }
      }
      /// <summary>
      /// Same pattern as the other required string: null is rejected, and "" is accepted as
      /// present.
      /// </summary>
      public Builder SetServiceRedirectUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServiceRedirectUrl = true;
        result.serviceRedirectUrl_ = value;
        return this;
      }
      /// <summary>
      /// Clearing this required field makes the message uninitialized.
      /// </summary>
      public Builder ClearServiceRedirectUrl() {
        PrepareBuilder();
        result.hasServiceRedirectUrl = false;
        result.serviceRedirectUrl_ = "";
        return this;
      }
      
      public bool HasServiceIntroductionIllustration {
        get { return result.HasServiceIntroductionIllustration; }
      }
      public pb::ByteString ServiceIntroductionIllustration {
        get { return result.ServiceIntroductionIllustration; }
        set { SetServiceIntroductionIllustration(value); }
      }
      /// <summary>
      /// Sets the single illustration in field 6, which IsInitialized requires. The keyed list of
      /// field 15 is separate.
      /// </summary>
      public Builder SetServiceIntroductionIllustration(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServiceIntroductionIllustration = true;
        result.serviceIntroductionIllustration_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty ByteString and drops presence, so IsInitialized fails until it is set
      /// again.
      /// </summary>
      public Builder ClearServiceIntroductionIllustration() {
        PrepareBuilder();
        result.hasServiceIntroductionIllustration = false;
        result.serviceIntroductionIllustration_ = pb::ByteString.Empty;
        return this;
      }
      
      /// <summary>
      /// Returns the Builder's live introduction-titles list after making sure it is a private
      /// copy.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceIntroductionTitlesList {
        get { return PrepareBuilder().serviceIntroductionTitles_; }
      }
      public int ServiceIntroductionTitlesCount {
        get { return result.ServiceIntroductionTitlesCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceIntroductionTitles(int index) {
        return result.GetServiceIntroductionTitles(index);
      }
      public Builder SetServiceIntroductionTitles(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionTitles_[index] = value;
        return this;
      }
      public Builder SetServiceIntroductionTitles(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionTitles_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddServiceIntroductionTitles(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionTitles_.Add(value);
        return this;
      }
      public Builder AddServiceIntroductionTitles(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionTitles_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeServiceIntroductionTitles(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.serviceIntroductionTitles_.Add(values);
        return this;
      }
      public Builder ClearServiceIntroductionTitles() {
        PrepareBuilder();
        result.serviceIntroductionTitles_.Clear();
        return this;
      }
      
      /// <summary>
      /// Returns the live introduction-descriptions list of the private copy.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> ServiceIntroductionDescriptionsList {
        get { return PrepareBuilder().serviceIntroductionDescriptions_; }
      }
      public int ServiceIntroductionDescriptionsCount {
        get { return result.ServiceIntroductionDescriptionsCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary GetServiceIntroductionDescriptions(int index) {
        return result.GetServiceIntroductionDescriptions(index);
      }
      public Builder SetServiceIntroductionDescriptions(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionDescriptions_[index] = value;
        return this;
      }
      public Builder SetServiceIntroductionDescriptions(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionDescriptions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddServiceIntroductionDescriptions(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionDescriptions_.Add(value);
        return this;
      }
      public Builder AddServiceIntroductionDescriptions(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionDescriptions_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeServiceIntroductionDescriptions(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary> values) {
        PrepareBuilder();
        result.serviceIntroductionDescriptions_.Add(values);
        return this;
      }
      public Builder ClearServiceIntroductionDescriptions() {
        PrepareBuilder();
        result.serviceIntroductionDescriptions_.Clear();
        return this;
      }
      
      public bool HasBenefitPage {
        get { return result.HasBenefitPage; }
      }
      public string BenefitPage {
        get { return result.BenefitPage; }
        set { SetBenefitPage(value); }
      }
      /// <summary>
      /// Optional field 11. Unlike the four required fields, clearing it does not affect
      /// IsInitialized.
      /// </summary>
      public Builder SetBenefitPage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBenefitPage = true;
        result.benefitPage_ = value;
        return this;
      }
      public Builder ClearBenefitPage() {
        PrepareBuilder();
        result.hasBenefitPage = false;
        result.benefitPage_ = "";
        return this;
      }
      
      public bool HasLearnMorePage {
        get { return result.HasLearnMorePage; }
      }
      public string LearnMorePage {
        get { return result.LearnMorePage; }
        set { SetLearnMorePage(value); }
      }
      /// <summary>
      /// Optional field 12, with the same null rule as the other strings.
      /// </summary>
      public Builder SetLearnMorePage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLearnMorePage = true;
        result.learnMorePage_ = value;
        return this;
      }
      public Builder ClearLearnMorePage() {
        PrepareBuilder();
        result.hasLearnMorePage = false;
        result.learnMorePage_ = "";
        return this;
      }
      
      /// <summary>
      /// The live list of byte-valued entries, prepared as for the string lists.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> ServiceIntroductionIllustrationsList {
        get { return PrepareBuilder().serviceIntroductionIllustrations_; }
      }
      public int ServiceIntroductionIllustrationsCount {
        get { return result.ServiceIntroductionIllustrationsCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary GetServiceIntroductionIllustrations(int index) {
        return result.GetServiceIntroductionIllustrations(index);
      }
      public Builder SetServiceIntroductionIllustrations(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionIllustrations_[index] = value;
        return this;
      }
      public Builder SetServiceIntroductionIllustrations(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionIllustrations_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddServiceIntroductionIllustrations(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceIntroductionIllustrations_.Add(value);
        return this;
      }
      public Builder AddServiceIntroductionIllustrations(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceIntroductionIllustrations_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeServiceIntroductionIllustrations(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> values) {
        PrepareBuilder();
        result.serviceIntroductionIllustrations_.Add(values);
        return this;
      }
      public Builder ClearServiceIntroductionIllustrations() {
        PrepareBuilder();
        result.serviceIntroductionIllustrations_.Clear();
        return this;
      }
      
      /// <summary>
      /// The live banner-images list, prepared through PrepareBuilder like the other lists.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> ServiceBannerImagesList {
        get { return PrepareBuilder().serviceBannerImages_; }
      }
      public int ServiceBannerImagesCount {
        get { return result.ServiceBannerImagesCount; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary GetServiceBannerImages(int index) {
        return result.GetServiceBannerImages(index);
      }
      public Builder SetServiceBannerImages(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceBannerImages_[index] = value;
        return this;
      }
      public Builder SetServiceBannerImages(int index, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceBannerImages_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddServiceBannerImages(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceBannerImages_.Add(value);
        return this;
      }
      public Builder AddServiceBannerImages(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.serviceBannerImages_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeServiceBannerImages(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary> values) {
        PrepareBuilder();
        result.serviceBannerImages_.Add(values);
        return this;
      }
      public Builder ClearServiceBannerImages() {
        PrepareBuilder();
        result.serviceBannerImages_.Clear();
        return this;
      }
      
      public bool HasNewBenefitPage {
        get { return result.HasNewBenefitPage; }
      }
      public string NewBenefitPage {
        get { return result.NewBenefitPage; }
        set { SetNewBenefitPage(value); }
      }
      /// <summary>
      /// Optional field 17. Its two-byte tag is counted in CalcSerializedSize.
      /// </summary>
      public Builder SetNewBenefitPage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNewBenefitPage = true;
        result.newBenefitPage_ = value;
        return this;
      }
      public Builder ClearNewBenefitPage() {
        PrepareBuilder();
        result.hasNewBenefitPage = false;
        result.newBenefitPage_ = "";
        return this;
      }
      
      public bool HasSubscriptionBenefitPage {
        get { return result.HasSubscriptionBenefitPage; }
      }
      public string SubscriptionBenefitPage {
        get { return result.SubscriptionBenefitPage; }
        set { SetSubscriptionBenefitPage(value); }
      }
      /// <summary>
      /// Optional field 18, the last known field written.
      /// </summary>
      public Builder SetSubscriptionBenefitPage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubscriptionBenefitPage = true;
        result.subscriptionBenefitPage_ = value;
        return this;
      }
      /// <summary>
      /// Drops presence, so WriteTo omits field 18.
      /// </summary>
      public Builder ClearSubscriptionBenefitPage() {
        PrepareBuilder();
        result.hasSubscriptionBenefitPage = false;
        result.subscriptionBenefitPage_ = "";
        return this;
      }
    }
    /// <summary>
    /// Touching the holder's Descriptor runs its static setup before code outside this type first
    /// uses it.
    /// </summary>
    static SubscriptionServiceCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
