// Generated from DropOutCustomColorElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DropOutCustomColorElement {
    /// <summary>
    /// Descriptor for the DropOutCustomColor message. It is filled in by the assigner and read by
    /// DropOutCustomColor.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__Descriptor;
    /// <summary>
    /// Reflection accessor table for the message, set up in the assigner from the message
    /// descriptor and a list of property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.DropOutCustomColor, global::Elravo.Common.Descriptor.Element.DropOutCustomColor.Builder> internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__FieldAccessorTable;

    /// <summary>
    /// The body is empty, so the registry returned by the assigner has no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null until the assigner stores the runtime's root. The two internal fields above are derived
    /// from it in that same callback.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once and fills descriptor, the message descriptor and the accessor table, all in that
    /// order, inside the assigner.
    /// </summary>
    static DropOutCustomColorElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9Ecm9wT3V0Q3VzdG9tQ29sb3JFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21t", 
            "b24uRGVzY3JpcHRvci5FbGVtZW50ImYKEkRyb3BPdXRDdXN0b21Db2xvchIL", 
            "CgNyZWQYASABKAUSDQoFZ3JlZW4YAiABKAUSDAoEYmx1ZRgDIAEoBRIXCg9r", 
            "ZWVwX2RhcmtfY29sb3IYBCABKAgSDQoFbGV2ZWwYBSABKAU="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Uses Descriptor, which is only valid because descriptor was assigned on the previous
        // line, so these two lines cannot be swapped. Index 0 assumes this message is the first
        // message type in the embedded descriptor.
        internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table pairs these property names with the descriptor's fields by position,
        // so the names must follow the descriptor's field order and match the C# properties Red,
        // Green, Blue, KeepDarkColor and Level.
        internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.DropOutCustomColor, global::Elravo.Common.Descriptor.Element.DropOutCustomColor.Builder>(internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__Descriptor,
                new string[] { "Red", "Green", "Blue", "KeepDarkColor", "Level", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds with no dependencies. The assigner runs during this call, so the internal fields
      // are set when it returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DropOutCustomColor : pb::GeneratedMessage<DropOutCustomColor, DropOutCustomColor.Builder> {
    /// <summary>
    /// Private, so instances come only from the Builder, from parsing, or from the default
    /// instance.
    /// </summary>
    private DropOutCustomColor() { }
    /// <summary>
    /// Shared empty message with every flag false. MakeReadOnly only returns this, so nothing
    /// changes it except builders, and they copy before writing.
    /// </summary>
    private static readonly DropOutCustomColor defaultInstance = new DropOutCustomColor().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch.
    /// Reordering this array breaks the lookup unless the tag array is reordered to match.
    /// </summary>
    private static readonly string[] _dropOutCustomColorFieldNames = new string[] { "blue", "green", "keep_dark_color", "level", "red" };
    /// <summary>
    /// Aligned index by index with the names. Each tag is the field number times 8 plus wire type
    /// 0, so "blue" is field 3 and gets 24, and "red" is field 1 and gets 8.
    /// </summary>
    private static readonly uint[] _dropOutCustomColorFieldTags = new uint[] { 24, 16, 32, 40, 8 };
    public static DropOutCustomColor DefaultInstance {
      get { return defaultInstance; }
    }

    public override DropOutCustomColor DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DropOutCustomColor ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Reading the holder's field triggers the holder's static constructor if it has not run yet.
      get { return global::Elravo.Common.Descriptor.Element.DropOutCustomColorElement.internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DropOutCustomColor, DropOutCustomColor.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.DropOutCustomColorElement.internal__static_Elravo_Common_Descriptor_Element_DropOutCustomColor__FieldAccessorTable; }
    }

    public const int RedFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether a field was set. This lets a value explicitly set to 0 or
    /// false be written, while an unset field is skipped.
    /// </summary>
    private bool hasRed;
    private int red_ = 0;
    public bool HasRed {
      get { return hasRed; }
    }
    /// <summary>
    /// Returns 0 when HasRed is false, so callers must check HasRed to tell unset apart from zero.
    /// </summary>
    public int Red {
      get { return red_; }
    }

    public const int GreenFieldNumber = 2;
    private bool hasGreen;
    private int green_ = 0;
    public bool HasGreen {
      get { return hasGreen; }
    }
    public int Green {
      get { return green_; }
    }

    public const int BlueFieldNumber = 3;
    private bool hasBlue;
    private int blue_ = 0;
    public bool HasBlue {
      get { return hasBlue; }
    }
    public int Blue {
      get { return blue_; }
    }

    public const int KeepDarkColorFieldNumber = 4;
    private bool hasKeepDarkColor;
    private bool keepDarkColor_ = false;
    public bool HasKeepDarkColor {
      get { return hasKeepDarkColor; }
    }
    /// <summary>
    /// Returns false when unset. HasKeepDarkColor is the only way to tell that apart from an
    /// explicit false.
    /// </summary>
    public bool KeepDarkColor {
      get { return keepDarkColor_; }
    }

    public const int LevelFieldNumber = 5;
    private bool hasLevel;
    private int level_ = 0;
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
    }

    /// <summary>
    /// Always true, so this message never reports missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size is cached before writing. Only flagged fields are
    /// written, in field-number order. The names are indexed into the sorted array, so
    /// field_names[4] is "red" and field_names[1] is "green". Unknown fields are written last, so
    /// data this schema does not recognize is passed through.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _dropOutCustomColorFieldNames;
      if (hasRed) {
        output.WriteInt32(1, field_names[4], Red);
      }
      if (hasGreen) {
        output.WriteInt32(2, field_names[1], Green);
      }
      if (hasBlue) {
        output.WriteInt32(3, field_names[0], Blue);
      }
      if (hasKeepDarkColor) {
        output.WriteBool(4, field_names[2], KeepDarkColor);
      }
      if (hasLevel) {
        output.WriteInt32(5, field_names[3], Level);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once set, it is returned without recounting.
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
    /// Counts one tag byte plus the varint for each set field. For example, Red = 5 gives 1 + 1 = 2
    /// bytes, Level = 300 gives 1 + 2 = 3, KeepDarkColor gives 2, and a negative Int32 takes 1 + 10
    /// because it is sign-extended. Unknown fields are then added, and the total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRed) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Red);
      }
      if (hasGreen) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Green);
      }
      if (hasBlue) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Blue);
      }
      if (hasKeepDarkColor) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, KeepDarkColor);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Level);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it, and calls
    /// BuildParsed. They differ only in the input source and whether an extension registry is
    /// passed.
    /// </summary>
    public static DropOutCustomColor ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing reads a length prefix first, so several messages can follow one another on
    /// one stream.
    /// </summary>
    public static DropOutCustomColor ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DropOutCustomColor ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DropOutCustomColor ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance and does not freeze anything. Read-only behaviour comes entirely
    /// from the builder's resultIsReadOnly flag.
    /// </summary>
    private DropOutCustomColor MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, at which point PrepareBuilder
    /// copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DropOutCustomColor prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DropOutCustomColor, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance and marks it read-only, so nothing is allocated
      /// until the first setter or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it. The read-only flag guarantees it is copied
      /// before any write.
      /// </summary>
      internal Builder(DropOutCustomColor cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or the default instance. Any mutation
      /// must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private DropOutCustomColor result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it is replaced by a new instance and the
      /// original's set fields and unknown fields are merged in, so a built message or
      /// DefaultInstance is never modified. Every setter, clear and merge calls this before
      /// writing.
      /// </summary>
      private DropOutCustomColor PrepareBuilder() {
        if (resultIsReadOnly) {
          DropOutCustomColor original = result;
          result = new DropOutCustomColor();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DropOutCustomColor MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so messages already
      /// built from this builder are unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders safely under copy-on-write. A mutable
      /// one is copied by merge so the two builders never share an instance that may be changed.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.DropOutCustomColor.Descriptor; }
      }

      public override DropOutCustomColor DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.DropOutCustomColor.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so the next setter copies it first. Calling
      /// this again without changes returns the same instance.
      /// </summary>
      public override DropOutCustomColor BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a DropOutCustomColor takes the typed path. Any other message type is handed to the
      /// base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DropOutCustomColor) {
          return MergeFrom((DropOutCustomColor) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A reference-equal default instance has nothing set, so it returns early. Otherwise each
      /// field set in other overwrites this builder's value, and fields unset in other leave the
      /// current values untouched. For example, merging a message with only Level = 2 changes Level
      /// alone. Unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(DropOutCustomColor other) {
        if (other == global::Elravo.Common.Descriptor.Element.DropOutCustomColor.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRed) {
          Red = other.Red;
        }
        if (other.HasGreen) {
          Green = other.Green;
        }
        if (other.HasBlue) {
          Blue = other.Blue;
        }
        if (other.HasKeepDarkColor) {
          KeepDarkColor = other.KeepDarkColor;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports none remain. Unknown fields are gathered in a builder
      /// that is created lazily and is only stored if at least one unknown field was seen.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from a stream that identifies fields by name. The
          // name is mapped to its tag through the sorted arrays, and names that are not listed are
          // kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dropOutCustomColorFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dropOutCustomColorFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag ends this message when it is nested as a group. Any other tag,
            // including a known field number with an unexpected wire type, is kept as an unknown
            // field and not dropped.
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
            // Tag 8 is field 1 with varint encoding. ReadInt32 writes straight into the result and
            // its return value sets the flag. A repeated occurrence overwrites the earlier value.
            case 8: {
              result.hasRed = input.ReadInt32(ref result.red_);
              break;
            }
            case 16: {
              result.hasGreen = input.ReadInt32(ref result.green_);
              break;
            }
            case 24: {
              result.hasBlue = input.ReadInt32(ref result.blue_);
              break;
            }
            case 32: {
              // Tag 32 is field 4. ReadBool fills keepDarkColor_ and reports whether it read a
              // value.
              result.hasKeepDarkColor = input.ReadBool(ref result.keepDarkColor_);
              break;
            }
            case 40: {
              result.hasLevel = input.ReadInt32(ref result.level_);
              break;
            }
          }
        }

        // Storing unknown fields only when some were read leaves any existing unknown fields on
        // the builder exactly as they were.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder getters read result directly and do not call PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasRed {
        get { return result.hasRed; }
      }
      public int Red {
        get { return result.Red; }
        set { SetRed(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so the shared instance is copied before the flag and value are
      /// written. It returns this so calls can be chained.
      /// </summary>
      public Builder SetRed(int value) {
        PrepareBuilder();
        result.hasRed = true;
        result.red_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so the field is neither written nor counted in
      /// the size.
      /// </summary>
      public Builder ClearRed() {
        PrepareBuilder();
        result.hasRed = false;
        result.red_ = 0;
        return this;
      }

      public bool HasGreen {
        get { return result.hasGreen; }
      }
      public int Green {
        get { return result.Green; }
        set { SetGreen(value); }
      }
      public Builder SetGreen(int value) {
        PrepareBuilder();
        result.hasGreen = true;
        result.green_ = value;
        return this;
      }
      public Builder ClearGreen() {
        PrepareBuilder();
        result.hasGreen = false;
        result.green_ = 0;
        return this;
      }

      public bool HasBlue {
        get { return result.hasBlue; }
      }
      public int Blue {
        get { return result.Blue; }
        set { SetBlue(value); }
      }
      public Builder SetBlue(int value) {
        PrepareBuilder();
        result.hasBlue = true;
        result.blue_ = value;
        return this;
      }
      public Builder ClearBlue() {
        PrepareBuilder();
        result.hasBlue = false;
        result.blue_ = 0;
        return this;
      }

      public bool HasKeepDarkColor {
        get { return result.hasKeepDarkColor; }
      }
      public bool KeepDarkColor {
        get { return result.KeepDarkColor; }
        set { SetKeepDarkColor(value); }
      }
      /// <summary>
      /// The flag is set even for false, so an explicit false is serialized.
      /// </summary>
      public Builder SetKeepDarkColor(bool value) {
        PrepareBuilder();
        result.hasKeepDarkColor = true;
        result.keepDarkColor_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and sets the value back to false, matching the unset state of the default
      /// instance.
      /// </summary>
      public Builder ClearKeepDarkColor() {
        PrepareBuilder();
        result.hasKeepDarkColor = false;
        result.keepDarkColor_ = false;
        return this;
      }

      public bool HasLevel {
        get { return result.hasLevel; }
      }
      public int Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      /// <summary>
      /// Any int is accepted. A negative level still serializes, but it costs a 10-byte varint.
      /// </summary>
      public Builder SetLevel(int value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor forces the holder's static constructor to run, so the
    /// internal message descriptor and accessor table are set before any member of this class needs
    /// them. The comparison result itself is discarded.
    /// </summary>
    static DropOutCustomColor() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.DropOutCustomColorElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
