// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    public static partial class Types {
        public sealed partial class EdgeCutDefault : pb::GeneratedMessage<EdgeCutDefault, EdgeCutDefault.Builder> {
          public sealed partial class Builder : pb::GeneratedBuilder<EdgeCutDefault, Builder> {
            /// <summary>
            /// Defines three message types nested under ScanCapability.Types: a Builder for
            /// EdgeCutDefault, ParameterRange and LowSpeedModeParameter. The EdgeCutDefault builder
            /// parses four ParameterRange sub-messages, a bool and a repeated ScanPaperSource list.
            /// ParameterRange holds three required int values and LowSpeedModeParameter three
            /// required uint values. Every builder works copy-on-write: it shares a read-only
            /// message until PrepareBuilder makes a private copy, which BuildPartial returns and
            /// locks again. Parsing walks tags one at a time, maps field names to tags when the
            /// input carries names, and keeps unrecognized fields so they are written back out.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              // Must come first: the cases below write straight into result and its list, which
              // must be this builder's private copy rather than a shared instance.
              PrepareBuilder();
              // Stays null until the first unknown field appears. It is then seeded from the
              // existing UnknownFields so earlier unknown data is not lost.
              pb::UnknownFieldSet.Builder unknownFields = null;
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag paired with a name means the input named the field instead of
                // numbering it.
                if(tag == 0 && field_name != null) {
                  // The lookup only works if _edgeCutDefaultFieldNames is in ordinal sorted order,
                  // with _edgeCutDefaultFieldTags aligned index by index.
                  int field_ordinal = global::System.Array.BinarySearch(_edgeCutDefaultFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _edgeCutDefaultFieldTags[field_ordinal];
                  else {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                    // Skips the switch for an unrecognized name, because its tag is still 0 and
                    // would be rejected as invalid.
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // A zero tag from numbered input cannot belong to any field.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag closes this message inside an enclosing group. Unknown
                    // fields gathered so far are stored before returning early.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      if (unknownFields != null) {
                        this.UnknownFields = unknownFields.Build();
                      }
                      return this;
                    }
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    // Numbered fields not matched by any case are preserved rather than dropped.
                    ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                    break;
                  }
                  // Tag 10 is field 1, length-delimited. An existing LeftMm is merged into the
                  // sub-builder before reading, so a repeated occurrence merges instead of
                  // replacing. A first LeftMm with Min 1 followed by one carrying only Max 5 ends
                  // with Min 1 and Max 5.
                  case 10: {
                    global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                    if (result.hasLeftMm) {
                      subBuilder.MergeFrom(LeftMm);
                    }
                    // Reads the length-prefixed bytes of the sub-message into subBuilder.
                    input.ReadMessage(subBuilder, extensionRegistry);
                    // BuildPartial does not check ParameterRange's required fields, so a partial
                    // sub-message is accepted while parsing. The assignment goes through
                    // SetLeftMm, which sets hasLeftMm.
                    LeftMm = subBuilder.BuildPartial();
                    break;
                  }
                  // Tag 18 = 2*8+2: field 2, RightMm, merged with any earlier occurrence in the
                  // same way.
                  case 18: {
                    global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                    if (result.hasRightMm) {
                      subBuilder.MergeFrom(RightMm);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    RightMm = subBuilder.BuildPartial();
                    break;
                  }
                  // Tag 26 = 3*8+2: field 3, TopMm.
                  case 26: {
                    global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                    if (result.hasTopMm) {
                      subBuilder.MergeFrom(TopMm);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    TopMm = subBuilder.BuildPartial();
                    break;
                  }
                  // Tag 34 = 4*8+2: field 4, BottomMm.
                  case 34: {
                    global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                    if (result.hasBottomMm) {
                      subBuilder.MergeFrom(BottomMm);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    BottomMm = subBuilder.BuildPartial();
                    break;
                  }
                  // Tag 40 = 5*8+0: field 5, a varint read as bool straight into result.
                  case 40: {
                    result.hasIsReversedSignOfDevicePanel = input.ReadBool(ref result.isReversedSignOfDevicePanel_);
                    break;
                  }
                  // Both encodings of repeated field 12 are accepted: 96 = 12*8+0 carries one
                  // unpacked element, and 98 = 12*8+2 carries a packed run. Both feed the same
                  // list.
                  case 96:
                  case 98: {
                    scg::ICollection<object> unknownItems;
                    // Appends every recognized value to result's list after any entries already
                    // there. Raw values with no matching ScanPaperSource member are handed back in
                    // unknownItems instead.
                    input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanPaperSource>(tag, field_name, result.availableEdgeCutPaperSources_, out unknownItems);
                    if (unknownItems != null) {
                      if (unknownFields == null) {
                        unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                      }
                      // Each unmatched raw int is stored as a varint under field 12 in the unknown
                      // fields, so it is written out again instead of silently disappearing.
                      foreach (object rawValue in unknownItems)
                        if (rawValue is int)
                          unknownFields.MergeVarintField(12, (ulong)(int)rawValue);
                    }
                    break;
                  }
                }
              }

              // The unknown-field set is built and assigned once, after the whole input is
              // consumed.
              if (unknownFields != null) {
                this.UnknownFields = unknownFields.Build();
              }
              return this;
            }

            /// <summary>
            /// The read accessors go to result without PrepareBuilder, so inspecting a builder
            /// never triggers a copy.
            /// </summary>
            public bool HasLeftMm {
              get { return result.hasLeftMm; }
            }
            public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange LeftMm {
              get { return result.LeftMm; }
              set { SetLeftMm(value); }
            }
            /// <summary>
            /// Replaces the whole sub-message, whatever was set before. Null is rejected before any
            /// state changes.
            /// </summary>
            public Builder SetLeftMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasLeftMm = true;
              result.leftMm_ = value;
              return this;
            }
            /// <summary>
            /// Stores builderForValue.Build() as it stands at this moment. Later edits to
            /// builderForValue copy its message first, so they do not reach this builder's LeftMm.
            /// </summary>
            public Builder SetLeftMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasLeftMm = true;
              result.leftMm_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merges when a real LeftMm is present: only fields set in value overwrite the
            /// existing ones. With an existing Min 0 / Max 10 and a value holding only Max 20, the
            /// result is Min 0 / Max 20. An unset LeftMm, or one equal by reference to the shared
            /// default, is simply replaced by value.
            /// </summary>
            public Builder MergeLeftMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasLeftMm &&
                  result.leftMm_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
                  result.leftMm_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.leftMm_).MergeFrom(value).BuildPartial();
              } else {
                result.leftMm_ = value;
              }
              result.hasLeftMm = true;
              return this;
            }
            /// <summary>
            /// Clears the flag and drops the stored sub-message reference.
            /// </summary>
            public Builder ClearLeftMm() {
              PrepareBuilder();
              result.hasLeftMm = false;
              result.leftMm_ = null;
              return this;
            }

            public bool HasRightMm {
              get { return result.hasRightMm; }
            }
            public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange RightMm {
              get { return result.RightMm; }
              set { SetRightMm(value); }
            }
            /// <summary>
            /// Same replace semantics as SetLeftMm, applied to RightMm.
            /// </summary>
            public Builder SetRightMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasRightMm = true;
              result.rightMm_ = value;
              return this;
            }
            public Builder SetRightMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasRightMm = true;
              result.rightMm_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Follows the same merge-or-replace rule as MergeLeftMm.
            /// </summary>
            public Builder MergeRightMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasRightMm &&
                  result.rightMm_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
                  result.rightMm_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.rightMm_).MergeFrom(value).BuildPartial();
              } else {
                result.rightMm_ = value;
              }
              result.hasRightMm = true;
              return this;
            }
            public Builder ClearRightMm() {
              PrepareBuilder();
              result.hasRightMm = false;
              result.rightMm_ = null;
              return this;
            }

            public bool HasTopMm {
              get { return result.hasTopMm; }
            }
            public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange TopMm {
              get { return result.TopMm; }
              set { SetTopMm(value); }
            }
            public Builder SetTopMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasTopMm = true;
              result.topMm_ = value;
              return this;
            }
            public Builder SetTopMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasTopMm = true;
              result.topMm_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merge-or-replace for TopMm, with the same reference check against the shared
            /// default.
            /// </summary>
            public Builder MergeTopMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasTopMm &&
                  result.topMm_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
                  result.topMm_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.topMm_).MergeFrom(value).BuildPartial();
              } else {
                result.topMm_ = value;
              }
              result.hasTopMm = true;
              return this;
            }
            public Builder ClearTopMm() {
              PrepareBuilder();
              result.hasTopMm = false;
              result.topMm_ = null;
              return this;
            }

            public bool HasBottomMm {
              get { return result.hasBottomMm; }
            }
            public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange BottomMm {
              get { return result.BottomMm; }
              set { SetBottomMm(value); }
            }
            public Builder SetBottomMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasBottomMm = true;
              result.bottomMm_ = value;
              return this;
            }
            public Builder SetBottomMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasBottomMm = true;
              result.bottomMm_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merge-or-replace for BottomMm. The flag is set afterwards in both branches.
            /// </summary>
            public Builder MergeBottomMm(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasBottomMm &&
                  result.bottomMm_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
                  result.bottomMm_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.bottomMm_).MergeFrom(value).BuildPartial();
              } else {
                result.bottomMm_ = value;
              }
              result.hasBottomMm = true;
              return this;
            }
            public Builder ClearBottomMm() {
              PrepareBuilder();
              result.hasBottomMm = false;
              result.bottomMm_ = null;
              return this;
            }

            public bool HasIsReversedSignOfDevicePanel {
              get { return result.hasIsReversedSignOfDevicePanel; }
            }
            public bool IsReversedSignOfDevicePanel {
              get { return result.IsReversedSignOfDevicePanel; }
              set { SetIsReversedSignOfDevicePanel(value); }
            }
            /// <summary>
            /// A bool needs no null check. Clearing restores false together with the flag.
            /// </summary>
            public Builder SetIsReversedSignOfDevicePanel(bool value) {
              PrepareBuilder();
              result.hasIsReversedSignOfDevicePanel = true;
              result.isReversedSignOfDevicePanel_ = value;
              return this;
            }
            public Builder ClearIsReversedSignOfDevicePanel() {
              PrepareBuilder();
              result.hasIsReversedSignOfDevicePanel = false;
              result.isReversedSignOfDevicePanel_ = false;
              return this;
            }

            /// <summary>
            /// Calls PrepareBuilder and returns the private copy's list itself, so adding to or
            /// removing from the returned list changes this builder directly.
            /// </summary>
            public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ScanPaperSource> AvailableEdgeCutPaperSourcesList {
              get { return PrepareBuilder().availableEdgeCutPaperSources_; }
            }
            /// <summary>
            /// Count and indexed reads use result without preparing, so they may read a shared
            /// read-only message.
            /// </summary>
            public int AvailableEdgeCutPaperSourcesCount {
              get { return result.AvailableEdgeCutPaperSourcesCount; }
            }
            public global::Elravo.Common.Descriptor.Element.ScanPaperSource GetAvailableEdgeCutPaperSources(int index) {
              return result.GetAvailableEdgeCutPaperSources(index);
            }
            /// <summary>
            /// index must already be within the list's current count. This overwrites an element
            /// and never appends.
            /// </summary>
            public Builder SetAvailableEdgeCutPaperSources(int index, global::Elravo.Common.Descriptor.Element.ScanPaperSource value) {
              PrepareBuilder();
              result.availableEdgeCutPaperSources_[index] = value;
              return this;
            }
            public Builder AddAvailableEdgeCutPaperSources(global::Elravo.Common.Descriptor.Element.ScanPaperSource value) {
              PrepareBuilder();
              result.availableEdgeCutPaperSources_.Add(value);
              return this;
            }
            /// <summary>
            /// Appends all values in order after the existing entries.
            /// </summary>
            public Builder AddRangeAvailableEdgeCutPaperSources(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanPaperSource> values) {
              PrepareBuilder();
              result.availableEdgeCutPaperSources_.Add(values);
              return this;
            }
            /// <summary>
            /// Empties the list in the private copy; an empty repeated field writes nothing.
            /// </summary>
            public Builder ClearAvailableEdgeCutPaperSources() {
              PrepareBuilder();
              result.availableEdgeCutPaperSources_.Clear();
              return this;
            }

          }
        }
    }
  }
  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class ParameterRange : pb::GeneratedMessage<ParameterRange, ParameterRange.Builder> {
          /// <summary>
          /// A private constructor means instances come only from defaultInstance or from a
          /// Builder.
          /// </summary>
          private ParameterRange() { }
          /// <summary>
          /// Shared empty message that every new Builder starts from. MergeFrom detects it by
          /// reference and skips it.
          /// </summary>
          private static readonly ParameterRange defaultInstance = new ParameterRange().MakeReadOnly();
          /// <summary>
          /// Ordinal order "default" &lt; "max" &lt; "min" allows BinarySearch. The tags line up by
          /// index: default is field 1 (8), max is field 3 (3*8 = 24), min is field 2 (16).
          /// </summary>
          private static readonly string[] _parameterRangeFieldNames = new string[] { "default", "max", "min" };
          private static readonly uint[] _parameterRangeFieldTags = new uint[] { 8, 24, 16 };
          public static ParameterRange DefaultInstance {
            get { return defaultInstance; }
          }

          public override ParameterRange DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override ParameterRange ThisMessage {
            get { return this; }
          }

          public static pbd::MessageDescriptor Descriptor {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__Descriptor; }
          }

          protected override pb::FieldAccess.FieldAccessorTable<ParameterRange, ParameterRange.Builder> InternalFieldAccessors {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__FieldAccessorTable; }
          }

          public const int DefaultFieldNumber = 1;
          private bool hasDefault;
          /// <summary>
          /// Default, min and max all start at 0. Only the Has flags tell an explicit 0 apart from
          /// an unset field.
          /// </summary>
          private int default_ = 0;
          public bool HasDefault {
            get { return hasDefault; }
          }
          public int Default {
            get { return default_; }
          }

          public const int MinFieldNumber = 2;
          private bool hasMin;
          private int min_ = 0;
          public bool HasMin {
            get { return hasMin; }
          }
          public int Min {
            get { return min_; }
          }

          public const int MaxFieldNumber = 3;
          private bool hasMax;
          private int max_ = 0;
          public bool HasMax {
            get { return hasMax; }
          }
          public int Max {
            get { return max_; }
          }

          public override bool IsInitialized {
            get {
              // All three fields are required; a range missing any one of them reports false.
              if (!hasDefault) return false;
              if (!hasMin) return false;
              if (!hasMax) return false;
              return true;
            }
          }

          public override void WriteTo(pb::ICodedOutputStream output) {
            // Fills the size cache before writing; the returned value is discarded.
            CalcSerializedSize();
            // Output goes in field-number order 1, 2, 3, which uses sorted-name indexes 0, 2 and
            // 1.
            string[] field_names = _parameterRangeFieldNames;
            if (hasDefault) {
              output.WriteInt32(1, field_names[0], Default);
            }
            if (hasMin) {
              output.WriteInt32(2, field_names[2], Min);
            }
            if (hasMax) {
              output.WriteInt32(3, field_names[1], Max);
            }
            // Unknown fields from parsing follow the known ones so they round-trip.
            UnknownFields.WriteTo(output);
          }

          /// <summary>
          /// -1 marks the size as not yet computed. Once set it is returned unchanged.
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

            // Worked sum with all three set: Default 300 takes 1 tag byte + 2 varint bytes = 3.
            // Min -1 takes 1 + 10 = 11, because negative int32 values are encoded as 10-byte
            // varints. Max 0 takes 1 + 1 = 2. The total is 16 plus any unknown-field bytes.
            size = 0;
            if (hasDefault) {
              size += pb::CodedOutputStream.ComputeInt32Size(1, Default);
            }
            if (hasMin) {
              size += pb::CodedOutputStream.ComputeInt32Size(2, Min);
            }
            if (hasMax) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, Max);
            }
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
          }
          /// <summary>
          /// Each ParseFrom overload merges its input into a new builder and returns BuildParsed's
          /// result; they differ only in source and optional extension registry.
          /// </summary>
          public static ParameterRange ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static ParameterRange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static ParameterRange ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static ParameterRange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static ParameterRange ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static ParameterRange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Reads a length prefix first, so consecutive ranges can be read from one stream.
          /// </summary>
          public static ParameterRange ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static ParameterRange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static ParameterRange ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static ParameterRange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Returns the instance as is; locking is recorded by the builder flag.
          /// </summary>
          private ParameterRange MakeReadOnly() {
            return this;
          }

          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// The builder shares this instance until its first change.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(ParameterRange prototype) {
            return new Builder(prototype);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilder<ParameterRange, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Both constructors begin read-only over an existing message, so nothing is copied
            /// until a change is made.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(ParameterRange cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            private bool resultIsReadOnly;
            private ParameterRange result;

            /// <summary>
            /// Copies a shared message before the first change. resultIsReadOnly is cleared before
            /// MergeFrom(original) because MergeFrom's setters call back into PrepareBuilder, and a
            /// still-true flag would recurse without end.
            /// </summary>
            private ParameterRange PrepareBuilder() {
              if (resultIsReadOnly) {
                ParameterRange original = result;
                result = new ParameterRange();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override ParameterRange MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Returns to the shared empty instance; the next change copies it again.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A locked result is shared, since both builders copy before changing it. An unlocked
            /// one is merged into a new builder so the two stay independent.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override pbd::MessageDescriptor DescriptorForType {
              get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Descriptor; }
            }

            public override ParameterRange DefaultInstanceForType {
              get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
            }

            /// <summary>
            /// Locks the result so later setters copy it. Default, Min and Max are not checked for
            /// presence here.
            /// </summary>
            public override ParameterRange BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// A message of another type is merged by the library base class through descriptors.
            /// </summary>
            public override Builder MergeFrom(pb::IMessage other) {
              if (other is ParameterRange) {
                return MergeFrom((ParameterRange) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            public override Builder MergeFrom(ParameterRange other) {
              // Merging the shared empty instance changes nothing. Otherwise each field set in
              // other overwrites this builder's value, and unset fields are left alone.
              if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasDefault) {
                Default = other.Default;
              }
              if (other.HasMin) {
                Min = other.Min;
              }
              if (other.HasMax) {
                Max = other.Max;
              }
              this.MergeUnknownFields(other.UnknownFields);
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tags until the input reports no more. Field names are mapped to tags, unknown
            /// fields are kept, and an end-group tag ends the read early.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              pb::UnknownFieldSet.Builder unknownFields = null;
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_parameterRangeFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _parameterRangeFieldTags[field_ordinal];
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
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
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
                  // Tag 8 is field 1 as a varint. ReadInt32's return value becomes hasDefault.
                  case 8: {
                    result.hasDefault = input.ReadInt32(ref result.default_);
                    break;
                  }
                  // Tag 16 is field 2 (2*8+0), read into min_.
                  case 16: {
                    result.hasMin = input.ReadInt32(ref result.min_);
                    break;
                  }
                  // Tag 24 is field 3 (3*8+0), read into max_.
                  case 24: {
                    result.hasMax = input.ReadInt32(ref result.max_);
                    break;
                  }
                }
              }

              if (unknownFields != null) {
                this.UnknownFields = unknownFields.Build();
              }
              return this;
            }

            public bool HasDefault {
              get { return result.hasDefault; }
            }
            public int Default {
              get { return result.Default; }
              set { SetDefault(value); }
            }
            /// <summary>
            /// Any int is accepted; the builder does not compare Default with Min or Max.
            /// </summary>
            public Builder SetDefault(int value) {
              PrepareBuilder();
              result.hasDefault = true;
              result.default_ = value;
              return this;
            }
            /// <summary>
            /// Clearing a required field makes IsInitialized false until it is set again.
            /// </summary>
            public Builder ClearDefault() {
              PrepareBuilder();
              result.hasDefault = false;
              result.default_ = 0;
              return this;
            }

            public bool HasMin {
              get { return result.hasMin; }
            }
            public int Min {
              get { return result.Min; }
              set { SetMin(value); }
            }
            public Builder SetMin(int value) {
              PrepareBuilder();
              result.hasMin = true;
              result.min_ = value;
              return this;
            }
            public Builder ClearMin() {
              PrepareBuilder();
              result.hasMin = false;
              result.min_ = 0;
              return this;
            }

            public bool HasMax {
              get { return result.hasMax; }
            }
            public int Max {
              get { return result.Max; }
              set { SetMax(value); }
            }
            public Builder SetMax(int value) {
              PrepareBuilder();
              result.hasMax = true;
              result.max_ = value;
              return this;
            }
            public Builder ClearMax() {
              PrepareBuilder();
              result.hasMax = false;
              result.max_ = 0;
              return this;
            }

          }
          /// <summary>
          /// Reading the holder's Descriptor causes that class to initialize before this type is
          /// used; the comparison result is discarded.
          /// </summary>
          static ParameterRange() {
            object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.Descriptor, null);
          }
        }

    }
  }
  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class LowSpeedModeParameter : pb::GeneratedMessage<LowSpeedModeParameter, LowSpeedModeParameter.Builder> {
          /// <summary>
          /// Instances come only from the shared default or from a Builder.
          /// </summary>
          private LowSpeedModeParameter() { }
          private static readonly LowSpeedModeParameter defaultInstance = new LowSpeedModeParameter().MakeReadOnly();
          /// <summary>
          /// "interval" &lt; "max" &lt; "min" in ordinal order. Matching tags: interval is field 1
          /// (8), max is field 3 (24), min is field 2 (16).
          /// </summary>
          private static readonly string[] _lowSpeedModeParameterFieldNames = new string[] { "interval", "max", "min" };
          private static readonly uint[] _lowSpeedModeParameterFieldTags = new uint[] { 8, 24, 16 };
          public static LowSpeedModeParameter DefaultInstance {
            get { return defaultInstance; }
          }

          public override LowSpeedModeParameter DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override LowSpeedModeParameter ThisMessage {
            get { return this; }
          }

          public static pbd::MessageDescriptor Descriptor {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__Descriptor; }
          }

          protected override pb::FieldAccess.FieldAccessorTable<LowSpeedModeParameter, LowSpeedModeParameter.Builder> InternalFieldAccessors {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__FieldAccessorTable; }
          }

          public const int IntervalFieldNumber = 1;
          private bool hasInterval;
          /// <summary>
          /// The three fields are uint and default to 0; presence is tracked only by the Has flags.
          /// </summary>
          private uint interval_ = 0;
          public bool HasInterval {
            get { return hasInterval; }
          }
          public uint Interval {
            get { return interval_; }
          }

          public const int MinFieldNumber = 2;
          private bool hasMin;
          private uint min_ = 0;
          public bool HasMin {
            get { return hasMin; }
          }
          public uint Min {
            get { return min_; }
          }

          public const int MaxFieldNumber = 3;
          private bool hasMax;
          private uint max_ = 0;
          public bool HasMax {
            get { return hasMax; }
          }
          public uint Max {
            get { return max_; }
          }

          public override bool IsInitialized {
            get {
              // Interval, min and max are all required.
              if (!hasInterval) return false;
              if (!hasMin) return false;
              if (!hasMax) return false;
              return true;
            }
          }

          public override void WriteTo(pb::ICodedOutputStream output) {
            // Populates the size cache before writing; the value is not used here.
            CalcSerializedSize();
            // Written by field number 1, 2, 3, using sorted-name indexes 0, 2 and 1.
            string[] field_names = _lowSpeedModeParameterFieldNames;
            if (hasInterval) {
              output.WriteUInt32(1, field_names[0], Interval);
            }
            if (hasMin) {
              output.WriteUInt32(2, field_names[2], Min);
            }
            if (hasMax) {
              output.WriteUInt32(3, field_names[1], Max);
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

            // For uint fields each value costs 1 tag byte plus its varint length. Interval 5 costs
            // 2 bytes and Max 200 costs 1 + 2 = 3. Even 4294967295 needs only 1 + 5 = 6 bytes;
            // there is no 10-byte negative case.
            size = 0;
            if (hasInterval) {
              size += pb::CodedOutputStream.ComputeUInt32Size(1, Interval);
            }
            if (hasMin) {
              size += pb::CodedOutputStream.ComputeUInt32Size(2, Min);
            }
            if (hasMax) {
              size += pb::CodedOutputStream.ComputeUInt32Size(3, Max);
            }
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
          }
          /// <summary>
          /// Every ParseFrom overload parses into a fresh builder and returns BuildParsed's result.
          /// </summary>
          public static LowSpeedModeParameter ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Expects a length prefix ahead of the message bytes, so messages can be read back to
          /// back.
          /// </summary>
          public static LowSpeedModeParameter ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static LowSpeedModeParameter ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static LowSpeedModeParameter ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Leaves the instance untouched; the builder's flag records that it is locked.
          /// </summary>
          private LowSpeedModeParameter MakeReadOnly() {
            return this;
          }

          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(LowSpeedModeParameter prototype) {
            return new Builder(prototype);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilder<LowSpeedModeParameter, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Starts over the shared default in read-only mode, so no message is allocated until a
            /// change.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(LowSpeedModeParameter cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            private bool resultIsReadOnly;
            private LowSpeedModeParameter result;

            /// <summary>
            /// Copies a locked message before the first change. The flag is reset before
            /// MergeFrom(original) so the setters it calls, which call PrepareBuilder again, do not
            /// recurse.
            /// </summary>
            private LowSpeedModeParameter PrepareBuilder() {
              if (resultIsReadOnly) {
                LowSpeedModeParameter original = result;
                result = new LowSpeedModeParameter();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override LowSpeedModeParameter MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops any private copy and goes back to sharing the empty default.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// Shares a locked result and copies an unlocked one, so edits to the clone never
            /// affect this builder.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override pbd::MessageDescriptor DescriptorForType {
              get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.Descriptor; }
            }

            public override LowSpeedModeParameter DefaultInstanceForType {
              get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.DefaultInstance; }
            }

            /// <summary>
            /// Locks the result so a later setter copies it instead of changing the returned
            /// message. Required fields are not checked here.
            /// </summary>
            public override LowSpeedModeParameter BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            public override Builder MergeFrom(pb::IMessage other) {
              if (other is LowSpeedModeParameter) {
                return MergeFrom((LowSpeedModeParameter) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            public override Builder MergeFrom(LowSpeedModeParameter other) {
              // A reference match with the shared default makes the merge a no-op. Each field set
              // in other overwrites the current value.
              if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasInterval) {
                Interval = other.Interval;
              }
              if (other.HasMin) {
                Min = other.Min;
              }
              if (other.HasMax) {
                Max = other.Max;
              }
              this.MergeUnknownFields(other.UnknownFields);
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Same tag loop as the other builders: names map to tags, unknown fields are
            /// collected, and tag 0 or an end-group tag ends or aborts the read.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              pb::UnknownFieldSet.Builder unknownFields = null;
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_lowSpeedModeParameterFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _lowSpeedModeParameterFieldTags[field_ordinal];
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
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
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
                  case 8: {
                    // Tag 8 is field 1 as a varint. ReadUInt32's return value becomes hasInterval.
                    result.hasInterval = input.ReadUInt32(ref result.interval_);
                    break;
                  }
                  case 16: {
                    // Tag 16 is field 2, min.
                    result.hasMin = input.ReadUInt32(ref result.min_);
                    break;
                  }
                  case 24: {
                    // Tag 24 is field 3, max.
                    result.hasMax = input.ReadUInt32(ref result.max_);
                    break;
                  }
                }
              }

              if (unknownFields != null) {
                this.UnknownFields = unknownFields.Build();
              }
              return this;
            }

            public bool HasInterval {
              get { return result.hasInterval; }
            }
            public uint Interval {
              get { return result.Interval; }
              set { SetInterval(value); }
            }
            /// <summary>
            /// Any uint is accepted, with no comparison against Min or Max.
            /// </summary>
            public Builder SetInterval(uint value) {
              PrepareBuilder();
              result.hasInterval = true;
              result.interval_ = value;
              return this;
            }
            /// <summary>
            /// Resets to 0 and clears the flag, which makes IsInitialized false.
            /// </summary>
            public Builder ClearInterval() {
              PrepareBuilder();
              result.hasInterval = false;
              result.interval_ = 0;
              return this;
            }

            public bool HasMin {
              get { return result.hasMin; }
            }
            public uint Min {
              get { return result.Min; }
              set { SetMin(value); }
            }
            public Builder SetMin(uint value) {
              PrepareBuilder();
              result.hasMin = true;
              result.min_ = value;
              return this;
            }
            public Builder ClearMin() {
              PrepareBuilder();
              result.hasMin = false;
              result.min_ = 0;
              return this;
            }

            public bool HasMax {
              get { return result.hasMax; }
            }
            public uint Max {
              get { return result.Max; }
              set { SetMax(value); }
            }
            public Builder SetMax(uint value) {
              PrepareBuilder();
              result.hasMax = true;
              result.max_ = value;
              return this;
            }
            public Builder ClearMax() {
              PrepareBuilder();
              result.hasMax = false;
              result.max_ = 0;
              return this;
            }

          }
          /// <summary>
          /// Touches the holder's Descriptor so that class is initialized before this message type
          /// is used.
          /// </summary>
          static LowSpeedModeParameter() {
            object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.Descriptor, null);
          }
        }

    }
  }
}
#endregion Designer generated code
