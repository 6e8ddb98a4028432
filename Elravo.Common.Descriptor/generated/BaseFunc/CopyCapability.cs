// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyCapability : pb::GeneratedMessage<CopyCapability, CopyCapability.Builder> {
    /// <summary>
    /// The constructor is private, so every instance comes from the static default, the parse
    /// helpers or a Builder; callers cannot create a half-filled message directly.
    /// </summary>
    private CopyCapability() { }
    /// <summary>
    /// A shared empty instance with every has-flag false. Reads of an unset sub-message fall back
    /// to this kind of default, and MergeFrom uses reference equality against it to skip work.
    /// </summary>
    private static readonly CopyCapability defaultInstance = new CopyCapability().MakeReadOnly();
    /// <summary>
    /// Wire names sorted in ordinal (alphabetical) order so that MergeFrom can binary-search them.
    /// Index positions matter: WriteTo picks names by index (version is index 12), and
    /// _copyCapabilityFieldTags is kept parallel to this array. Reordering one array without the
    /// other breaks named-field parsing.
    /// </summary>
    private static readonly string[] _copyCapabilityFieldNames = new string[] { "color_mode_capability", "copy_quality_capability", "density_capability", "enlarge_reduce_capability", "layout_capability", "layout_orientation_capability", "num_copies_capability", "paper_size_capability", "paper_type_capability", "remove_background_color_capability", "remove_background_mono_capability", "validation_group", "version" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 2, the length-delimited wire type, aligned with the
    /// name at the same index. For example, color_mode_capability at index 0 is field 2, giving
    /// 2*8+2 = 18. Version at index 12 is field 1, giving 10.
    /// </summary>
    private static readonly uint[] _copyCapabilityFieldTags = new uint[] { 18, 34, 66, 58, 90, 98, 26, 50, 42, 82, 74, 106, 10 };
    /// <summary>
    /// The single empty instance that builders start from and that Clear restores; it is never
    /// mutated.
    /// </summary>
    public static CopyCapability DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Lets the base class reach the static default through an instance, which generic library code
    /// needs because it cannot call static members on a type parameter.
    /// </summary>
    public override CopyCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Returns this instance typed as CopyCapability, so base-class helpers can hand back the
    /// concrete type without casting.
    /// </summary>
    protected override CopyCapability ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the static holder class in the Proto namespace. The static constructor at the end
    /// of this class touches that holder so it is initialised before any descriptor lookup.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__Descriptor; }
    }

    /// <summary>
    /// Reflection accessors from the same holder; the library uses them for descriptor-driven
    /// access such as generic field get and set.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CopyCapability, CopyCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1; it must stay in step with case 10 in the parser and with the number passed
    /// to WriteString and ComputeStringSize.
    /// </summary>
    public const int VersionFieldNumber = 1;
    /// <summary>
    /// Presence is tracked separately from the value, so an explicitly set string equal to the
    /// default still counts as present and is still written.
    /// </summary>
    private bool hasVersion;
    /// <summary>
    /// Starts at the default string. Version never returns null, because SetVersion rejects null
    /// and ClearVersion resets to this same literal.
    /// </summary>
    private string version_ = "";
    public bool HasVersion {
      get { return hasVersion; }
    }
    /// <summary>
    /// Returns the stored string whether or not HasVersion is true; check HasVersion to tell an
    /// unset field from a set one.
    /// </summary>
    public string Version {
      get { return version_; }
    }

    /// <summary>
    /// Field number 2; wire tag 18 in the parser switch.
    /// </summary>
    public const int ColorModeCapabilityFieldNumber = 2;
    private bool hasColorModeCapability;
    /// <summary>
    /// Stays null until set or parsed. The public getter masks the null with the type's default
    /// instance.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability colorModeCapability_;
    public bool HasColorModeCapability {
      get { return hasColorModeCapability; }
    }
    /// <summary>
    /// Never returns null: an absent field yields CopyColorModeCapability.DefaultInstance. Callers
    /// that need to know whether the field was sent must use HasColorModeCapability.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability ColorModeCapability {
      get { return colorModeCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 3, tag 26; it follows the same null-backed, default-on-read pattern as the
    /// other message fields.
    /// </summary>
    public const int NumCopiesCapabilityFieldNumber = 3;
    private bool hasNumCopiesCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability numCopiesCapability_;
    public bool HasNumCopiesCapability {
      get { return hasNumCopiesCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability NumCopiesCapability {
      get { return numCopiesCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 4, tag 34. The property type is CopyQualityCapability, which lacks the
    /// Copy...Capability prefix pattern that the other fields follow.
    /// </summary>
    public const int CopyQualityCapabilityFieldNumber = 4;
    private bool hasCopyQualityCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability copyQualityCapability_;
    public bool HasCopyQualityCapability {
      get { return hasCopyQualityCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability CopyQualityCapability {
      get { return copyQualityCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 5, tag 42.
    /// </summary>
    public const int PaperTypeCapabilityFieldNumber = 5;
    private bool hasPaperTypeCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability paperTypeCapability_;
    public bool HasPaperTypeCapability {
      get { return hasPaperTypeCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability PaperTypeCapability {
      get { return paperTypeCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 6, tag 50.
    /// </summary>
    public const int PaperSizeCapabilityFieldNumber = 6;
    private bool hasPaperSizeCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability paperSizeCapability_;
    public bool HasPaperSizeCapability {
      get { return hasPaperSizeCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability PaperSizeCapability {
      get { return paperSizeCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 7, tag 58.
    /// </summary>
    public const int EnlargeReduceCapabilityFieldNumber = 7;
    private bool hasEnlargeReduceCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability enlargeReduceCapability_;
    public bool HasEnlargeReduceCapability {
      get { return hasEnlargeReduceCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability EnlargeReduceCapability {
      get { return enlargeReduceCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 8, tag 66.
    /// </summary>
    public const int DensityCapabilityFieldNumber = 8;
    private bool hasDensityCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability densityCapability_;
    public bool HasDensityCapability {
      get { return hasDensityCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability DensityCapability {
      get { return densityCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 9, tag 74.
    /// </summary>
    public const int RemoveBackgroundMonoCapabilityFieldNumber = 9;
    private bool hasRemoveBackgroundMonoCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability removeBackgroundMonoCapability_;
    public bool HasRemoveBackgroundMonoCapability {
      get { return hasRemoveBackgroundMonoCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability RemoveBackgroundMonoCapability {
      get { return removeBackgroundMonoCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 10, tag 82.
    /// </summary>
    public const int RemoveBackgroundColorCapabilityFieldNumber = 10;
    private bool hasRemoveBackgroundColorCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability removeBackgroundColorCapability_;
    public bool HasRemoveBackgroundColorCapability {
      get { return hasRemoveBackgroundColorCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability RemoveBackgroundColorCapability {
      get { return removeBackgroundColorCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 11, tag 90.
    /// </summary>
    public const int LayoutCapabilityFieldNumber = 11;
    private bool hasLayoutCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability layoutCapability_;
    public bool HasLayoutCapability {
      get { return hasLayoutCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability LayoutCapability {
      get { return layoutCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 12, tag 98.
    /// </summary>
    public const int LayoutOrientationCapabilityFieldNumber = 12;
    private bool hasLayoutOrientationCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability layoutOrientationCapability_;
    public bool HasLayoutOrientationCapability {
      get { return hasLayoutOrientationCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability LayoutOrientationCapability {
      get { return layoutOrientationCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field number 13, tag 106, the last field; adding a field means extending the two static
    /// arrays, WriteTo, CalcSerializedSize, MergeFrom and the parser switch together.
    /// </summary>
    public const int ValidationGroupFieldNumber = 13;
    private bool hasValidationGroup;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup validationGroup_;
    public bool HasValidationGroup {
      get { return hasValidationGroup; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup ValidationGroup {
      get { return validationGroup_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.DefaultInstance; }
    }

    /// <summary>
    /// The message itself has no required fields, so it is initialised unless a present sub-message
    /// reports it is not. Absent sub-messages are skipped entirely, because their default instances
    /// are not examined.
    /// </summary>
    public override bool IsInitialized {
      get {
        // Only present fields are checked. For example, a message with only Version set returns
        // true without consulting any sub-message.
        if (HasColorModeCapability) {
          if (!ColorModeCapability.IsInitialized) return false;
        }
        if (HasNumCopiesCapability) {
          if (!NumCopiesCapability.IsInitialized) return false;
        }
        if (HasCopyQualityCapability) {
          if (!CopyQualityCapability.IsInitialized) return false;
        }
        if (HasPaperTypeCapability) {
          if (!PaperTypeCapability.IsInitialized) return false;
        }
        if (HasPaperSizeCapability) {
          if (!PaperSizeCapability.IsInitialized) return false;
        }
        if (HasEnlargeReduceCapability) {
          if (!EnlargeReduceCapability.IsInitialized) return false;
        }
        if (HasDensityCapability) {
          if (!DensityCapability.IsInitialized) return false;
        }
        if (HasRemoveBackgroundMonoCapability) {
          if (!RemoveBackgroundMonoCapability.IsInitialized) return false;
        }
        if (HasRemoveBackgroundColorCapability) {
          if (!RemoveBackgroundColorCapability.IsInitialized) return false;
        }
        if (HasLayoutCapability) {
          if (!LayoutCapability.IsInitialized) return false;
        }
        if (HasLayoutOrientationCapability) {
          if (!LayoutOrientationCapability.IsInitialized) return false;
        }
        if (HasValidationGroup) {
          if (!ValidationGroup.IsInitialized) return false;
        }
        // Reached only when every present sub-message passed its own check.
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in ascending field-number order, then any preserved unknown fields
    /// last. Absent fields produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded; the call fills memoizedSerializedSize before writing, so a
      // later SerializedSize read is answered from the cache.
      CalcSerializedSize();
      // Local alias of the sorted name table; indexes below map each field number to its name,
      // which matters only for writers that emit field names.
      string[] field_names = _copyCapabilityFieldNames;
      if (hasVersion) {
        // Field 1 takes name index 12 because the table is alphabetical and "version" sorts last.
        output.WriteString(1, field_names[12], Version);
      }
      if (hasColorModeCapability) {
        // Each WriteMessage writes the tag, the sub-message length and then its bytes, so it
        // depends on the sub-message reporting a correct SerializedSize.
        output.WriteMessage(2, field_names[0], ColorModeCapability);
      }
      if (hasNumCopiesCapability) {
        output.WriteMessage(3, field_names[6], NumCopiesCapability);
      }
      if (hasCopyQualityCapability) {
        output.WriteMessage(4, field_names[1], CopyQualityCapability);
      }
      if (hasPaperTypeCapability) {
        output.WriteMessage(5, field_names[8], PaperTypeCapability);
      }
      if (hasPaperSizeCapability) {
        output.WriteMessage(6, field_names[7], PaperSizeCapability);
      }
      if (hasEnlargeReduceCapability) {
        output.WriteMessage(7, field_names[3], EnlargeReduceCapability);
      }
      if (hasDensityCapability) {
        output.WriteMessage(8, field_names[2], DensityCapability);
      }
      if (hasRemoveBackgroundMonoCapability) {
        output.WriteMessage(9, field_names[10], RemoveBackgroundMonoCapability);
      }
      if (hasRemoveBackgroundColorCapability) {
        output.WriteMessage(10, field_names[9], RemoveBackgroundColorCapability);
      }
      if (hasLayoutCapability) {
        output.WriteMessage(11, field_names[4], LayoutCapability);
      }
      if (hasLayoutOrientationCapability) {
        output.WriteMessage(12, field_names[5], LayoutOrientationCapability);
      }
      if (hasValidationGroup) {
        output.WriteMessage(13, field_names[11], ValidationGroup);
      }
      // Fields read but not recognised by the parser are written back unchanged, which keeps data
      // from newer senders when a message is round-tripped.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more, so the sentinel cannot collide
    /// with a valid size.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Answers from the cache when possible; otherwise computes and stores the size.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of every present field plus unknown fields and caches the total. For
    /// example, a message with only Version set to a three-character ASCII string costs 1 tag byte
    /// + 1 length byte + 3 bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Repeats the cache check so WriteTo can call this directly without recomputing.
      if (size != -1) return size;

      // Reset from the sentinel -1 before summing.
      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Version);
      }
      if (hasColorModeCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ColorModeCapability);
      }
      if (hasNumCopiesCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, NumCopiesCapability);
      }
      if (hasCopyQualityCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CopyQualityCapability);
      }
      if (hasPaperTypeCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, PaperTypeCapability);
      }
      if (hasPaperSizeCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, PaperSizeCapability);
      }
      if (hasEnlargeReduceCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, EnlargeReduceCapability);
      }
      if (hasDensityCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, DensityCapability);
      }
      if (hasRemoveBackgroundMonoCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, RemoveBackgroundMonoCapability);
      }
      if (hasRemoveBackgroundColorCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, RemoveBackgroundColorCapability);
      }
      if (hasLayoutCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, LayoutCapability);
      }
      if (hasLayoutOrientationCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, LayoutOrientationCapability);
      }
      if (hasValidationGroup) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, ValidationGroup);
      }
      // Unknown fields count toward the size because WriteTo emits them too; leaving them out
      // would understate the length prefix a parent writes.
      size += UnknownFields.SerializedSize;
      // Stored once; later calls return this value without walking the fields again.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload follows the same path: a fresh Builder merges the input, then
    /// BuildParsed produces the finished message.
    /// </summary>
    public static CopyCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The extension registry is passed through to nested message reads; the overloads without one
    /// use ExtensionRegistry.Empty in the end.
    /// </summary>
    public static CopyCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads the stream to its end as one message; use ParseDelimitedFrom when several messages
    /// share one stream.
    /// </summary>
    public static CopyCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so consecutive messages on
    /// one stream can be read one after another.
    /// </summary>
    public static CopyCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Lowest-level entry; the other overloads wrap their input into a coded stream before reaching
    /// the same builder logic.
    /// </summary>
    public static CopyCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance with no other change. Immutability comes from the Builder's
    /// resultIsReadOnly flag, which forces a copy before any later write.
    /// </summary>
    private CopyCapability MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A fresh builder starts out sharing DefaultInstance and copies only on its first write.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first mutation, so ToBuilder on an unchanged
    /// message costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder wraps prototype directly and flags it read-only, so the prototype is never
    /// written to.
    /// </summary>
    public static Builder CreateBuilder(CopyCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyCapability, Builder> {
      /// <summary>
      /// Lets generic base-builder methods return the concrete Builder type for chaining.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins read-only on the shared default; the first setter or merge triggers PrepareBuilder,
      /// which swaps in a private instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Internal because it shares cloneFrom without copying; callers go through
      /// CreateBuilder(prototype) or Clone.
      /// </summary>
      internal Builder(CopyCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with other code (the default instance, a prototype or an
      /// already built message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message under construction. The builder writes its private fields directly, which is
      /// only allowed after PrepareBuilder has made result a private copy.
      /// </summary>
      private CopyCapability result;

      /// <summary>
      /// Copy-on-write gate called at the start of every mutator. The first call copies the shared
      /// instance; later calls just return result.
      /// </summary>
      private CopyCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyCapability original = result;
          // A fresh, empty instance replaces the shared one, so writes never reach the default or
          // a message already handed out.
          result = new CopyCapability();
          // Must be cleared before MergeFrom below: MergeFrom itself calls PrepareBuilder, and
          // with the flag still true it would start another copy instead of filling this one.
          resultIsReadOnly = false;
          // Copies every present field and the unknown fields of the shared original into the new
          // private instance; if the original is the default instance, MergeFrom returns at once.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message without forcing a copy; the rule is the one in the message's
      /// IsInitialized.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through this property, which forces a private copy
      /// first so base-class writes are also copy-on-write.
      /// </summary>
      protected override CopyCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default instead of clearing the current
      /// instance, so a message already returned by BuildPartial keeps its contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Produces an independent builder. Two paths keep the copy cheap where sharing is allowed.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          // The read-only result is shared; both builders will copy on their own first write.
          return new Builder(result);
        } else {
          // A mutable result cannot be shared, so its fields are merged into a new builder's own
          // instance.
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// Same descriptor as the message type, for reflection through the builder.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.Descriptor; }
      }

      public override CopyCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.DefaultInstance; }
      }

      /// <summary>
      /// Returns the message without checking initialisation. Afterwards the builder marks result
      /// read-only, so further builder calls copy first and the returned message stays unchanged.
      /// </summary>
      public override CopyCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Set before returning so the next mutation goes through PrepareBuilder's copy rather than
        // altering the message just handed out.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Dispatches a CopyCapability to the typed merge; any other message type goes to the
      /// library's generic, descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyCapability) {
          return MergeFrom((CopyCapability) other);
        } else {
          // Generic path for messages that are not CopyCapability; the base implementation decides
          // how to handle the type mismatch.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges present fields of other into this builder: the scalar Version is overwritten,
      /// sub-messages are merged field by field, and unknown fields are appended. Fields absent in
      /// other leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(CopyCapability other) {
        // Reference check: merging the empty default would change nothing, so it returns early and
        // avoids forcing a copy.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.DefaultInstance) return this;
        // Called once up front so the per-field helpers below find result already private.
        PrepareBuilder();
        if (other.HasVersion) {
          // Scalar fields replace rather than merge, so the last merged source wins for Version.
          Version = other.Version;
        }
        if (other.HasColorModeCapability) {
          // Goes through MergeColorModeCapability, so an existing non-default value is combined
          // with other's value rather than replaced.
          MergeColorModeCapability(other.ColorModeCapability);
        }
        if (other.HasNumCopiesCapability) {
          MergeNumCopiesCapability(other.NumCopiesCapability);
        }
        if (other.HasCopyQualityCapability) {
          MergeCopyQualityCapability(other.CopyQualityCapability);
        }
        if (other.HasPaperTypeCapability) {
          MergePaperTypeCapability(other.PaperTypeCapability);
        }
        if (other.HasPaperSizeCapability) {
          MergePaperSizeCapability(other.PaperSizeCapability);
        }
        if (other.HasEnlargeReduceCapability) {
          MergeEnlargeReduceCapability(other.EnlargeReduceCapability);
        }
        if (other.HasDensityCapability) {
          MergeDensityCapability(other.DensityCapability);
        }
        if (other.HasRemoveBackgroundMonoCapability) {
          MergeRemoveBackgroundMonoCapability(other.RemoveBackgroundMonoCapability);
        }
        if (other.HasRemoveBackgroundColorCapability) {
          MergeRemoveBackgroundColorCapability(other.RemoveBackgroundColorCapability);
        }
        if (other.HasLayoutCapability) {
          MergeLayoutCapability(other.LayoutCapability);
        }
        if (other.HasLayoutOrientationCapability) {
          MergeLayoutOrientationCapability(other.LayoutOrientationCapability);
        }
        if (other.HasValidationGroup) {
          MergeValidationGroup(other.ValidationGroup);
        }
        // Unknown fields from other are added to this builder's set, so they survive the merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses without extensions by passing the empty registry to the full overload.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, routing each known tag to its
      /// field and storing everything else as unknown fields. Repeated occurrences of a message
      /// field are merged, and for Version the later occurrence wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, so a parse with no unknown tags
        // allocates nothing and existing unknowns are kept when some do appear.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag yields either a numeric tag or, for inputs that identify fields by name, a zero
        // tag with a field name.
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input: the name is mapped to the equivalent tag so that the switch below
          // handles both kinds of input the same way.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches how the name table is sorted; a culture-aware comparer
            // could disagree with that order and miss names.
            int field_ordinal = global::System.Array.BinarySearch(_copyCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyCapabilityFieldTags[field_ordinal];
            else {
              // First unknown named field: start the unknown set from the fields already held so
              // that nothing earlier is lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Stores the unrecognised named field and skips to the next tag, bypassing the
              // switch where tag 0 would throw.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default branch comes before the field cases in source order; C# picks cases by
          // value, so only unmatched tags reach it.
          switch (tag) {
            // A zero tag that was not resolved from a name is never valid and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Any tag not listed below: either the end of an enclosing group or an unrecognised
            // field.
            default: {
              // This message was being read as a group; the end-group tag closes it, so the method
              // stops here instead of consuming the parent's data.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                // Unknowns gathered so far must be saved before the early return, or they would be
                // dropped.
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Same lazy start as above, seeded with the existing unknown fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Keeps the raw field so WriteTo can emit it again later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1, length-delimited string: (1 << 3) | 2 = 10.
            case 10: {
              // Writes straight into the private field, which PrepareBuilder at method start made
              // safe; the read's result becomes the has-flag.
              result.hasVersion = input.ReadString(ref result.version_);
              break;
            }
            // Field 2 as a nested message: a fresh sub-builder is seeded with any existing value,
            // the nested bytes are merged on top, and the result is stored.
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.CreateBuilder();
              // Seeding from the existing value means a second occurrence of field 2 merges into
              // the first instead of replacing it, per protobuf merge rules.
              if (result.hasColorModeCapability) {
                subBuilder.MergeFrom(ColorModeCapability);
              }
              // Reads the length prefix and parses exactly that many bytes into the sub-builder,
              // passing the registry down.
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the initialisation check, so a nested value with missing
              // required parts is still stored; the property setter also sets the has-flag.
              ColorModeCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 3, tag 26; same seed, read and store sequence as field 2.
            case 26: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.CreateBuilder();
              if (result.hasNumCopiesCapability) {
                subBuilder.MergeFrom(NumCopiesCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NumCopiesCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 4, tag 34.
            case 34: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.CreateBuilder();
              if (result.hasCopyQualityCapability) {
                subBuilder.MergeFrom(CopyQualityCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CopyQualityCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 5, tag 42.
            case 42: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.CreateBuilder();
              if (result.hasPaperTypeCapability) {
                subBuilder.MergeFrom(PaperTypeCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PaperTypeCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 6, tag 50.
            case 50: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.CreateBuilder();
              if (result.hasPaperSizeCapability) {
                subBuilder.MergeFrom(PaperSizeCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PaperSizeCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 7, tag 58.
            case 58: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.CreateBuilder();
              if (result.hasEnlargeReduceCapability) {
                subBuilder.MergeFrom(EnlargeReduceCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EnlargeReduceCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 8, tag 66.
            case 66: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.CreateBuilder();
              if (result.hasDensityCapability) {
                subBuilder.MergeFrom(DensityCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DensityCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 9, tag 74.
            case 74: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.CreateBuilder();
              if (result.hasRemoveBackgroundMonoCapability) {
                subBuilder.MergeFrom(RemoveBackgroundMonoCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RemoveBackgroundMonoCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 10, tag 82.
            case 82: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.CreateBuilder();
              if (result.hasRemoveBackgroundColorCapability) {
                subBuilder.MergeFrom(RemoveBackgroundColorCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RemoveBackgroundColorCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 11, tag 90.
            case 90: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.CreateBuilder();
              if (result.hasLayoutCapability) {
                subBuilder.MergeFrom(LayoutCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LayoutCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 12, tag 98.
            case 98: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.CreateBuilder();
              if (result.hasLayoutOrientationCapability) {
                subBuilder.MergeFrom(LayoutOrientationCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LayoutOrientationCapability = subBuilder.BuildPartial();
              break;
            }
            // Field 13, tag 106, the last known tag; any larger field number falls to the default
            // branch as unknown.
            case 106: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.CreateBuilder();
              if (result.hasValidationGroup) {
                subBuilder.MergeFrom(ValidationGroup);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ValidationGroup = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached at normal end of input; any unknowns collected during the loop replace the
        // builder's unknown set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag without forcing a copy, so querying a fresh builder stays cheap.
      /// </summary>
      public bool HasVersion {
        get { return result.hasVersion; }
      }
      /// <summary>
      /// The getter reads the shared or private instance directly; only the setter copies.
      /// </summary>
      public string Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      /// <summary>
      /// Rejects null before copying, so a failed call leaves the builder untouched.
      /// </summary>
      public Builder SetVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Copy-on-write must happen before the private fields are written.
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so WriteTo and CalcSerializedSize will skip field 1
      /// afterwards.
      /// </summary>
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = "";
        return this;
      }

      /// <summary>
      /// Presence of field 2 in the message being built.
      /// </summary>
      public bool HasColorModeCapability {
        get { return result.hasColorModeCapability; }
      }
      /// <summary>
      /// Falls back to the default instance through the message getter when unset, so it never
      /// returns null.
      /// </summary>
      public global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability ColorModeCapability {
        get { return result.ColorModeCapability; }
        set { SetColorModeCapability(value); }
      }
      /// <summary>
      /// Stores the given message by reference, replacing any existing value outright rather than
      /// merging.
      /// </summary>
      public Builder SetColorModeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasColorModeCapability = true;
        result.colorModeCapability_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder right away; later changes to builderForValue do not reach this
      /// message.
      /// </summary>
      public Builder SetColorModeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasColorModeCapability = true;
        result.colorModeCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with the current field 2. For example, if field 2 is absent, value is
      /// stored as is; if it holds a non-default message, both are merged in a new sub-builder and
      /// the result replaces it.
      /// </summary>
      public Builder MergeColorModeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The default-instance check is by reference: an existing default has nothing to combine,
        // so plain assignment suffices.
        if (result.hasColorModeCapability &&
            result.colorModeCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.DefaultInstance) {
            // Builds from the current value then merges value on top, so fields set in value win
            // for scalars and nested messages merge further.
            result.colorModeCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.CreateBuilder(result.colorModeCapability_).MergeFrom(value).BuildPartial();
        } else {
          // Nothing worth combining exists, so value is stored by reference.
          result.colorModeCapability_ = value;
        }
        // Set in both branches, so field 2 is present after any merge.
        result.hasColorModeCapability = true;
        return this;
      }
      /// <summary>
      /// Nulls the field so the getter falls back to the default instance and serialisation skips
      /// field 2.
      /// </summary>
      public Builder ClearColorModeCapability() {
        PrepareBuilder();
        result.hasColorModeCapability = false;
        // Null, not the default instance, marks the unset state; the getter's null-coalescing
        // covers reads.
        result.colorModeCapability_ = null;
        return this;
      }

      /// <summary>
      /// Presence of field 3 in the message being built.
      /// </summary>
      public bool HasNumCopiesCapability {
        get { return result.hasNumCopiesCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability NumCopiesCapability {
        get { return result.NumCopiesCapability; }
        set { SetNumCopiesCapability(value); }
      }
      /// <summary>
      /// Replaces field 3 outright; a null value throws before any change.
      /// </summary>
      public Builder SetNumCopiesCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNumCopiesCapability = true;
        result.numCopiesCapability_ = value;
        return this;
      }
      /// <summary>
      /// Snapshots the builder through Build at call time.
      /// </summary>
      public Builder SetNumCopiesCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNumCopiesCapability = true;
        result.numCopiesCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as field 2: combine with a present non-default value, otherwise store by
      /// reference.
      /// </summary>
      public Builder MergeNumCopiesCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNumCopiesCapability &&
            result.numCopiesCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.DefaultInstance) {
            result.numCopiesCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.CreateBuilder(result.numCopiesCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.numCopiesCapability_ = value;
        }
        result.hasNumCopiesCapability = true;
        return this;
      }
      /// <summary>
      /// Returns field 3 to the unset state.
      /// </summary>
      public Builder ClearNumCopiesCapability() {
        PrepareBuilder();
        result.hasNumCopiesCapability = false;
        result.numCopiesCapability_ = null;
        return this;
      }

      public bool HasCopyQualityCapability {
        get { return result.hasCopyQualityCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability CopyQualityCapability {
        get { return result.CopyQualityCapability; }
        set { SetCopyQualityCapability(value); }
      }
      /// <summary>
      /// Replaces field 4 outright; use MergeCopyQualityCapability to keep existing parts.
      /// </summary>
      public Builder SetCopyQualityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyQualityCapability = true;
        result.copyQualityCapability_ = value;
        return this;
      }
      public Builder SetCopyQualityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCopyQualityCapability = true;
        result.copyQualityCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 4 under the same rule as the other message fields.
      /// </summary>
      public Builder MergeCopyQualityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCopyQualityCapability &&
            result.copyQualityCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.DefaultInstance) {
            result.copyQualityCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.CreateBuilder(result.copyQualityCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.copyQualityCapability_ = value;
        }
        result.hasCopyQualityCapability = true;
        return this;
      }
      public Builder ClearCopyQualityCapability() {
        PrepareBuilder();
        result.hasCopyQualityCapability = false;
        result.copyQualityCapability_ = null;
        return this;
      }

      public bool HasPaperTypeCapability {
        get { return result.hasPaperTypeCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability PaperTypeCapability {
        get { return result.PaperTypeCapability; }
        set { SetPaperTypeCapability(value); }
      }
      /// <summary>
      /// Replaces field 5.
      /// </summary>
      public Builder SetPaperTypeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPaperTypeCapability = true;
        result.paperTypeCapability_ = value;
        return this;
      }
      public Builder SetPaperTypeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPaperTypeCapability = true;
        result.paperTypeCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 5.
      /// </summary>
      public Builder MergePaperTypeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPaperTypeCapability &&
            result.paperTypeCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.DefaultInstance) {
            result.paperTypeCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.CreateBuilder(result.paperTypeCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.paperTypeCapability_ = value;
        }
        result.hasPaperTypeCapability = true;
        return this;
      }
      public Builder ClearPaperTypeCapability() {
        PrepareBuilder();
        result.hasPaperTypeCapability = false;
        result.paperTypeCapability_ = null;
        return this;
      }

      public bool HasPaperSizeCapability {
        get { return result.hasPaperSizeCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability PaperSizeCapability {
        get { return result.PaperSizeCapability; }
        set { SetPaperSizeCapability(value); }
      }
      /// <summary>
      /// Replaces field 6.
      /// </summary>
      public Builder SetPaperSizeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPaperSizeCapability = true;
        result.paperSizeCapability_ = value;
        return this;
      }
      public Builder SetPaperSizeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPaperSizeCapability = true;
        result.paperSizeCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 6.
      /// </summary>
      public Builder MergePaperSizeCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPaperSizeCapability &&
            result.paperSizeCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.DefaultInstance) {
            result.paperSizeCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.CreateBuilder(result.paperSizeCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.paperSizeCapability_ = value;
        }
        result.hasPaperSizeCapability = true;
        return this;
      }
      public Builder ClearPaperSizeCapability() {
        PrepareBuilder();
        result.hasPaperSizeCapability = false;
        result.paperSizeCapability_ = null;
        return this;
      }

      public bool HasEnlargeReduceCapability {
        get { return result.hasEnlargeReduceCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability EnlargeReduceCapability {
        get { return result.EnlargeReduceCapability; }
        set { SetEnlargeReduceCapability(value); }
      }
      /// <summary>
      /// Replaces field 7.
      /// </summary>
      public Builder SetEnlargeReduceCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnlargeReduceCapability = true;
        result.enlargeReduceCapability_ = value;
        return this;
      }
      public Builder SetEnlargeReduceCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnlargeReduceCapability = true;
        result.enlargeReduceCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 7.
      /// </summary>
      public Builder MergeEnlargeReduceCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnlargeReduceCapability &&
            result.enlargeReduceCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.DefaultInstance) {
            result.enlargeReduceCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.CreateBuilder(result.enlargeReduceCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.enlargeReduceCapability_ = value;
        }
        result.hasEnlargeReduceCapability = true;
        return this;
      }
      public Builder ClearEnlargeReduceCapability() {
        PrepareBuilder();
        result.hasEnlargeReduceCapability = false;
        result.enlargeReduceCapability_ = null;
        return this;
      }

      public bool HasDensityCapability {
        get { return result.hasDensityCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability DensityCapability {
        get { return result.DensityCapability; }
        set { SetDensityCapability(value); }
      }
      /// <summary>
      /// Replaces field 8.
      /// </summary>
      public Builder SetDensityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDensityCapability = true;
        result.densityCapability_ = value;
        return this;
      }
      public Builder SetDensityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDensityCapability = true;
        result.densityCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 8.
      /// </summary>
      public Builder MergeDensityCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDensityCapability &&
            result.densityCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.DefaultInstance) {
            result.densityCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.CreateBuilder(result.densityCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.densityCapability_ = value;
        }
        result.hasDensityCapability = true;
        return this;
      }
      public Builder ClearDensityCapability() {
        PrepareBuilder();
        result.hasDensityCapability = false;
        result.densityCapability_ = null;
        return this;
      }

      public bool HasRemoveBackgroundMonoCapability {
        get { return result.hasRemoveBackgroundMonoCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability RemoveBackgroundMonoCapability {
        get { return result.RemoveBackgroundMonoCapability; }
        set { SetRemoveBackgroundMonoCapability(value); }
      }
      /// <summary>
      /// Replaces field 9.
      /// </summary>
      public Builder SetRemoveBackgroundMonoCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemoveBackgroundMonoCapability = true;
        result.removeBackgroundMonoCapability_ = value;
        return this;
      }
      public Builder SetRemoveBackgroundMonoCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRemoveBackgroundMonoCapability = true;
        result.removeBackgroundMonoCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 9.
      /// </summary>
      public Builder MergeRemoveBackgroundMonoCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRemoveBackgroundMonoCapability &&
            result.removeBackgroundMonoCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.DefaultInstance) {
            result.removeBackgroundMonoCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.CreateBuilder(result.removeBackgroundMonoCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.removeBackgroundMonoCapability_ = value;
        }
        result.hasRemoveBackgroundMonoCapability = true;
        return this;
      }
      public Builder ClearRemoveBackgroundMonoCapability() {
        PrepareBuilder();
        result.hasRemoveBackgroundMonoCapability = false;
        result.removeBackgroundMonoCapability_ = null;
        return this;
      }

      public bool HasRemoveBackgroundColorCapability {
        get { return result.hasRemoveBackgroundColorCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability RemoveBackgroundColorCapability {
        get { return result.RemoveBackgroundColorCapability; }
        set { SetRemoveBackgroundColorCapability(value); }
      }
      /// <summary>
      /// Replaces field 10.
      /// </summary>
      public Builder SetRemoveBackgroundColorCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemoveBackgroundColorCapability = true;
        result.removeBackgroundColorCapability_ = value;
        return this;
      }
      public Builder SetRemoveBackgroundColorCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRemoveBackgroundColorCapability = true;
        result.removeBackgroundColorCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 10.
      /// </summary>
      public Builder MergeRemoveBackgroundColorCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRemoveBackgroundColorCapability &&
            result.removeBackgroundColorCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.DefaultInstance) {
            result.removeBackgroundColorCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.CreateBuilder(result.removeBackgroundColorCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.removeBackgroundColorCapability_ = value;
        }
        result.hasRemoveBackgroundColorCapability = true;
        return this;
      }
      public Builder ClearRemoveBackgroundColorCapability() {
        PrepareBuilder();
        result.hasRemoveBackgroundColorCapability = false;
        result.removeBackgroundColorCapability_ = null;
        return this;
      }

      public bool HasLayoutCapability {
        get { return result.hasLayoutCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability LayoutCapability {
        get { return result.LayoutCapability; }
        set { SetLayoutCapability(value); }
      }
      /// <summary>
      /// Replaces field 11.
      /// </summary>
      public Builder SetLayoutCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutCapability = true;
        result.layoutCapability_ = value;
        return this;
      }
      public Builder SetLayoutCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutCapability = true;
        result.layoutCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 11.
      /// </summary>
      public Builder MergeLayoutCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutCapability &&
            result.layoutCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.DefaultInstance) {
            result.layoutCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.CreateBuilder(result.layoutCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutCapability_ = value;
        }
        result.hasLayoutCapability = true;
        return this;
      }
      public Builder ClearLayoutCapability() {
        PrepareBuilder();
        result.hasLayoutCapability = false;
        result.layoutCapability_ = null;
        return this;
      }

      public bool HasLayoutOrientationCapability {
        get { return result.hasLayoutOrientationCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability LayoutOrientationCapability {
        get { return result.LayoutOrientationCapability; }
        set { SetLayoutOrientationCapability(value); }
      }
      /// <summary>
      /// Replaces field 12.
      /// </summary>
      public Builder SetLayoutOrientationCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutOrientationCapability = true;
        result.layoutOrientationCapability_ = value;
        return this;
      }
      public Builder SetLayoutOrientationCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutOrientationCapability = true;
        result.layoutOrientationCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 12.
      /// </summary>
      public Builder MergeLayoutOrientationCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutOrientationCapability &&
            result.layoutOrientationCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.DefaultInstance) {
            result.layoutOrientationCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.CreateBuilder(result.layoutOrientationCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutOrientationCapability_ = value;
        }
        result.hasLayoutOrientationCapability = true;
        return this;
      }
      public Builder ClearLayoutOrientationCapability() {
        PrepareBuilder();
        result.hasLayoutOrientationCapability = false;
        result.layoutOrientationCapability_ = null;
        return this;
      }

      public bool HasValidationGroup {
        get { return result.hasValidationGroup; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup ValidationGroup {
        get { return result.ValidationGroup; }
        set { SetValidationGroup(value); }
      }
      /// <summary>
      /// Replaces field 13, the validation group.
      /// </summary>
      public Builder SetValidationGroup(global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValidationGroup = true;
        result.validationGroup_ = value;
        return this;
      }
      /// <summary>
      /// Builds the supplied builder immediately; it can be reused afterwards without affecting
      /// this value.
      /// </summary>
      public Builder SetValidationGroup(global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasValidationGroup = true;
        result.validationGroup_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 13 under the same rule: combine with a present non-default value,
      /// otherwise store by reference.
      /// </summary>
      public Builder MergeValidationGroup(global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasValidationGroup &&
            result.validationGroup_ != global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.DefaultInstance) {
            result.validationGroup_ = global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.CreateBuilder(result.validationGroup_).MergeFrom(value).BuildPartial();
        } else {
          result.validationGroup_ = value;
        }
        result.hasValidationGroup = true;
        return this;
      }
      /// <summary>
      /// Returns field 13 to unset; IsInitialized then stops checking it and WriteTo omits it.
      /// </summary>
      public Builder ClearValidationGroup() {
        PrepareBuilder();
        result.hasValidationGroup = false;
        result.validationGroup_ = null;
        return this;
      }

    }
    /// <summary>
    /// Runs before first use of this type and forces the static initialisation of the Proto holder,
    /// so Descriptor and InternalFieldAccessors are ready when first read.
    /// </summary>
    static CopyCapability() {
      // The comparison result is discarded; reading Descriptor is enough to trigger the holder's
      // static setup.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
