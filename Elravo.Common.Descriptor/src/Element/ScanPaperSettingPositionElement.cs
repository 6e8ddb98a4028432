/*
 * Holds the descriptor data for a message of six scan paper position fields and the message type
 * itself, with its builder. Each field is a ScanPaperPotision value for one source: flatbed, ADF
 * or card slot, on the X or Y axis. A static holder decodes the embedded descriptor once and
 * publishes a message descriptor and a field accessor table, which the message class reads for
 * reflection. Messages are read-only once built. Every change goes through Builder, which shares
 * its starting message until its first write and then copies it, whether the change is a setter, a
 * merge from another message or parsing from a stream. Serialization writes only fields whose
 * has-flag is set, then any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.Element {
  #region ScanPaperSettingPositionElement
  /// <summary>Holder for reflection information generated from ScanPaperSettingPositionElement.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanPaperSettingPositionElement {
    #region Extension registration
    /// <summary>
    /// The body adds nothing, so the registry returned to the descriptor builder has no extensions
    /// registered.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Assigned only inside the assigner callback in the static constructor, so it is null until
    /// that constructor has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__Descriptor;
    /// <summary>
    /// Maps descriptor fields to the message and builder properties for reflective get, set and has
    /// calls, and is filled in together with the descriptor above.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition, global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root file descriptor that the static constructor built; message classes touch it
    /// to force that constructor to run first.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    #endregion
    /// <summary>
    /// Runs once per AppDomain, on first use of this class, and builds the whole descriptor graph
    /// before any static field here is read.
    /// </summary>
    static ScanPaperSettingPositionElement() {
      // The serialized descriptor is split over several string literals and decoded back into the
      // raw bytes the descriptor builder parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVTY2FuUGFwZXJTZXR0aW5nUG9zaXRpb25FbGVtZW50LnByb3RvEh9Sb2Rl", 
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50IsAFChhTY2FuUGFwZXJTZXR0", 
            "aW5nUG9zaXRpb24SZAoJZmxhdGJlZF94GAEgASgOMksuUm9kZW0uQ29tbW9u", 
            "LkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuUGFwZXJTZXR0aW5nUG9zaXRpb24u", 
            "U2NhblBhcGVyUG90aXNpb246BExFRlQSYwoJZmxhdGJlZF95GAIgASgOMksu", 
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuUGFwZXJTZXR0", 
            "aW5nUG9zaXRpb24uU2NhblBhcGVyUG90aXNpb246A1RPUBJgCgVhZGZfeBgD", 
            "IAEoDjJLLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhblBh", 
            "cGVyU2V0dGluZ1Bvc2l0aW9uLlNjYW5QYXBlclBvdGlzaW9uOgRMRUZUEl8K", 
            "BWFkZl95GAQgASgOMksuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVu", 
            "dC5TY2FuUGFwZXJTZXR0aW5nUG9zaXRpb24uU2NhblBhcGVyUG90aXNpb246", 
            "A1RPUBJlCgpjYXJkc2xvdF94GAUgASgOMksuUm9kZW0uQ29tbW9uLkRlc2Ny", 
            "aXB0b3IuRWxlbWVudC5TY2FuUGFwZXJTZXR0aW5nUG9zaXRpb24uU2NhblBh", 
            "cGVyUG90aXNpb246BExFRlQSZAoKY2FyZHNsb3RfeRgGIAEoDjJLLlJvZGVt", 
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhblBhcGVyU2V0dGluZ1Bv", 
            "c2l0aW9uLlNjYW5QYXBlclBvdGlzaW9uOgNUT1AiSQoRU2NhblBhcGVyUG90", 
            "aXNpb24SCAoETEVGVBABEgoKBkNFTlRFUhACEgkKBVJJR0hUEAMSBwoDVE9Q", 
            "EAQSCgoGQk9UVE9NEAVCSwovY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1v", 
            "bi5kZXNjcmlwdG9yLmVsZW1lbnRCGFNjYW5QYXBlclNldHRpbmdQb3NpdGlv", 
            "bg=="));
      // The descriptor builder calls this back with the finished root so the static fields can be
      // filled before the first reflective use.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must follow the assignment of descriptor, because the Descriptor getter reads that
        // field; index 0 is the only message type used here.
        internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__Descriptor = Descriptor.MessageTypes[0];
        // The property names are listed in field number order 1 to 6 and must match the C#
        // properties exactly for the accessors to bind.
        internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition, global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__Descriptor,
                new string[] { "FlatbedX", "FlatbedY", "AdfX", "AdfY", "CardslotX", "CardslotY", });
        // A fresh registry is returned, not a shared one, so each build of the file gets its own
        // set of extensions, empty here.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor declares no dependency on other descriptor files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }

  }
  #endregion
}

#region Messages

namespace Elravo.Common.Descriptor.Element {
  /// <summary>
  /// Six optional enum fields, each paired with a has-flag. A getter returns the stored value, or
  /// the field default when the flag is clear.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScanPaperSettingPosition : pb::GeneratedMessage<ScanPaperSettingPosition, ScanPaperSettingPosition.Builder> {
    /// <summary>
    /// Private, so new instances come only from the default instance or from Builder.
    /// </summary>
    private ScanPaperSettingPosition() { }
    /// <summary>
    /// One shared empty instance; its has-flags are all false, so reads return the X default LEFT
    /// or the Y default TOP.
    /// </summary>
    private static readonly ScanPaperSettingPosition defaultInstance = new ScanPaperSettingPosition().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order so MergeFrom can look up a field by name with Array.BinarySearch;
    /// WriteTo indexes into it by that same sorted order.
    /// </summary>
    private static readonly string[] _scanPaperSettingPositionFieldNames = new string[] { "adf_x", "adf_y", "cardslot_x", "cardslot_y", "flatbed_x", "flatbed_y" };
    /// <summary>
    /// Matches the sorted names index by index. Each tag is field number shifted left three bits
    /// with varint wire type 0, so adf_x, field 3, gives 3 &lt;&lt; 3 = 24.
    /// </summary>
    private static readonly uint[] _scanPaperSettingPositionFieldTags = new uint[] { 24, 32, 40, 48, 8, 16 };
    public static ScanPaperSettingPosition DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanPaperSettingPosition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanPaperSettingPosition ThisMessage {
      get { return this; }
    }

    #region Reflection
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanPaperSettingPositionElement.internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition, global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanPaperSettingPositionElement.internal__static_Elravo_Common_Descriptor_Element_ScanPaperSettingPosition__FieldAccessorTable; }
    }
    #endregion

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The values run from 1 to 5 with no member for 0, so a field with no initializer would hold
      /// a value outside the named set.
      /// </summary>
      public enum ScanPaperPotision : int {
        LEFT = 1,
        CENTER = 2,
        RIGHT = 3,
        TOP = 4,
        BOTTOM = 5,
        // Named by Elravo.ADK (037/048) and not held above
        Bottom = BOTTOM,
        /// <summary>
        /// Like Bottom above, each mixed-case name has the same numeric value as its uppercase
        /// member, so both spellings compare equal and write the same wire number, such as (int)Top
        /// == 4.
        /// </summary>
        Center = CENTER,
        Left = LEFT,
        Right = RIGHT,
        Top = TOP,

      }

    }
    #endregion

    /// <summary>
    /// The same pattern repeats for all six fields: a field number constant, a has-flag, a backing
    /// value and read-only getters; the builder writes the backing fields directly.
    /// </summary>
    public const int FlatbedXFieldNumber = 1;
    private bool hasFlatbedX;
    /// <summary>
    /// X fields start at LEFT and Y fields at TOP. These match the values that the builder's Clear
    /// methods restore.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision flatbedX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
    public bool HasFlatbedX {
      get { return hasFlatbedX; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision FlatbedX {
      get { return flatbedX_; }
    }

    public const int FlatbedYFieldNumber = 2;
    private bool hasFlatbedY;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision flatbedY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
    public bool HasFlatbedY {
      get { return hasFlatbedY; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision FlatbedY {
      get { return flatbedY_; }
    }

    public const int AdfXFieldNumber = 3;
    private bool hasAdfX;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision adfX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
    public bool HasAdfX {
      get { return hasAdfX; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision AdfX {
      get { return adfX_; }
    }

    public const int AdfYFieldNumber = 4;
    private bool hasAdfY;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision adfY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
    public bool HasAdfY {
      get { return hasAdfY; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision AdfY {
      get { return adfY_; }
    }

    public const int CardslotXFieldNumber = 5;
    private bool hasCardslotX;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision cardslotX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
    public bool HasCardslotX {
      get { return hasCardslotX; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision CardslotX {
      get { return cardslotX_; }
    }

    public const int CardslotYFieldNumber = 6;
    private bool hasCardslotY;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision cardslotY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
    public bool HasCardslotY {
      get { return hasCardslotY; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision CardslotY {
      get { return cardslotY_; }
    }

    /// <summary>
    /// Returns true whatever the has-flags hold, so any mix of set and unset fields counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in field number order 1 to 6, skipping any whose has-flag is clear, then
    /// appends unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the return value is not needed here.
      CalcSerializedSize();
      string[] field_names = _scanPaperSettingPositionFieldNames;
      if (hasFlatbedX) {
        // Index 4 in the sorted name array is flatbed_x. Each write pairs the field number with
        // its name at its sorted position.
        output.WriteEnum(1, field_names[4], (int) FlatbedX, FlatbedX);
      }
      if (hasFlatbedY) {
        output.WriteEnum(2, field_names[5], (int) FlatbedY, FlatbedY);
      }
      if (hasAdfX) {
        output.WriteEnum(3, field_names[0], (int) AdfX, AdfX);
      }
      if (hasAdfY) {
        output.WriteEnum(4, field_names[1], (int) AdfY, AdfY);
      }
      if (hasCardslotX) {
        output.WriteEnum(5, field_names[2], (int) CardslotX, CardslotX);
      }
      if (hasCardslotY) {
        output.WriteEnum(6, field_names[3], (int) CardslotY, CardslotY);
      }
      // Unknown fields kept from parsing are written back after the known ones so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet; once set, it is never recomputed for
    /// this instance.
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
    /// Each set field costs one tag byte plus one varint byte, since field numbers 1 to 6 and enum
    /// values 1 to 5 each fit in one byte. With all six fields set and no unknown fields, the total
    /// is 6 × 2 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (hasFlatbedX) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FlatbedX);
      }
      if (hasFlatbedY) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) FlatbedY);
      }
      if (hasAdfX) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) AdfX);
      }
      if (hasAdfY) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) AdfY);
      }
      if (hasCardslotX) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) CardslotX);
      }
      if (hasCardslotY) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) CardslotY);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each overload creates a fresh builder, merges the input into it and returns the result of
    /// BuildParsed; the overloads without a registry use the builder's default.
    /// </summary>
    public static ScanPaperSettingPosition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static ScanPaperSettingPosition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanPaperSettingPosition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private ScanPaperSettingPosition MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first write, so a builder made from a built
    /// message does not copy anything at once.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanPaperSettingPosition prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Keeps one working message in result. While resultIsReadOnly is true, that message may be
    /// shared with the default instance, a prototype or a message already built, so it must not be
    /// changed in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ScanPaperSettingPosition, Builder> {
      /// <summary>
      /// Set to true whenever result may be visible outside this builder; PrepareBuilder checks it
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanPaperSettingPosition result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance and makes no copy until a setter or merge runs.
      /// </summary>
      public Builder() {
        result = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom as is; the first write copies it, so the source message stays unchanged.
      /// </summary>
      internal Builder(ScanPaperSettingPosition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Copy-on-write step. If result is shared, it swaps in a new empty message and copies the
      /// old values into it. It then returns the private message, which setters and merges may
      /// change.
      /// </summary>
      private ScanPaperSettingPosition PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanPaperSettingPosition original = result; 
          result = new ScanPaperSettingPosition();
          // The flag must be cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder
          // again; with the flag still true, the two calls would recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly instead of through PrepareBuilder, so this check never forces a
      /// copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so any base class code that reaches the message this way gets
      /// a private, writable copy.
      /// </summary>
      protected override ScanPaperSettingPosition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance instead of clearing fields, which drops all
      /// values and unknown fields at once.
      /// </summary>
      public override Builder Clear() {
        result = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance;
        resultIsReadOnly = true;
        return this;        
      }

      /// <summary>
      /// A shared result can be shared again at no cost. A private one is copied by merging, so the
      /// two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }


      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Descriptor; }
      }

      public override global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before handing it out, so later setters on this builder copy first
      /// and leave the returned message unchanged. Calling this twice without changes returns the
      /// same instance.
      /// </summary>
      public override ScanPaperSettingPosition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this type takes the typed path below; any other message goes through the base
      /// class's reflective merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanPaperSettingPosition) {
          return MergeFrom((ScanPaperSettingPosition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, overwriting values already in this builder;
      /// fields unset in other keep their current values.
      /// </summary>
      public override Builder MergeFrom(ScanPaperSettingPosition other) {
        // Merging the shared default adds nothing, so this returns early and skips the copy that
        // PrepareBuilder would make.
        if (other == global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFlatbedX) {
          FlatbedX = other.FlatbedX;
        }
        if (other.HasFlatbedY) {
          FlatbedY = other.FlatbedY;
        }
        if (other.HasAdfX) {
          AdfX = other.AdfX;
        }
        if (other.HasAdfY) {
          AdfY = other.AdfY;
        }
        if (other.HasCardslotX) {
          CardslotX = other.CardslotX;
        }
        if (other.HasCardslotY) {
          CardslotY = other.CardslotY;
        }
        // Unknown fields from other are merged in, not replaced, so fields already kept here stay.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly; everything else is kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown value appears, seeded from the existing unknown
        // fields, and built back into UnknownFields on exit.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from inputs that identify fields by name rather
          // than number; the name is turned into the matching tag before the switch.
          if(tag == 0 && field_name != null) {
            // For example, cardslot_x is at sorted index 2, which gives tag 40 and so reaches the
            // CardslotX case. A name not in the array gives a negative index and is kept as an
            // unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_scanPaperSettingPositionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanPaperSettingPositionFieldTags[field_ordinal];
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
              // A zero tag without a field name is not a valid tag, so parsing stops with an
              // exception and any values already read stay in result.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; unknown fields are
              // committed before the early return, just as at the normal end.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags not listed below, including a known field number sent with a different wire
              // type, are kept as unknown fields.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1 as a varint. The same steps repeat for tags 16 to 48, one per field in field
            // number order.
            case 8: {
              object unknown;
              // ReadEnum returns true only for a value that is a member of ScanPaperPotision; only
              // then is the has-flag set.
              if(input.ReadEnum(ref result.flatbedX_, out unknown)) {
                result.hasFlatbedX = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // A number with no enum member, such as 9, is kept as an unknown varint under this
                // same field number, so it is written back on output but never shown through
                // FlatbedX.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.flatbedY_, out unknown)) {
                result.hasFlatbedY = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.adfX_, out unknown)) {
                result.hasAdfX = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.adfY_, out unknown)) {
                result.hasAdfY = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.cardslotX_, out unknown)) {
                result.hasCardslotX = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              object unknown;
              if(input.ReadEnum(ref result.cardslotY_, out unknown)) {
                result.hasCardslotY = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // Reached at the end of input; this commits any unknown fields gathered in the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      
      /// <summary>
      /// Getters read result without PrepareBuilder, so reading from a builder never causes a copy.
      /// </summary>
      public bool HasFlatbedX {
        get { return result.hasFlatbedX; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision FlatbedX {
        get { return result.FlatbedX; }
        set { SetFlatbedX(value); }
      }
      /// <summary>
      /// Makes a private copy first if result is shared, then sets the flag and the value together,
      /// so HasFlatbedX reports true even when value equals the default.
      /// </summary>
      public Builder SetFlatbedX(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasFlatbedX = true;
        result.flatbedX_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has-flag so the field is not written out, and restores the LEFT default so the
      /// getter matches a message where the field was never set.
      /// </summary>
      public Builder ClearFlatbedX() {
        PrepareBuilder();
        result.hasFlatbedX = false;
        result.flatbedX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
        return this;
      }
      
      public bool HasFlatbedY {
        get { return result.hasFlatbedY; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision FlatbedY {
        get { return result.FlatbedY; }
        set { SetFlatbedY(value); }
      }
      public Builder SetFlatbedY(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasFlatbedY = true;
        result.flatbedY_ = value;
        return this;
      }
      public Builder ClearFlatbedY() {
        PrepareBuilder();
        result.hasFlatbedY = false;
        // Y fields return to TOP, not LEFT, which keeps each Clear in line with that field's own
        // initializer.
        result.flatbedY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
        return this;
      }
      
      public bool HasAdfX {
        get { return result.hasAdfX; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision AdfX {
        get { return result.AdfX; }
        set { SetAdfX(value); }
      }
      public Builder SetAdfX(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasAdfX = true;
        result.adfX_ = value;
        return this;
      }
      public Builder ClearAdfX() {
        PrepareBuilder();
        result.hasAdfX = false;
        result.adfX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
        return this;
      }
      
      public bool HasAdfY {
        get { return result.hasAdfY; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision AdfY {
        get { return result.AdfY; }
        set { SetAdfY(value); }
      }
      public Builder SetAdfY(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasAdfY = true;
        result.adfY_ = value;
        return this;
      }
      public Builder ClearAdfY() {
        PrepareBuilder();
        result.hasAdfY = false;
        result.adfY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
        return this;
      }
      
      public bool HasCardslotX {
        get { return result.hasCardslotX; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision CardslotX {
        get { return result.CardslotX; }
        set { SetCardslotX(value); }
      }
      public Builder SetCardslotX(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasCardslotX = true;
        result.cardslotX_ = value;
        return this;
      }
      public Builder ClearCardslotX() {
        PrepareBuilder();
        result.hasCardslotX = false;
        result.cardslotX_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
        return this;
      }
      
      public bool HasCardslotY {
        get { return result.hasCardslotY; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision CardslotY {
        get { return result.CardslotY; }
        set { SetCardslotY(value); }
      }
      public Builder SetCardslotY(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision value) {
        PrepareBuilder();
        result.hasCardslotY = true;
        result.cardslotY_ = value;
        return this;
      }
      public Builder ClearCardslotY() {
        PrepareBuilder();
        result.hasCardslotY = false;
        result.cardslotY_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Types.ScanPaperPotision.TOP;
        return this;
      }
    }
    /// <summary>
    /// Reading the holder's Descriptor forces the holder's static constructor to run, so the
    /// message descriptor and accessor table are assigned before this type uses them; the
    /// comparison result is discarded.
    /// </summary>
    static ScanPaperSettingPosition() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPositionElement.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
