/*
 * Defines an immutable protocol-buffers message holding one boolean, four int32 values and two
 * repeated enum lists, together with a nested Builder that produces it. The Builder starts from a
 * shared read-only instance and copies it on the first write. It is then filled through setters,
 * by merging another message, or by parsing a coded stream, and BuildPartial freezes the result. A
 * frozen message caches its encoded size and writes set fields in field-number order, followed by
 * any unknown fields. Parsed input that names a field instead of giving a tag is mapped to the tag
 * through a pair of parallel arrays.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbcl = global::Google.ProtocolBuffers.Collections.Lists;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using pbf = global::Google.ProtocolBuffers.FieldAccess;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.BaseFunc.Proto;
using st = global::System;
using stc = global::System.Collections;
using stcg = global::System.Collections.Generic;
using scg = global::System.Collections.Generic;
using sg = global::System.Globalization;
namespace Elravo.Common.Descriptor.BaseFunc {

  #region Messages

  [st::Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESPjPrintCapability : pb::GeneratedMessage<ESPjPrintCapability, ESPjPrintCapability.Builder> {
    /// <summary>
    /// Shared empty instance that the Builder starts from and that Clear returns to; MakeReadOnly
    /// freezes its two lists so that code holding this shared object cannot add items to it.
    /// </summary>
    private static readonly ESPjPrintCapability defaultInstance = new ESPjPrintCapability().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order so that BinarySearch in MergeFrom can find a name, which means index
    /// order is not field-number order; for example, pj_density_max (field 3) sits at index 1 and
    /// pj_density_min (field 2) at index 2.
    /// </summary>
    private static readonly string[] _espjPrintCapabilityFieldNames = new string[] { "enable_pjcarbon", "pj_density_max", "pj_density_min", "pj_feed_modes", "pj_rollprinter_cases", "pj_speed_max", "pj_speed_min" };
    /// <summary>
    /// Parallel to the name array: each entry is field number shifted left by three, OR'd with the
    /// varint wire type 0, so index 1 (pj_density_max, field 3) maps to 24 and index 3
    /// (pj_feed_modes, field 7) maps to 56.
    /// </summary>
    private static readonly uint[] _espjPrintCapabilityFieldTags = new uint[] { 8, 24, 16, 56, 48, 40, 32 };
    public static pbd::MessageDescriptor Descriptor {
      // Reads the descriptor from the companion Proto holder class, which is also touched by the
      // static constructor at the end of the class.
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPjPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ESPjPrintCapability, ESPjPrintCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPjPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__FieldAccessorTable; }
    }
    #region Constructors
    private ESPjPrintCapability() { }
    #endregion
    
    public static ESPjPrintCapability DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ESPjPrintCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ESPjPrintCapability ThisMessage {
      get { return this; }
    }

    #region pb::GeneratedMessage members
    /// <summary>
    /// Each scalar field pairs a value with a has-flag; the flag, not the value, decides whether
    /// the field is written, sized or merged, so an explicitly set 0 or false still counts as
    /// present.
    /// </summary>
    public const int EnablePjcarbonFieldNumber = 1;
    private bool hasEnablePjcarbon;
    private bool enablePjcarbon_;
    public bool HasEnablePjcarbon {
      get { return hasEnablePjcarbon; }
    }
    public bool EnablePjcarbon {
      get { return enablePjcarbon_; }
    }
    
    public const int PjDensityMinFieldNumber = 2;
    private bool hasPjDensityMin;
    private int pjDensityMin_;
    public bool HasPjDensityMin {
      get { return hasPjDensityMin; }
    }
    public int PjDensityMin {
      get { return pjDensityMin_; }
    }
    
    public const int PjDensityMaxFieldNumber = 3;
    private bool hasPjDensityMax;
    private int pjDensityMax_;
    public bool HasPjDensityMax {
      get { return hasPjDensityMax; }
    }
    public int PjDensityMax {
      get { return pjDensityMax_; }
    }
    
    public const int PjSpeedMinFieldNumber = 4;
    private bool hasPjSpeedMin;
    private int pjSpeedMin_;
    public bool HasPjSpeedMin {
      get { return hasPjSpeedMin; }
    }
    public int PjSpeedMin {
      get { return pjSpeedMin_; }
    }
    
    public const int PjSpeedMaxFieldNumber = 5;
    private bool hasPjSpeedMax;
    private int pjSpeedMax_;
    public bool HasPjSpeedMax {
      get { return hasPjSpeedMax; }
    }
    public int PjSpeedMax {
      get { return pjSpeedMax_; }
    }
    
    public const int PjRollprinterCasesFieldNumber = 6;
    /// <summary>
    /// Repeated field stored in a list that MakeReadOnly can freeze; after freezing, the message's
    /// own list refuses further changes.
    /// </summary>
    private pbc::PopsicleList<ESPjRollCase> pjRollprinterCases_ = new pbc::PopsicleList<ESPjRollCase>();
    /// <summary>
    /// Callers get a read-only wrapper, so the message's list cannot be changed through this
    /// property even before it is frozen.
    /// </summary>
    public scg::IList<ESPjRollCase> PjRollprinterCasesList {
      get { return pbc::Lists.AsReadOnly(pjRollprinterCases_); }
    }
    public int PjRollprinterCasesCount {
      get { return pjRollprinterCases_.Count; }
    }
    public ESPjRollCase GetPjRollprinterCases(int index) {
      return pjRollprinterCases_[index];
    }
    
    public const int PjFeedModesFieldNumber = 7;
    private pbc::PopsicleList<ESPjFeedMode> pjFeedModes_ = new pbc::PopsicleList<ESPjFeedMode>();
    public scg::IList<ESPjFeedMode> PjFeedModesList {
      get { return pbc::Lists.AsReadOnly(pjFeedModes_); }
    }
    public int PjFeedModesCount {
      get { return pjFeedModes_.Count; }
    }
    public ESPjFeedMode GetPjFeedModes(int index) {
      return pjFeedModes_[index];
    }

    /// <summary>
    /// Returns true unconditionally, so building and parsing never fail for lack of any field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Emits set scalars in field-number order, then each repeated enum list, then preserved
    /// unknown fields; the field_names entries are picked by sorted position, not by field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _espjPrintCapabilityFieldNames;
      if (hasEnablePjcarbon) {
        output.WriteBool(1, field_names[0], EnablePjcarbon);
      }
      if (hasPjDensityMin) {
        output.WriteInt32(2, field_names[2], PjDensityMin);
      }
      if (hasPjDensityMax) {
        output.WriteInt32(3, field_names[1], PjDensityMax);
      }
      if (hasPjSpeedMin) {
        output.WriteInt32(4, field_names[6], PjSpeedMin);
      }
      if (hasPjSpeedMax) {
        output.WriteInt32(5, field_names[5], PjSpeedMax);
      }
      // An empty list writes nothing, so after a round trip, an empty list and an absent one look
      // the same.
      if (pjRollprinterCases_.Count > 0) {
        output.WriteEnumArray<Elravo.Common.Descriptor.Element.ESPjRollCase>(6, field_names[4], pjRollprinterCases_);
      }
      if (pjFeedModes_.Count > 0) {
        output.WriteEnumArray<Elravo.Common.Descriptor.Element.ESPjFeedMode>(7, field_names[3], pjFeedModes_);
      }
      // Unknown fields, including enum values this code did not recognize during parsing, are
      // written back after all known fields.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means not yet computed; the cache is kept for the object's lifetime, so it
    /// stays valid only because a message is frozen by the time its size is needed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) {
          return size;
        }
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag plus value bytes for each set scalar, then tag and value bytes for each list
    /// element, then the unknown fields, and caches the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
        return size;
      }
      
      size = 0;
      if (hasEnablePjcarbon) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, EnablePjcarbon);
      }
      if (hasPjDensityMin) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PjDensityMin);
      }
      if (hasPjDensityMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PjDensityMax);
      }
      if (hasPjSpeedMin) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PjSpeedMin);
      }
      if (hasPjSpeedMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, PjSpeedMax);
      }
      {
        // Each list element is counted as a separately tagged varint; for example, three elements
        // with values 0, 1 and 200 give 1+1+2 = 4 value bytes plus 3 one-byte tags (48 fits in one
        // byte), which is 7.
        int dataSize = 0;
        if (pjRollprinterCases_.Count > 0) {
          foreach (ESPjRollCase element in pjRollprinterCases_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One byte per element covers the tag, because field numbers 6 and 7 encode to tags
          // below 128.
          size += 1 * pjRollprinterCases_.Count;
        }
      }
      {
        int dataSize = 0;
        if (pjFeedModes_.Count > 0) {
          foreach (ESPjFeedMode element in pjFeedModes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * pjFeedModes_.Count;
        }
      }
      // Adds the size of unknown fields so that the total matches what WriteTo emits after the
      // known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    #endregion

    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the input into it, and freezes the
    /// result; the registry variants pass the registry through to unknown-field handling.
    /// </summary>
    public static ESPjPrintCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(st::IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(st::IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// be read one after another from the same stream.
    /// </summary>
    public static ESPjPrintCapability ParseDelimitedFrom(st::IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ESPjPrintCapability ParseDelimitedFrom(st::IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPjPrintCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same object; the scalar fields have no setters
    /// on the message itself, so this is what makes the object immutable.
    /// </summary>
    private ESPjPrintCapability MakeReadOnly() {
      pjRollprinterCases_.MakeReadOnly();
      pjFeedModes_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ESPjPrintCapability prototype) {
      return new Builder(prototype);
    }
    
    [st::Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESPjPrintCapability, Builder> {
      /// <summary>
      /// True while result is shared with another holder (the default instance, a prototype, or a
      /// message already handed out by BuildPartial); any write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private ESPjPrintCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts out pointing at the shared default instance without copying; the copy happens on
      /// the first write, in PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying, so ToBuilder costs nothing until a setter or merge
      /// is called.
      /// </summary>
      internal Builder(ESPjPrintCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first: it swaps in a new message and merges
      /// the old one into it, so the shared or previously built object is never changed.
      /// </summary>
      private ESPjPrintCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          ESPjPrintCapability original = result;
          result = new ESPjPrintCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ESPjPrintCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any pending changes by pointing back at the shared default instance; no copy is made
      /// until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a mutable result is copied by merging,
      /// so that later changes to one builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.Descriptor; }
      }
      
      public override ESPjPrintCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the current result and marks it read-only; a later setter call makes a
      /// new copy, so the returned message does not change.
      /// </summary>
      public override ESPjPrintCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESPjPrintCapability) {
          return MergeFrom((ESPjPrintCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalars in other overwrite the values here; list elements are appended, not replaced,
      /// so merging [A] with [A, B] gives [A, A, B].
      /// </summary>
      public override Builder MergeFrom(ESPjPrintCapability other) {
        // The shared default has no fields set and empty lists, so merging it would change
        // nothing; this also skips the copy in PrepareBuilder.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasEnablePjcarbon) {
          EnablePjcarbon = other.EnablePjcarbon;
        }
        if (other.HasPjDensityMin) {
          PjDensityMin = other.PjDensityMin;
        }
        if (other.HasPjDensityMax) {
          PjDensityMax = other.PjDensityMax;
        }
        if (other.HasPjSpeedMin) {
          PjSpeedMin = other.PjSpeedMin;
        }
        if (other.HasPjSpeedMax) {
          PjSpeedMax = other.PjSpeedMax;
        }
        if (other.pjRollprinterCases_.Count != 0) {
          result.pjRollprinterCases_.Add(other.pjRollprinterCases_);
        }
        if (other.pjFeedModes_.Count != 0) {
          result.pjFeedModes_.Add(other.pjFeedModes_);
        }
        // Unknown fields from other are combined with this builder's unknown fields, not
        // substituted for them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives; recognized tags fill result
      /// directly, and anything else is collected into a lazily created unknown-field builder that
      /// is stored at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Stays null unless something unrecognized appears, which avoids copying the existing
        // unknown fields for ordinary input.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identified the field by name; the name is
          // resolved to its binary tag so that the switch below can handle it.
          if(tag == 0 && field_name != null) {
            // Uses the ordinal comparer that the sorted name array requires; a negative result
            // means the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_espjPrintCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _espjPrintCapabilityFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid in the wire format and stops the parse with
              // an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is nested inside a group,
              // so the parse returns here without consuming more input.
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
              // ReadBool both stores the value and reports success; the has-flag is set from that
              // report.
              result.hasEnablePjcarbon = input.ReadBool(ref result.enablePjcarbon_);
              break;
            }
            case 16: {
              result.hasPjDensityMin = input.ReadInt32(ref result.pjDensityMin_);
              break;
            }
            case 24: {
              result.hasPjDensityMax = input.ReadInt32(ref result.pjDensityMax_);
              break;
            }
            case 32: {
              result.hasPjSpeedMin = input.ReadInt32(ref result.pjSpeedMin_);
              break;
            }
            case 40: {
              result.hasPjSpeedMax = input.ReadInt32(ref result.pjSpeedMax_);
              break;
            }
            // Tag 50 is field 6 with length-delimited wire type (a packed array) and 48 is the
            // same field unpacked; both are accepted, and ReadEnumArray handles either form.
            case 50:
            case 48: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<ESPjRollCase>(tag, field_name, result.pjRollprinterCases_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknownItems) {
                  // Values that are not defined in the enum are kept as varint unknown fields
                  // under field number 6, so WriteTo still emits them.
                  if (rawValue is int) unknownFields.MergeVarintField(6, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 58:
            case 56: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<ESPjFeedMode>(tag, field_name, result.pjFeedModes_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknownItems) {
                  // Undefined feed-mode values are kept under field number 7 in the same way.
                  if (rawValue is int) unknownFields.MergeVarintField(7, (ulong)(int)rawValue);
                }
              }
              break;
            }
          }
        }
        
        // Stores the collected unknown fields only if some were seen; otherwise the existing set
        // is left unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads through result without calling PrepareBuilder, so queries never trigger a copy.
      /// </summary>
      public bool HasEnablePjcarbon {
        get { return result.hasEnablePjcarbon; }
      }
      public bool EnablePjcarbon {
        get { return result.EnablePjcarbon; }
        set { SetEnablePjcarbon(value); }
      }
      /// <summary>
      /// Sets both the has-flag and the value, so even false counts as present and is serialized.
      /// </summary>
      public Builder SetEnablePjcarbon(bool value) {
        PrepareBuilder();
        result.hasEnablePjcarbon = true;
        result.enablePjcarbon_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to its default and clears the has-flag, so the field is no longer written
      /// or merged.
      /// </summary>
      public Builder ClearEnablePjcarbon() {
        PrepareBuilder();
        result.hasEnablePjcarbon = false;
        result.enablePjcarbon_ = false;
        return this;
      }
      
      public bool HasPjDensityMin {
        get { return result.hasPjDensityMin; }
      }
      public int PjDensityMin {
        get { return result.PjDensityMin; }
        set { SetPjDensityMin(value); }
      }
      public Builder SetPjDensityMin(int value) {
        PrepareBuilder();
        result.hasPjDensityMin = true;
        result.pjDensityMin_ = value;
        return this;
      }
      public Builder ClearPjDensityMin() {
        PrepareBuilder();
        result.hasPjDensityMin = false;
        result.pjDensityMin_ = 0;
        return this;
      }
      
      public bool HasPjDensityMax {
        get { return result.hasPjDensityMax; }
      }
      public int PjDensityMax {
        get { return result.PjDensityMax; }
        set { SetPjDensityMax(value); }
      }
      public Builder SetPjDensityMax(int value) {
        PrepareBuilder();
        result.hasPjDensityMax = true;
        result.pjDensityMax_ = value;
        return this;
      }
      public Builder ClearPjDensityMax() {
        PrepareBuilder();
        result.hasPjDensityMax = false;
        result.pjDensityMax_ = 0;
        return this;
      }
      
      public bool HasPjSpeedMin {
        get { return result.hasPjSpeedMin; }
      }
      public int PjSpeedMin {
        get { return result.PjSpeedMin; }
        set { SetPjSpeedMin(value); }
      }
      public Builder SetPjSpeedMin(int value) {
        PrepareBuilder();
        result.hasPjSpeedMin = true;
        result.pjSpeedMin_ = value;
        return this;
      }
      public Builder ClearPjSpeedMin() {
        PrepareBuilder();
        result.hasPjSpeedMin = false;
        result.pjSpeedMin_ = 0;
        return this;
      }
      
      public bool HasPjSpeedMax {
        get { return result.hasPjSpeedMax; }
      }
      public int PjSpeedMax {
        get { return result.PjSpeedMax; }
        set { SetPjSpeedMax(value); }
      }
      public Builder SetPjSpeedMax(int value) {
        PrepareBuilder();
        result.hasPjSpeedMax = true;
        result.pjSpeedMax_ = value;
        return this;
      }
      public Builder ClearPjSpeedMax() {
        PrepareBuilder();
        result.hasPjSpeedMax = false;
        result.pjSpeedMax_ = 0;
        return this;
      }
      
      /// <summary>
      /// Returns the live list inside the message being built, after copy-on-write; changes made
      /// through it go straight into the next built message.
      /// </summary>
      public pbc::IPopsicleList<ESPjRollCase> PjRollprinterCasesList {
        get { return PrepareBuilder().pjRollprinterCases_; }
      }
      /// <summary>
      /// Count and indexed reads use result directly; an index out of range fails in the list
      /// indexer.
      /// </summary>
      public int PjRollprinterCasesCount {
        get { return result.PjRollprinterCasesCount; }
      }
      public ESPjRollCase GetPjRollprinterCases(int index) {
        return result.GetPjRollprinterCases(index);
      }
      /// <summary>
      /// Replaces an existing element and does not grow the list, so the index must be below the
      /// current count.
      /// </summary>
      public Builder SetPjRollprinterCases(int index, ESPjRollCase value) {
        PrepareBuilder();
        result.pjRollprinterCases_[index] = value;
        return this;
      }
      public Builder AddPjRollprinterCases(ESPjRollCase value) {
        PrepareBuilder();
        result.pjRollprinterCases_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in order after the existing elements; duplicates are kept.
      /// </summary>
      public Builder AddRangePjRollprinterCases(scg::IEnumerable<ESPjRollCase> values) {
        PrepareBuilder();
        result.pjRollprinterCases_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the list in the builder's own copy; messages already built are not affected.
      /// </summary>
      public Builder ClearPjRollprinterCases() {
        PrepareBuilder();
        result.pjRollprinterCases_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<ESPjFeedMode> PjFeedModesList {
        get { return PrepareBuilder().pjFeedModes_; }
      }
      public int PjFeedModesCount {
        get { return result.PjFeedModesCount; }
      }
      public ESPjFeedMode GetPjFeedModes(int index) {
        return result.GetPjFeedModes(index);
      }
      public Builder SetPjFeedModes(int index, ESPjFeedMode value) {
        PrepareBuilder();
        result.pjFeedModes_[index] = value;
        return this;
      }
      public Builder AddPjFeedModes(ESPjFeedMode value) {
        PrepareBuilder();
        result.pjFeedModes_.Add(value);
        return this;
      }
      public Builder AddRangePjFeedModes(scg::IEnumerable<ESPjFeedMode> values) {
        PrepareBuilder();
        result.pjFeedModes_.Add(values);
        return this;
      }
      public Builder ClearPjFeedModes() {
        PrepareBuilder();
        result.pjFeedModes_.Clear();
        return this;
      }
    }
    static ESPjPrintCapability() {
      // Reading the descriptor forces the Proto holder class to run its static initialization
      // before this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPjPrintCapability.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
