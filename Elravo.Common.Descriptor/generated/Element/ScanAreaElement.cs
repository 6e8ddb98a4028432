// Generated from ScanAreaElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanAreaElement {
    /// <summary>
    /// Message descriptor for ScanArea, set by the assigner in the static constructor and null
    /// before it runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanArea__Descriptor;
    /// <summary>
    /// Reflection table binding descriptor fields to the ScanArea and Builder properties named in
    /// the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanArea, global::Elravo.Common.Descriptor.Element.ScanArea.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanArea__FieldAccessorTable;

    /// <summary>
    /// Adds nothing; no extensions are registered for this file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Null until the static constructor finishes; reading it starts that constructor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static ScanAreaElement() {
      // Serialized file descriptor as base64 text, decoded and rebuilt into a descriptor at type
      // initialisation.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVTY2FuQXJlYUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw", 
            "dG9yLkVsZW1lbnQivAEKCFNjYW5BcmVhEgkKAXgYASABKAUSCQoBeRgCIAEo", 
            "BRINCgV3aWR0aBgDIAEoBRIOCgZoZWlnaHQYBCABKAUSRQoJc2Nhbl91bml0", 
            "GAUgASgOMjIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2Fu", 
            "QXJlYS5TY2FuVW5pdCI0CghTY2FuVW5pdBILCgdVTklUX01NEAASDQoJVU5J", 
            "VF9JTkNIEAESDAoIVU5JVF9ET1QQAg=="));
      // Callback the library invokes once the descriptor is built. It must fill both static fields
      // before ScanArea reads them.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 because ScanArea is the only message type read from this file.
        internal__static_Elravo_Common_Descriptor_Element_ScanArea__Descriptor = Descriptor.MessageTypes[0];
        // The five names must match ScanArea's and its Builder's property names, in field-number
        // order. A renamed property must be changed here too, or reflective access fails.
        internal__static_Elravo_Common_Descriptor_Element_ScanArea__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanArea, global::Elravo.Common.Descriptor.Element.ScanArea.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanArea__Descriptor,
                new string[] { "X", "Y", "Width", "Height", "ScanUnit", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array is empty, so the ScanUnit type used by field 5 must be defined within
      // the same bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanArea : pb::GeneratedMessage<ScanArea, ScanArea.Builder> {
    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder.
    /// </summary>
    private ScanArea() { }
    /// <summary>
    /// Shared empty message that Builders copy before their first write, so it is never changed.
    /// </summary>
    private static readonly ScanArea defaultInstance = new ScanArea().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for Array.BinarySearch, not in field order: "height", "scan_unit", "width",
    /// "x", "y". Each name's tag sits at the same index in _scanAreaFieldTags, so a new field must
    /// be inserted at its sorted place in both arrays.
    /// </summary>
    private static readonly string[] _scanAreaFieldNames = new string[] { "height", "scan_unit", "width", "x", "y" };
    /// <summary>
    /// Each tag is field number times 8, for varint wire type 0. height is field 4 so 32, scan_unit
    /// field 5 so 40, width field 3 so 24, x 8, y 16.
    /// </summary>
    private static readonly uint[] _scanAreaFieldTags = new uint[] { 32, 40, 24, 8, 16 };
    public static ScanArea DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanArea DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanArea ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanAreaElement.internal__static_Elravo_Common_Descriptor_Element_ScanArea__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanArea, ScanArea.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanAreaElement.internal__static_Elravo_Common_Descriptor_Element_ScanArea__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Mm is given as UNIT_MM, so the two names share the value 0 and compare equal. A ScanUnit
      /// holding 0 cannot show which of the two names was used.
      /// </summary>
      public enum ScanUnit {
        UNIT_MM = 0,
        UNIT_INCH = 1,
        UNIT_DOT = 2,
        // Named by Elravo.ADK (037/048) and not held above
        MDpi = 3,
        Mm = UNIT_MM,
        Pixel = 4,

      }

    }
    #endregion

    public const int XFieldNumber = 1;
    private bool hasX;
    private int x_ = 0;
    public bool HasX {
      get { return hasX; }
    }
    public int X {
      get { return x_; }
    }

    public const int YFieldNumber = 2;
    private bool hasY;
    private int y_ = 0;
    public bool HasY {
      get { return hasY; }
    }
    public int Y {
      get { return y_; }
    }

    public const int WidthFieldNumber = 3;
    private bool hasWidth;
    private int width_ = 0;
    public bool HasWidth {
      get { return hasWidth; }
    }
    public int Width {
      get { return width_; }
    }

    public const int HeightFieldNumber = 4;
    private bool hasHeight;
    private int height_ = 0;
    public bool HasHeight {
      get { return hasHeight; }
    }
    public int Height {
      get { return height_; }
    }

    public const int ScanUnitFieldNumber = 5;
    private bool hasScanUnit;
    /// <summary>
    /// Defaults to UNIT_MM (0), which is also what ScanUnit returns when HasScanUnit is false.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit scanUnit_ = global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit.UNIT_MM;
    /// <summary>
    /// Presence flag; WriteTo sends scan_unit only when this is true, so an explicit UNIT_MM
    /// differs on the wire from an absent field.
    /// </summary>
    public bool HasScanUnit {
      get { return hasScanUnit; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit ScanUnit {
      get { return scanUnit_; }
    }

    /// <summary>
    /// Always true, since no field here is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order x, y, width, height, scan_unit, each only when set, then
    /// any unknown fields. Names come from the sorted array, hence indexes 3, 4, 2, 0, 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not needed here.
      CalcSerializedSize();
      string[] field_names = _scanAreaFieldNames;
      if (hasX) {
        output.WriteInt32(1, field_names[3], X);
      }
      if (hasY) {
        output.WriteInt32(2, field_names[4], Y);
      }
      if (hasWidth) {
        output.WriteInt32(3, field_names[2], Width);
      }
      if (hasHeight) {
        output.WriteInt32(4, field_names[0], Height);
      }
      if (hasScanUnit) {
        // The enum goes out as its int value, encoded as a varint.
        output.WriteEnum(5, field_names[1], (int) ScanUnit, ScanUnit);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present. Nothing here resets it, so it relies on the message
    /// not changing after the first read.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: X 10, Y 20, Width 210, Height 297 and ScanUnit UNIT_MM all set, no unknown fields.
    /// x and y take 2 bytes each, width and height 3 each because both exceed 127, and scan_unit 2,
    /// for a total of 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasX) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, X);
      }
      if (hasY) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Y);
      }
      if (hasWidth) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Width);
      }
      if (hasHeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Height);
      }
      if (hasScanUnit) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ScanUnit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a fresh Builder and calls BuildParsed, so fields absent
    /// from the input keep their Has flag false.
    /// </summary>
    public static ScanArea ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanArea ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanArea ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanArea ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanArea ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanArea ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a varint length prefix and then only that many bytes, so
    /// messages can be stacked in one stream.
    /// </summary>
    public static ScanArea ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanArea ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanArea ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanArea ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; editability is tracked by the Builder's resultIsReadOnly flag.
    /// </summary>
    private ScanArea MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first write copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// A null prototype is not checked here; the first write then fails with NullReferenceException
    /// when PrepareBuilder merges from it.
    /// </summary>
    public static Builder CreateBuilder(ScanArea prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanArea, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance read-only, so no message is allocated until the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanArea cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype, or a message already
      /// returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanArea result;

      /// <summary>
      /// Copy-on-write. It replaces a shared result with a fresh instance carrying its set fields
      /// and unknown fields, so writes never reach a shared message.
      /// </summary>
      private ScanArea PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanArea original = result;
          result = new ScanArea();
          // Cleared before MergeFrom, because MergeFrom calls PrepareBuilder, which would
          // otherwise recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ScanArea MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance without copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders. A writable one is merged into a new Builder
      /// so neither sees the other's later writes.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanArea.Descriptor; }
      }

      public override ScanArea DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanArea.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so later setters on this Builder copy first
      /// and the returned message keeps its values.
      /// </summary>
      public override ScanArea BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class, which merges them field by field through
      /// descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanArea) {
          return MergeFrom((ScanArea) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, so unset fields there never overwrite values here.
      /// Unknown fields from both are combined.
      /// </summary>
      public override Builder MergeFrom(ScanArea other) {
        // Merging the empty default adds nothing, so the copy by PrepareBuilder is avoided.
        if (other == global::Elravo.Common.Descriptor.Element.ScanArea.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasX) {
          X = other.X;
        }
        if (other.HasY) {
          Y = other.Y;
        }
        if (other.HasWidth) {
          Width = other.Width;
        }
        if (other.HasHeight) {
          Height = other.Height;
        }
        if (other.HasScanUnit) {
          ScanUnit = other.ScanUnit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// An empty registry suffices because no extensions are registered here.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go into result;
      /// others collect in unknownFields, which is stored into UnknownFields on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must come first, because the cases write result's fields directly.
        PrepareBuilder();
        // Created lazily from the existing UnknownFields, so earlier unknown fields are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field with tag 0 is looked up in the sorted names; for example, "scan_unit" is
          // found at index 1 and becomes tag 40.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanAreaFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanAreaFieldTags[field_ordinal];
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
              // Tag 0 with no name maps to no field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing when this message is read as a group, after storing any unknown
              // fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags no case handles are kept so WriteTo emits them again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The bool returned by ReadInt32 becomes the presence flag; a repeated field 1 keeps
              // the later value.
              result.hasX = input.ReadInt32(ref result.x_);
              break;
            }
            case 16: {
              result.hasY = input.ReadInt32(ref result.y_);
              break;
            }
            case 24: {
              result.hasWidth = input.ReadInt32(ref result.width_);
              break;
            }
            case 32: {
              result.hasHeight = input.ReadInt32(ref result.height_);
              break;
            }
            case 40: {
              object unknown;
              // Sets the presence flag only when ReadEnum reports success. Otherwise the raw
              // number it hands back is handled below.
              if(input.ReadEnum(ref result.scanUnit_, out unknown)) {
                result.hasScanUnit = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Keeps the raw number as varint field 5 among the unknown fields, so WriteTo
                // sends it again. HasScanUnit is not set by this path.
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // Reached when the input runs out rather than at an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, as reading needs no private copy.
      /// </summary>
      public bool HasX {
        get { return result.hasX; }
      }
      public int X {
        get { return result.X; }
        set { SetX(value); }
      }
      /// <summary>
      /// Marks the field present even for 0, so that 0 is written out.
      /// </summary>
      public Builder SetX(int value) {
        PrepareBuilder();
        result.hasX = true;
        result.x_ = value;
        return this;
      }
      /// <summary>
      /// Restores 0 and marks the field absent, so WriteTo skips it.
      /// </summary>
      public Builder ClearX() {
        PrepareBuilder();
        result.hasX = false;
        result.x_ = 0;
        return this;
      }

      public bool HasY {
        get { return result.hasY; }
      }
      public int Y {
        get { return result.Y; }
        set { SetY(value); }
      }
      public Builder SetY(int value) {
        PrepareBuilder();
        result.hasY = true;
        result.y_ = value;
        return this;
      }
      public Builder ClearY() {
        PrepareBuilder();
        result.hasY = false;
        result.y_ = 0;
        return this;
      }

      public bool HasWidth {
        get { return result.hasWidth; }
      }
      public int Width {
        get { return result.Width; }
        set { SetWidth(value); }
      }
      public Builder SetWidth(int value) {
        PrepareBuilder();
        result.hasWidth = true;
        result.width_ = value;
        return this;
      }
      public Builder ClearWidth() {
        PrepareBuilder();
        result.hasWidth = false;
        result.width_ = 0;
        return this;
      }

      public bool HasHeight {
        get { return result.hasHeight; }
      }
      public int Height {
        get { return result.Height; }
        set { SetHeight(value); }
      }
      public Builder SetHeight(int value) {
        PrepareBuilder();
        result.hasHeight = true;
        result.height_ = value;
        return this;
      }
      public Builder ClearHeight() {
        PrepareBuilder();
        result.hasHeight = false;
        result.height_ = 0;
        return this;
      }

      public bool HasScanUnit {
        get { return result.hasScanUnit; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit ScanUnit {
        get { return result.ScanUnit; }
        set { SetScanUnit(value); }
      }
      /// <summary>
      /// Any ScanUnit value is accepted and marked present. WriteTo sends it as its int value.
      /// </summary>
      public Builder SetScanUnit(global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit value) {
        PrepareBuilder();
        result.hasScanUnit = true;
        result.scanUnit_ = value;
        return this;
      }
      /// <summary>
      /// Resets to UNIT_MM, the value the field starts with, and marks it absent.
      /// </summary>
      public Builder ClearScanUnit() {
        PrepareBuilder();
        result.hasScanUnit = false;
        result.scanUnit_ = global::Elravo.Common.Descriptor.Element.ScanArea.Types.ScanUnit.UNIT_MM;
        return this;
      }

    }
    /// <summary>
    /// Reads ScanAreaElement.Descriptor only to force that class's static constructor to run.
    /// Descriptor and InternalFieldAccessors are then filled before ScanArea uses them.
    /// </summary>
    static ScanArea() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanAreaElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
