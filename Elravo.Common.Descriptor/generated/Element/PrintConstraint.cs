// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.Proto.PrintConstraint embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MediaConstraint : pb::GeneratedMessage<MediaConstraint, MediaConstraint.Builder> {
    /// <summary>
    /// Only code inside the class creates instances: the shared default instance and
    /// PrepareBuilder, which fills a fresh one that BuildPartial later freezes.
    /// </summary>
    private MediaConstraint() { }
    /// <summary>
    /// This is the shared, frozen, empty instance. New builders and Clear point at it, and
    /// MergeFrom compares against it by reference to skip empty merges. MakeReadOnly freezes its
    /// two lists, so nothing can be added to them through it.
    /// </summary>
    private static readonly MediaConstraint defaultInstance = new MediaConstraint().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally ("media_size" before "media_type") because the stream parser
    /// binary-searches this array. Each name pairs with the tag at the same index in the tags
    /// array, so the two arrays must be reordered together.
    /// </summary>
    private static readonly string[] _mediaConstraintFieldNames = new string[] { "media_size", "media_type" };
    /// <summary>
    /// Each tag is the field number shifted left by three with wire type 0 (varint): 1&lt;&lt;3 = 8
    /// and 2&lt;&lt;3 = 16. These replace the zero tag that a stream reports when it names a field
    /// instead of numbering it.
    /// </summary>
    private static readonly uint[] _mediaConstraintFieldTags = new uint[] { 8, 16 };
    public static MediaConstraint DefaultInstance {
      get { return defaultInstance; }
    }

    public override MediaConstraint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override MediaConstraint ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The value is read from a static field of the descriptor holder class. The static
      // constructor at the end of this class touches that holder first, so the field is set before
      // this getter is used.
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<MediaConstraint, MediaConstraint.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is repeated. The list keeps every value in order, duplicates included, and an empty
    /// list means nothing is written for the field.
    /// </summary>
    public const int MediaSizeFieldNumber = 1;
    /// <summary>
    /// The list can change only while a builder owns this instance. MakeReadOnly freezes it when
    /// the builder hands the message out.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize> mediaSize_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.MediaSize> MediaSizeList {
      // The list is wrapped in a read-only view, so callers cannot change a built message through
      // it.
      get { return pbc::Lists.AsReadOnly(mediaSize_); }
    }
    public int MediaSizeCount {
      get { return mediaSize_.Count; }
    }
    /// <summary>
    /// The list indexer throws when index is outside 0..MediaSizeCount-1.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.MediaSize GetMediaSize(int index) {
      return mediaSize_[index];
    }

    /// <summary>
    /// Field 2 is repeated like field 1, with the same ordering, duplicate and empty-list rules.
    /// </summary>
    public const int MediaTypeFieldNumber = 2;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType> mediaType_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintMediaType> MediaTypeList {
      get { return pbc::Lists.AsReadOnly(mediaType_); }
    }
    public int MediaTypeCount {
      get { return mediaType_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintMediaType GetMediaType(int index) {
      return mediaType_[index];
    }

    /// <summary>
    /// This always returns true: neither field takes part in any check, so even an empty message
    /// counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each repeated enum is written as one tag and one varint per element, never as a packed
    /// block, and an empty list writes nothing. Unknown fields kept from parsing, including enum
    /// numbers the enums don't define, are written after the known fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the memoized size before writing; the returned value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _mediaConstraintFieldNames;
      if (mediaSize_.Count > 0) {
        output.WriteEnumArray(1, field_names[0], mediaSize_);
      }
      if (mediaType_.Count > 0) {
        output.WriteEnumArray(2, field_names[1], mediaType_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed yet, since any real size is zero or more.
    /// The cache is never cleared, so it stays correct only because a message no longer changes
    /// after its builder freezes it.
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
    /// This sums the bytes that WriteTo will emit and stores the total in memoizedSerializedSize,
    /// so later calls return at once.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        if (mediaSize_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.MediaSize element in mediaSize_) {
            // Each value costs its varint length: 1 byte for 0 to 127, 2 bytes for 128 to 16383,
            // and 10 bytes for a negative number.
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Add one tag byte per element, because WriteEnumArray repeats the tag for every value
          // and tags 8 and 16 each fit in one byte. For example, two sizes with values 1 and 3
          // give dataSize 2, plus 2 tag bytes, so 4 in all.
          size += 1 * mediaSize_.Count;
        }
      }
      {
        int dataSize = 0;
        if (mediaType_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintMediaType element in mediaType_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * mediaType_.Count;
        }
      }
      // Unknown fields are counted as well, because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static MediaConstraint ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a new builder and finishes with
      // BuildParsed. BuildParsed throws InvalidProtocolBufferException instead of returning an
      // uninitialized message. The overloads differ only in the input type and whether an
      // extension registry is given.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MediaConstraint ParseDelimitedFrom(global::System.IO.Stream input) {
      // A varint length prefix is read first, then only that many bytes, so several messages can
      // follow one another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MediaConstraint ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MediaConstraint ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MediaConstraint ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes both lists in place and returns the same instance. It is used once for the
    /// default instance and then by BuildPartial on each builder result it hands out.
    /// </summary>
    private MediaConstraint MakeReadOnly() {
      mediaSize_.MakeReadOnly();
      mediaType_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MediaConstraint prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MediaConstraint, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default instance, marked read-only, so its first change
      /// makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The builder starts on cloneFrom itself, without copying. cloneFrom must already be frozen,
      /// because PrepareBuilder copies it only before the first change.
      /// </summary>
      internal Builder(MediaConstraint cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result may be shared: with the default instance, with a prototype,
      /// or with a message this builder has already handed out. Every method that changes result
      /// goes through PrepareBuilder, which copies result first in that case.
      /// </summary>
      private bool resultIsReadOnly;
      private MediaConstraint result;

      /// <summary>
      /// This is copy-on-write: a shared result is swapped for a new empty instance and the old one
      /// is merged in. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
      /// again; if the flag were still set, that call would copy again and recurse without end.
      /// Merging the default instance returns at once, leaving the new instance empty.
      /// </summary>
      private MediaConstraint PrepareBuilder() {
        if (resultIsReadOnly) {
          MediaConstraint original = result;
          result = new MediaConstraint();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// This reads result directly, so checking it does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder uses this when it is about to change the message, so it goes through
      /// PrepareBuilder first.
      /// </summary>
      protected override MediaConstraint MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The current contents are dropped without being touched, by pointing back at the shared
      /// default. A message this builder already handed out stays valid for whoever holds it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A result that is still changing is copied into
      /// the new builder by merging, so two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.MediaConstraint.Descriptor; }
      }

      public override MediaConstraint DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance; }
      }

      /// <summary>
      /// This returns result without any required-field check. On the first call after changes, it
      /// freezes result and marks it shared, so later changes on this builder work on a copy.
      /// Calling it again with no changes in between returns the same instance.
      /// </summary>
      public override MediaConstraint BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any message that is not a MediaConstraint goes to the base class, which merges it field by
      /// field through the descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is MediaConstraint) {
          return MergeFrom((MediaConstraint) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Other's values are appended after this builder's, so merging other = [A] into a builder
      /// holding [B] gives [B, A]. The reference test skips the empty default instance without
      /// making a copy.
      /// </summary>
      public override Builder MergeFrom(MediaConstraint other) {
        if (other == global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance) return this;
        PrepareBuilder();
        if (other.mediaSize_.Count != 0) {
          result.mediaSize_.Add(other.mediaSize_);
        }
        if (other.mediaType_.Count != 0) {
          result.mediaType_.Add(other.mediaType_);
        }
        // Other's unknown fields are kept as well, merged into this builder's unknown set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// This behaves like the two-argument overload with no extensions registered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Fields are read tag by tag until the stream ends, or until an end-group tag closes this
      /// message when it is nested as a group. Unknown fields go into a builder that is created
      /// only when first needed, seeded with the unknown fields already present. They are stored
      /// back only at the two exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is how some inputs report a field by name instead of
          // by number. The name is mapped to its real tag through the sorted name table; a name
          // with no match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mediaConstraintFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mediaConstraintFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message. Unknown fields gathered so far are saved
              // before returning, because this path skips the normal exit below.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other field is kept as an unknown field rather than dropped, so WriteTo writes
              // it back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 carries one unpacked value; tag 10 (1<<3 | 2) carries a length-delimited
            // packed run. Both are accepted and both append to the same list.
            case 8:
            case 10: {
              scg::ICollection<object> unknownItems;
              // Numbers that the enum does not define come back in unknownItems instead of being
              // added to the list.
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.MediaSize>(tag, field_name, result.mediaSize_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Each undefined number is stored as a varint of field 1, so it survives a
                // parse-and-write round trip even though it never appears in MediaSizeList.
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            // This mirrors field 1 for field 2: tag 16 is unpacked and tag 18 (2<<3 | 2) is
            // packed, and undefined numbers are kept under field 2.
            case 16:
            case 18: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.PrintMediaType>(tag, field_name, result.mediaType_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
              }
              break;
            }
          }
        }

        // At the normal end of input, any unknown fields gathered are stored.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// This returns the live list, not a copy, so it forces PrepareBuilder, and changes made
      /// through it change this builder. Once BuildPartial freezes result, that list no longer
      /// accepts changes, and later calls return the list of a fresh copy.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize> MediaSizeList {
        get { return PrepareBuilder().mediaSize_; }
      }
      /// <summary>
      /// This reads result without PrepareBuilder, so counting does not force a copy.
      /// </summary>
      public int MediaSizeCount {
        get { return result.MediaSizeCount; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaSize GetMediaSize(int index) {
        return result.GetMediaSize(index);
      }
      /// <summary>
      /// This replaces an existing element. index must be within 0..MediaSizeCount-1, or the list
      /// indexer throws.
      /// </summary>
      public Builder SetMediaSize(int index, global::Elravo.Common.Descriptor.Element.MediaSize value) {
        PrepareBuilder();
        result.mediaSize_[index] = value;
        return this;
      }
      /// <summary>
      /// The value is appended after any existing ones; duplicates are kept.
      /// </summary>
      public Builder AddMediaSize(global::Elravo.Common.Descriptor.Element.MediaSize value) {
        PrepareBuilder();
        result.mediaSize_.Add(value);
        return this;
      }
      /// <summary>
      /// Values are appended in the order the enumerable yields them.
      /// </summary>
      public Builder AddRangeMediaSize(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.MediaSize> values) {
        PrepareBuilder();
        result.mediaSize_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the list, after which nothing is written for field 1.
      /// </summary>
      public Builder ClearMediaSize() {
        PrepareBuilder();
        result.mediaSize_.Clear();
        return this;
      }

      /// <summary>
      /// This returns the live field-2 list, with the same copy-first rule as MediaSizeList.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType> MediaTypeList {
        get { return PrepareBuilder().mediaType_; }
      }
      public int MediaTypeCount {
        get { return result.MediaTypeCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintMediaType GetMediaType(int index) {
        return result.GetMediaType(index);
      }
      /// <summary>
      /// This replaces the element at index, which must already exist.
      /// </summary>
      public Builder SetMediaType(int index, global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
        PrepareBuilder();
        result.mediaType_[index] = value;
        return this;
      }
      public Builder AddMediaType(global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
        PrepareBuilder();
        result.mediaType_.Add(value);
        return this;
      }
      /// <summary>
      /// Values are appended in enumeration order after any existing ones.
      /// </summary>
      public Builder AddRangeMediaType(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintMediaType> values) {
        PrepareBuilder();
        result.mediaType_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties field 2, after which nothing is written for it.
      /// </summary>
      public Builder ClearMediaType() {
        PrepareBuilder();
        result.mediaType_.Clear();
        return this;
      }

    }
    /// <summary>
    /// This touches the holder class's Descriptor so that its static initialization runs before
    /// this class reads the descriptor or accessor fields. The result of the comparison is ignored.
    /// </summary>
    static MediaConstraint() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TrayConstraint : pb::GeneratedMessage<TrayConstraint, TrayConstraint.Builder> {
    /// <summary>
    /// As with MediaConstraint, only the default instance and PrepareBuilder create instances.
    /// </summary>
    private TrayConstraint() { }
    /// <summary>
    /// This shared frozen instance has no fields set, so HasInputTray and HasMediaConstraint are
    /// both false on it.
    /// </summary>
    private static readonly TrayConstraint defaultInstance = new TrayConstraint().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally ("input_tray" before "media_constraint"). The tag at the same
    /// index is used when a stream names the field.
    /// </summary>
    private static readonly string[] _trayConstraintFieldNames = new string[] { "input_tray", "media_constraint" };
    /// <summary>
    /// 8 is field 1 as a varint (1&lt;&lt;3 | 0); 18 is field 2 as a length-delimited nested
    /// message (2&lt;&lt;3 | 2).
    /// </summary>
    private static readonly uint[] _trayConstraintFieldTags = new uint[] { 8, 18 };
    public static TrayConstraint DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrayConstraint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TrayConstraint ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TrayConstraint, TrayConstraint.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__FieldAccessorTable; }
    }

    public const int InputTrayFieldNumber = 1;
    /// <summary>
    /// This presence flag is set only when a value is set or parsed. The value alone cannot tell a
    /// set DEFAULT_TRAY from an unset field.
    /// </summary>
    private bool hasInputTray;
    /// <summary>
    /// This is the value reported while the field is unset, and the value ClearInputTray restores.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintInputTray inputTray_ = global::Elravo.Common.Descriptor.Element.PrintInputTray.DEFAULT_TRAY;
    public bool HasInputTray {
      get { return hasInputTray; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintInputTray InputTray {
      get { return inputTray_; }
    }

    public const int MediaConstraintFieldNumber = 2;
    private bool hasMediaConstraint;
    /// <summary>
    /// This is null while unset. The getter substitutes the shared empty MediaConstraint, so
    /// callers never receive null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.MediaConstraint mediaConstraint_;
    public bool HasMediaConstraint {
      get { return hasMediaConstraint; }
    }
    public global::Elravo.Common.Descriptor.Element.MediaConstraint MediaConstraint {
      get { return mediaConstraint_ ?? global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance; }
    }

    /// <summary>
    /// Both fields must be present: a missing input tray or media constraint makes this false, and
    /// then Build and the parse methods reject the message. The nested message is checked as well.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasInputTray) return false;
        if (!hasMediaConstraint) return false;
        if (HasMediaConstraint) {
          if (!MediaConstraint.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Field 1 is written as a varint and field 2 as a length-prefixed nested message, each only
    /// when its presence flag is set. Unknown fields follow.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache first; WriteMessage writes the nested message's SerializedSize
      // as its length prefix.
      CalcSerializedSize();
      string[] field_names = _trayConstraintFieldNames;
      if (hasInputTray) {
        output.WriteEnum(1, field_names[0], (int) InputTray, InputTray);
      }
      if (hasMediaConstraint) {
        output.WriteMessage(2, field_names[1], MediaConstraint);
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
    /// For example, an input tray with value 2 costs 2 bytes (tag 8 and one varint byte). A media
    /// constraint with a 4-byte body costs 6 bytes (tag 18, a length byte of 4, and the body). The
    /// total is 8, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasInputTray) {
        // The size includes the one-byte tag as well as the varint of the enum number.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) InputTray);
      }
      if (hasMediaConstraint) {
        // The size counts the tag, the length prefix, and the nested body, which comes from the
        // nested message's SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(2, MediaConstraint);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TrayConstraint ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TrayConstraint ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TrayConstraint ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TrayConstraint ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TrayConstraint ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here because this message has no lists. Once BuildPartial sets
    /// resultIsReadOnly, further builder changes go to a copy.
    /// </summary>
    private TrayConstraint MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TrayConstraint prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TrayConstraint, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, marked read-only, so its first change copies.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The builder shares cloneFrom until its first change; cloneFrom must already be frozen.
      /// </summary>
      internal Builder(TrayConstraint cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result may be seen by others; every setter copies first through
      /// PrepareBuilder in that case.
      /// </summary>
      private bool resultIsReadOnly;
      private TrayConstraint result;

      /// <summary>
      /// This copies a shared result into a new instance before any change. The flag is cleared
      /// before MergeFrom so that MergeFrom's own PrepareBuilder call does not copy again.
      /// </summary>
      private TrayConstraint PrepareBuilder() {
        if (resultIsReadOnly) {
          TrayConstraint original = result;
          result = new TrayConstraint();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// This reads result without copying; it is false until both fields are set.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TrayConstraint MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// This points back at the shared default without changing the old result, which may already
      /// be handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; one still being changed is copied by merging, so the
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
        get { return global::Elravo.Common.Descriptor.Element.TrayConstraint.Descriptor; }
      }

      public override TrayConstraint DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.TrayConstraint.DefaultInstance; }
      }

      /// <summary>
      /// Unlike Build, this does no required-field check, so it can return a message that is
      /// missing its input tray or media constraint. After the first call, changes on this builder
      /// go to a copy.
      /// </summary>
      public override TrayConstraint BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type is merged field by field by the base class through the
      /// descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TrayConstraint) {
          return MergeFrom((TrayConstraint) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set input tray in other overwrites this one. A set media constraint is merged into this
      /// one's rather than replacing it, so their lists are concatenated. Fields that are unset in
      /// other leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(TrayConstraint other) {
        if (other == global::Elravo.Common.Descriptor.Element.TrayConstraint.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInputTray) {
          InputTray = other.InputTray;
        }
        if (other.HasMediaConstraint) {
          MergeMediaConstraint(other.MediaConstraint);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// This behaves like the two-argument overload with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop, name lookup, zero-tag check, end-group exit and unknown-field handling work as
      /// in MediaConstraint's parser; only the two field cases differ.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field is mapped to tag 8 or 18 through the sorted name table; a name with no
          // match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_trayConstraintFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _trayConstraintFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early, saving any unknown fields first.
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
            // ReadEnum writes straight into result's field and returns true only for a number the
            // enum defines. An undefined number leaves the field and its flag unchanged and is
            // kept as an unknown varint of field 1. A later valid occurrence of the field
            // overwrites an earlier one.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.inputTray_, out unknown)) {
                result.hasInputTray = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // The sub-builder starts from the current value when one is set, so a field that
            // appears twice in the input merges into the earlier value rather than replacing it.
            case 18: {
              global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder subBuilder = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder();
              if (result.hasMediaConstraint) {
                subBuilder.MergeFrom(MediaConstraint);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetMediaConstraint, which sets the presence
              // flag; BuildPartial above finishes without a required-field check.
              MediaConstraint = subBuilder.BuildPartial();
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
      /// This reads result without forcing a copy.
      /// </summary>
      public bool HasInputTray {
        get { return result.hasInputTray; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintInputTray InputTray {
        get { return result.InputTray; }
        set { SetInputTray(value); }
      }
      /// <summary>
      /// Setting any value, DEFAULT_TRAY included, marks the field present.
      /// </summary>
      public Builder SetInputTray(global::Elravo.Common.Descriptor.Element.PrintInputTray value) {
        PrepareBuilder();
        result.hasInputTray = true;
        result.inputTray_ = value;
        return this;
      }
      /// <summary>
      /// This restores DEFAULT_TRAY and marks the field absent, so it is not written and
      /// IsInitialized becomes false.
      /// </summary>
      public Builder ClearInputTray() {
        PrepareBuilder();
        result.hasInputTray = false;
        result.inputTray_ = global::Elravo.Common.Descriptor.Element.PrintInputTray.DEFAULT_TRAY;
        return this;
      }

      /// <summary>
      /// This reads the flag without forcing a copy.
      /// </summary>
      public bool HasMediaConstraint {
        get { return result.hasMediaConstraint; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaConstraint MediaConstraint {
        get { return result.MediaConstraint; }
        set { SetMediaConstraint(value); }
      }
      /// <summary>
      /// This replaces any current value, after throwing on null before the builder is touched.
      /// </summary>
      public Builder SetMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMediaConstraint = true;
        result.mediaConstraint_ = value;
        return this;
      }
      /// <summary>
      /// This calls Build on the given builder, which freezes that builder's current result; later
      /// changes on that builder go to a copy and do not reach this field.
      /// </summary>
      public Builder SetMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMediaConstraint = true;
        result.mediaConstraint_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already set, a merged copy is built with the existing lists
      /// first and value's after, so sizes [A] merged with [B] give [A, B]. Otherwise value is
      /// stored as it is, shared rather than copied. Either way the field becomes present.
      /// </summary>
      public Builder MergeMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMediaConstraint &&
            result.mediaConstraint_ != global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance) {
            result.mediaConstraint_ = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder(result.mediaConstraint_).MergeFrom(value).BuildPartial();
        } else {
          result.mediaConstraint_ = value;
        }
        result.hasMediaConstraint = true;
        return this;
      }
      /// <summary>
      /// This clears the flag and nulls the field; the getter then returns the shared empty
      /// instance, and IsInitialized becomes false.
      /// </summary>
      public Builder ClearMediaConstraint() {
        PrepareBuilder();
        result.hasMediaConstraint = false;
        result.mediaConstraint_ = null;
        return this;
      }

    }
    /// <summary>
    /// This forces the descriptor holder's static initialization before this class reads its
    /// descriptor fields.
    /// </summary>
    static TrayConstraint() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DuplexConstraint : pb::GeneratedMessage<DuplexConstraint, DuplexConstraint.Builder> {
    /// <summary>
    /// Instances come only from the default instance and PrepareBuilder.
    /// </summary>
    private DuplexConstraint() { }
    /// <summary>
    /// This shared frozen instance has neither field set.
    /// </summary>
    private static readonly DuplexConstraint defaultInstance = new DuplexConstraint().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally ("duplex_constraint_type" before "media_constraint") for the
    /// parser's binary search, paired by index with the tags array.
    /// </summary>
    private static readonly string[] _duplexConstraintFieldNames = new string[] { "duplex_constraint_type", "media_constraint" };
    /// <summary>
    /// 8 is field 1 as a varint (1&lt;&lt;3 | 0); 18 is field 2 length-delimited (2&lt;&lt;3 | 2).
    /// </summary>
    private static readonly uint[] _duplexConstraintFieldTags = new uint[] { 8, 18 };
    public static DuplexConstraint DefaultInstance {
      get { return defaultInstance; }
    }

    public override DuplexConstraint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DuplexConstraint ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DuplexConstraint, DuplexConstraint.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__FieldAccessorTable; }
    }

    public const int DuplexConstraintTypeFieldNumber = 1;
    /// <summary>
    /// Only this flag tells a set PC_PRINT from an unset field.
    /// </summary>
    private bool hasDuplexConstraintType;
    /// <summary>
    /// PC_PRINT is the value seen while unset, and the value ClearDuplexConstraintType restores.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DuplexConstraintType duplexConstraintType_ = global::Elravo.Common.Descriptor.Element.DuplexConstraintType.PC_PRINT;
    public bool HasDuplexConstraintType {
      get { return hasDuplexConstraintType; }
    }
    public global::Elravo.Common.Descriptor.Element.DuplexConstraintType DuplexConstraintType {
      get { return duplexConstraintType_; }
    }

    public const int MediaConstraintFieldNumber = 2;
    private bool hasMediaConstraint;
    /// <summary>
    /// This is null while unset; the getter returns the shared empty MediaConstraint instead.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.MediaConstraint mediaConstraint_;
    public bool HasMediaConstraint {
      get { return hasMediaConstraint; }
    }
    public global::Elravo.Common.Descriptor.Element.MediaConstraint MediaConstraint {
      get { return mediaConstraint_ ?? global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance; }
    }

    /// <summary>
    /// Both fields are required, so a message missing either one fails Build and parsing. The
    /// nested message must be initialized too.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDuplexConstraintType) return false;
        if (!hasMediaConstraint) return false;
        if (HasMediaConstraint) {
          if (!MediaConstraint.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Each present field is written once, the enum as a varint and the media constraint as a
    /// length-prefixed message, followed by unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache, which WriteMessage relies on for the nested length prefix.
      CalcSerializedSize();
      string[] field_names = _duplexConstraintFieldNames;
      if (hasDuplexConstraintType) {
        output.WriteEnum(1, field_names[0], (int) DuplexConstraintType, DuplexConstraintType);
      }
      if (hasMediaConstraint) {
        output.WriteMessage(2, field_names[1], MediaConstraint);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks the size as not yet computed; it is never reset, since built messages do
    /// not change.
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
    /// For example, a type with value 1 costs 2 bytes and an empty media constraint costs 2 bytes
    /// (tag 18 and a zero length), for a total of 4 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDuplexConstraintType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DuplexConstraintType);
      }
      if (hasMediaConstraint) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, MediaConstraint);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload fills a new builder and calls BuildParsed, which rejects a result missing
    /// either required field.
    /// </summary>
    public static DuplexConstraint ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This reads a varint length prefix and then exactly that many bytes.
    /// </summary>
    public static DuplexConstraint ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DuplexConstraint ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DuplexConstraint ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing because there are no lists; the builder's read-only flag alone blocks
    /// further changes.
    /// </summary>
    private DuplexConstraint MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DuplexConstraint prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DuplexConstraint, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, read-only until its first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The builder shares cloneFrom without copying until its first change.
      /// </summary>
      internal Builder(DuplexConstraint cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When this is true, result may be seen elsewhere and must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private DuplexConstraint result;

      /// <summary>
      /// This copies a shared result before a change. Clearing the flag first stops MergeFrom's
      /// nested PrepareBuilder call from copying again.
      /// </summary>
      private DuplexConstraint PrepareBuilder() {
        if (resultIsReadOnly) {
          DuplexConstraint original = result;
          result = new DuplexConstraint();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DuplexConstraint MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// This resets to the shared default without touching a result that may already be handed
      /// out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again, and a changing one is copied, so the two builders never
      /// change one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.DuplexConstraint.Descriptor; }
      }

      public override DuplexConstraint DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.DuplexConstraint.DefaultInstance; }
      }

      /// <summary>
      /// There is no required-field check here; it freezes the result and marks it shared, so later
      /// changes copy first.
      /// </summary>
      public override DuplexConstraint BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are merged through the descriptor by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DuplexConstraint) {
          return MergeFrom((DuplexConstraint) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set type in other overwrites this one, and a set media constraint is merged so that the
      /// lists concatenate. Unset fields in other change nothing.
      /// </summary>
      public override Builder MergeFrom(DuplexConstraint other) {
        if (other == global::Elravo.Common.Descriptor.Element.DuplexConstraint.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDuplexConstraintType) {
          DuplexConstraintType = other.DuplexConstraintType;
        }
        if (other.HasMediaConstraint) {
          MergeMediaConstraint(other.MediaConstraint);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// This uses an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The parsing loop matches MediaConstraint's, with one case per field of this message.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name is looked up in the sorted table; an unmatched name becomes an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_duplexConstraintFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _duplexConstraintFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a field name stops parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end-group tag returns early, after storing the unknown fields gathered so far.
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
            // Only a number the enum defines is stored and marks the field present. An undefined
            // number becomes an unknown varint of field 1, and the previous value stays.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.duplexConstraintType_, out unknown)) {
                result.hasDuplexConstraintType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // The sub-builder is seeded with the existing value, so repeated occurrences in the
            // input merge together.
            case 18: {
              global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder subBuilder = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder();
              if (result.hasMediaConstraint) {
                subBuilder.MergeFrom(MediaConstraint);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter marks the field present.
              MediaConstraint = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDuplexConstraintType {
        get { return result.hasDuplexConstraintType; }
      }
      public global::Elravo.Common.Descriptor.Element.DuplexConstraintType DuplexConstraintType {
        get { return result.DuplexConstraintType; }
        set { SetDuplexConstraintType(value); }
      }
      /// <summary>
      /// Any value, PC_PRINT included, marks the field present.
      /// </summary>
      public Builder SetDuplexConstraintType(global::Elravo.Common.Descriptor.Element.DuplexConstraintType value) {
        PrepareBuilder();
        result.hasDuplexConstraintType = true;
        result.duplexConstraintType_ = value;
        return this;
      }
      /// <summary>
      /// This restores PC_PRINT and clears presence, so the field is not written and the message
      /// becomes uninitialized.
      /// </summary>
      public Builder ClearDuplexConstraintType() {
        PrepareBuilder();
        result.hasDuplexConstraintType = false;
        result.duplexConstraintType_ = global::Elravo.Common.Descriptor.Element.DuplexConstraintType.PC_PRINT;
        return this;
      }

      public bool HasMediaConstraint {
        get { return result.hasMediaConstraint; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaConstraint MediaConstraint {
        get { return result.MediaConstraint; }
        set { SetMediaConstraint(value); }
      }
      /// <summary>
      /// Null throws before any change; otherwise the current value is replaced outright.
      /// </summary>
      public Builder SetMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMediaConstraint = true;
        result.mediaConstraint_ = value;
        return this;
      }
      /// <summary>
      /// This freezes the given builder's current result via Build; later edits on that builder do
      /// not reach this field.
      /// </summary>
      public Builder SetMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMediaConstraint = true;
        result.mediaConstraint_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An existing non-default value is combined with value, existing lists first. Otherwise
      /// value is stored and shared as it is. Presence is set in both cases.
      /// </summary>
      public Builder MergeMediaConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMediaConstraint &&
            result.mediaConstraint_ != global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance) {
            result.mediaConstraint_ = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder(result.mediaConstraint_).MergeFrom(value).BuildPartial();
        } else {
          result.mediaConstraint_ = value;
        }
        result.hasMediaConstraint = true;
        return this;
      }
      /// <summary>
      /// This clears presence; the getter then falls back to the shared empty instance.
      /// </summary>
      public Builder ClearMediaConstraint() {
        PrepareBuilder();
        result.hasMediaConstraint = false;
        result.mediaConstraint_ = null;
        return this;
      }

    }
    /// <summary>
    /// This forces the descriptor holder to initialize before this class reads its descriptor
    /// fields.
    /// </summary>
    static DuplexConstraint() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PrintConstraint : pb::GeneratedMessage<PrintConstraint, PrintConstraint.Builder> {
    /// <summary>
    /// Instances come only from the default instance and PrepareBuilder.
    /// </summary>
    private PrintConstraint() { }
    /// <summary>
    /// This shared frozen instance has empty lists and no borderless constraint; MakeReadOnly
    /// freezes its lists.
    /// </summary>
    private static readonly PrintConstraint defaultInstance = new PrintConstraint().MakeReadOnly();
    /// <summary>
    /// Ordinal sorting puts field 3 first and field 1 last. The tags at the same indexes follow
    /// this sorted order, not field-number order.
    /// </summary>
    private static readonly string[] _printConstraintFieldNames = new string[] { "borderless_constraint", "duplex_constraint", "tray_constraint" };
    /// <summary>
    /// All three fields are length-delimited messages: (3&lt;&lt;3)|2 = 26, (2&lt;&lt;3)|2 = 18,
    /// and (1&lt;&lt;3)|2 = 10.
    /// </summary>
    private static readonly uint[] _printConstraintFieldTags = new uint[] { 26, 18, 10 };
    public static PrintConstraint DefaultInstance {
      get { return defaultInstance; }
    }

    public override PrintConstraint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PrintConstraint ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PrintConstraint, PrintConstraint.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__FieldAccessorTable; }
    }

    public const int TrayConstraintFieldNumber = 1;
    /// <summary>
    /// Field 1 holds the tray constraint entries in order; an empty list means nothing is written.
    /// It is frozen by MakeReadOnly once built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.TrayConstraint> trayConstraint_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.TrayConstraint>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.TrayConstraint> TrayConstraintList {
      // This returns a read-only view, so a built message cannot be changed through it.
      get { return pbc::Lists.AsReadOnly(trayConstraint_); }
    }
    public int TrayConstraintCount {
      get { return trayConstraint_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.TrayConstraint GetTrayConstraint(int index) {
      return trayConstraint_[index];
    }

    public const int DuplexConstraintFieldNumber = 2;
    /// <summary>
    /// Field 2 holds duplex constraint entries, with the same ordering, freezing and empty-list
    /// rules as field 1.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DuplexConstraint> duplexConstraint_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DuplexConstraint>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DuplexConstraint> DuplexConstraintList {
      get { return pbc::Lists.AsReadOnly(duplexConstraint_); }
    }
    public int DuplexConstraintCount {
      get { return duplexConstraint_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DuplexConstraint GetDuplexConstraint(int index) {
      return duplexConstraint_[index];
    }

    public const int BorderlessConstraintFieldNumber = 3;
    private bool hasBorderlessConstraint;
    /// <summary>
    /// This optional field is null while unset; the getter then returns the shared empty
    /// MediaConstraint.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.MediaConstraint borderlessConstraint_;
    public bool HasBorderlessConstraint {
      get { return hasBorderlessConstraint; }
    }
    public global::Elravo.Common.Descriptor.Element.MediaConstraint BorderlessConstraint {
      get { return borderlessConstraint_ ?? global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance; }
    }

    /// <summary>
    /// No field here is required, but every tray and duplex entry must itself be initialized. A
    /// single tray entry that lacks its input tray makes the whole message uninitialized, while an
    /// empty message passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Elravo.Common.Descriptor.Element.TrayConstraint element in TrayConstraintList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Element.DuplexConstraint element in DuplexConstraintList) {
          if (!element.IsInitialized) return false;
        }
        if (HasBorderlessConstraint) {
          if (!BorderlessConstraint.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// field_names is indexed by sorted position, so field 1 uses index 2 and field 3 uses index 0.
    /// Each list element is written as its own tagged, length-prefixed message, in list order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _printConstraintFieldNames;
      if (trayConstraint_.Count > 0) {
        output.WriteMessageArray(1, field_names[2], trayConstraint_);
      }
      if (duplexConstraint_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], duplexConstraint_);
      }
      if (hasBorderlessConstraint) {
        output.WriteMessage(3, field_names[0], BorderlessConstraint);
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

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Each element adds its tag, length prefix and body. For example, a tray entry with an
      // 8-byte body adds 1 + 1 + 8 = 10 bytes.
      foreach (global::Elravo.Common.Descriptor.Element.TrayConstraint element in TrayConstraintList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Elravo.Common.Descriptor.Element.DuplexConstraint element in DuplexConstraintList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      // The borderless constraint is counted only when its flag is set, matching WriteTo.
      if (hasBorderlessConstraint) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, BorderlessConstraint);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PrintConstraint ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PrintConstraint ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PrintConstraint ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintConstraint ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintConstraint ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes both lists; the borderless field needs no freezing.
    /// </summary>
    private PrintConstraint MakeReadOnly() {
      trayConstraint_.MakeReadOnly();
      duplexConstraint_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintConstraint prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PrintConstraint, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, read-only until its first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The builder shares cloneFrom without copying until its first change.
      /// </summary>
      internal Builder(PrintConstraint cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When this is true, result may be seen elsewhere and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private PrintConstraint result;

      /// <summary>
      /// This copies a shared result into a fresh instance. The flag is cleared first so that the
      /// merge's own PrepareBuilder call does not recurse.
      /// </summary>
      private PrintConstraint PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintConstraint original = result;
          result = new PrintConstraint();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PrintConstraint MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// This resets to the shared default without touching a message already handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a changing one is copied, keeping the builders
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintConstraint.Descriptor; }
      }

      public override PrintConstraint DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintConstraint.DefaultInstance; }
      }

      /// <summary>
      /// There is no check here that the tray and duplex entries are initialized. It freezes both
      /// lists and marks the result shared, so later changes copy first.
      /// </summary>
      public override PrintConstraint BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are merged through the descriptor by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintConstraint) {
          return MergeFrom((PrintConstraint) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Other's entries are appended after this builder's in both lists, so merging other = [T2]
      /// into a builder holding [T1] gives [T1, T2]. A set borderless constraint is merged rather
      /// than replaced.
      /// </summary>
      public override Builder MergeFrom(PrintConstraint other) {
        if (other == global::Elravo.Common.Descriptor.Element.PrintConstraint.DefaultInstance) return this;
        PrepareBuilder();
        if (other.trayConstraint_.Count != 0) {
          result.trayConstraint_.Add(other.trayConstraint_);
        }
        if (other.duplexConstraint_.Count != 0) {
          result.duplexConstraint_.Add(other.duplexConstraint_);
        }
        if (other.HasBorderlessConstraint) {
          MergeBorderlessConstraint(other.BorderlessConstraint);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// This uses an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop, name lookup, end-group exit and unknown-field handling match the other messages'
      /// parsers; only the three field cases differ.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name is mapped to tag 26, 18 or 10 through the sorted table.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printConstraintFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printConstraintFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a field name is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message after storing the unknown fields gathered so
              // far.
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
            // Each tag-10 field is parsed with TrayConstraint's default instance as the prototype
            // and appended, so repeated entries accumulate in input order.
            case 10: {
              input.ReadMessageArray(tag, field_name, result.trayConstraint_, global::Elravo.Common.Descriptor.Element.TrayConstraint.DefaultInstance, extensionRegistry);
              break;
            }
            // Duplex entries are parsed and appended in the same way as tray entries.
            case 18: {
              input.ReadMessageArray(tag, field_name, result.duplexConstraint_, global::Elravo.Common.Descriptor.Element.DuplexConstraint.DefaultInstance, extensionRegistry);
              break;
            }
            // The sub-builder starts from the existing borderless constraint, so a second
            // occurrence in the input merges into the first.
            case 26: {
              global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder subBuilder = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder();
              if (result.hasBorderlessConstraint) {
                subBuilder.MergeFrom(BorderlessConstraint);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter marks the borderless constraint present.
              BorderlessConstraint = subBuilder.BuildPartial();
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
      /// This returns the live list and forces a copy first; edits through it change this builder.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.TrayConstraint> TrayConstraintList {
        get { return PrepareBuilder().trayConstraint_; }
      }
      /// <summary>
      /// This counts without forcing a copy.
      /// </summary>
      public int TrayConstraintCount {
        get { return result.TrayConstraintCount; }
      }
      public global::Elravo.Common.Descriptor.Element.TrayConstraint GetTrayConstraint(int index) {
        return result.GetTrayConstraint(index);
      }
      /// <summary>
      /// Null throws, and an index outside the list throws from the indexer.
      /// </summary>
      public Builder SetTrayConstraint(int index, global::Elravo.Common.Descriptor.Element.TrayConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.trayConstraint_[index] = value;
        return this;
      }
      /// <summary>
      /// Build checks required fields, so a tray builder missing its input tray or media constraint
      /// throws here.
      /// </summary>
      public Builder SetTrayConstraint(int index, global::Elravo.Common.Descriptor.Element.TrayConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.trayConstraint_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Null throws; otherwise the entry is appended, and duplicates are kept.
      /// </summary>
      public Builder AddTrayConstraint(global::Elravo.Common.Descriptor.Element.TrayConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.trayConstraint_.Add(value);
        return this;
      }
      /// <summary>
      /// Build throws if the given tray builder is not initialized; the frozen result is then
      /// appended.
      /// </summary>
      public Builder AddTrayConstraint(global::Elravo.Common.Descriptor.Element.TrayConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.trayConstraint_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Entries are appended in enumeration order.
      /// </summary>
      public Builder AddRangeTrayConstraint(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.TrayConstraint> values) {
        PrepareBuilder();
        result.trayConstraint_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the list, after which nothing is written for field 1.
      /// </summary>
      public Builder ClearTrayConstraint() {
        PrepareBuilder();
        result.trayConstraint_.Clear();
        return this;
      }

      /// <summary>
      /// This returns the live duplex list, copying result first if it is shared.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DuplexConstraint> DuplexConstraintList {
        get { return PrepareBuilder().duplexConstraint_; }
      }
      public int DuplexConstraintCount {
        get { return result.DuplexConstraintCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DuplexConstraint GetDuplexConstraint(int index) {
        return result.GetDuplexConstraint(index);
      }
      /// <summary>
      /// This replaces an existing entry; null and an out-of-range index both throw.
      /// </summary>
      public Builder SetDuplexConstraint(int index, global::Elravo.Common.Descriptor.Element.DuplexConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.duplexConstraint_[index] = value;
        return this;
      }
      /// <summary>
      /// Build throws for a duplex builder that is missing either required field.
      /// </summary>
      public Builder SetDuplexConstraint(int index, global::Elravo.Common.Descriptor.Element.DuplexConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.duplexConstraint_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Null throws; otherwise the entry is appended after the existing ones.
      /// </summary>
      public Builder AddDuplexConstraint(global::Elravo.Common.Descriptor.Element.DuplexConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.duplexConstraint_.Add(value);
        return this;
      }
      /// <summary>
      /// The given builder is built, which checks required fields, and the result is appended.
      /// </summary>
      public Builder AddDuplexConstraint(global::Elravo.Common.Descriptor.Element.DuplexConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.duplexConstraint_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Entries are appended in enumeration order.
      /// </summary>
      public Builder AddRangeDuplexConstraint(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DuplexConstraint> values) {
        PrepareBuilder();
        result.duplexConstraint_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the list, after which nothing is written for field 2.
      /// </summary>
      public Builder ClearDuplexConstraint() {
        PrepareBuilder();
        result.duplexConstraint_.Clear();
        return this;
      }

      public bool HasBorderlessConstraint {
        get { return result.hasBorderlessConstraint; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaConstraint BorderlessConstraint {
        get { return result.BorderlessConstraint; }
        set { SetBorderlessConstraint(value); }
      }
      /// <summary>
      /// Null throws; otherwise any current value is replaced and the field becomes present.
      /// </summary>
      public Builder SetBorderlessConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBorderlessConstraint = true;
        result.borderlessConstraint_ = value;
        return this;
      }
      /// <summary>
      /// This freezes the given builder's result via Build; later edits on that builder do not
      /// reach this field.
      /// </summary>
      public Builder SetBorderlessConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBorderlessConstraint = true;
        result.borderlessConstraint_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An existing non-default value is combined with value, existing lists first, so sizes [A]
      /// and [B] give [A, B]. Otherwise value is stored and shared as it is. Presence is set either
      /// way.
      /// </summary>
      public Builder MergeBorderlessConstraint(global::Elravo.Common.Descriptor.Element.MediaConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBorderlessConstraint &&
            result.borderlessConstraint_ != global::Elravo.Common.Descriptor.Element.MediaConstraint.DefaultInstance) {
            result.borderlessConstraint_ = global::Elravo.Common.Descriptor.Element.MediaConstraint.CreateBuilder(result.borderlessConstraint_).MergeFrom(value).BuildPartial();
        } else {
          result.borderlessConstraint_ = value;
        }
        result.hasBorderlessConstraint = true;
        return this;
      }
      /// <summary>
      /// This clears presence and nulls the field; the getter then returns the shared empty
      /// instance.
      /// </summary>
      public Builder ClearBorderlessConstraint() {
        PrepareBuilder();
        result.hasBorderlessConstraint = false;
        result.borderlessConstraint_ = null;
        return this;
      }

    }
    /// <summary>
    /// This forces the descriptor holder's static initialization before this class reads its
    /// descriptor fields.
    /// </summary>
    static PrintConstraint() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.Descriptor, null);
    }
  }

}
#endregion Designer generated code
