// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DataControlPersonalDialReference : pb::GeneratedMessage<DataControlPersonalDialReference, DataControlPersonalDialReference.Builder> {
    /// <summary>
    /// Private, so instances come only from the shared default or from a Builder.
    /// </summary>
    private DataControlPersonalDialReference() { }
    /// <summary>
    /// Shared empty message that builders start from and that MergeFrom skips by reference. It
    /// holds no list, so nothing needs freezing.
    /// </summary>
    private static readonly DataControlPersonalDialReference defaultInstance = new DataControlPersonalDialReference().MakeReadOnly();
    /// <summary>
    /// Ordinal order is needed for the BinarySearch in MergeFrom. The tag array below runs parallel
    /// to it, which is why WriteTo takes personal_dial from index 1.
    /// </summary>
    private static readonly string[] _dataControlPersonalDialReferenceFieldNames = new string[] { "dial_number_target", "personal_dial" };
    /// <summary>
    /// dial_number_target is field 2 as a varint, 2&lt;&lt;3|0 = 16; personal_dial is field 1,
    /// length-delimited, 1&lt;&lt;3|2 = 10.
    /// </summary>
    private static readonly uint[] _dataControlPersonalDialReferenceFieldTags = new uint[] { 16, 10 };
    public static DataControlPersonalDialReference DefaultInstance {
      get { return defaultInstance; }
    }

    public override DataControlPersonalDialReference DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DataControlPersonalDialReference ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DataControlPersonalDialReference, DataControlPersonalDialReference.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__FieldAccessorTable; }
    }

    public const int PersonalDialFieldNumber = 1;
    private bool hasPersonalDial;
    /// <summary>
    /// Null until set; the getter below returns the nested type's default instead of null.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.DataControlDial personalDial_;
    public bool HasPersonalDial {
      get { return hasPersonalDial; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.DataControlDial PersonalDial {
      // Callers never see null, so reading PersonalDial on an unset field yields an empty message.
      // HasPersonalDial tells the two cases apart.
      get { return personalDial_ ?? global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.DefaultInstance; }
    }

    public const int DialNumberTargetFieldNumber = 2;
    private bool hasDialNumberTarget;
    /// <summary>
    /// Starts at DIAL_NUMBER1_REF, which is the value returned while HasDialNumberTarget is false.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DataControlAddressReference dialNumberTarget_ = global::Elravo.Common.Descriptor.Element.DataControlAddressReference.DIAL_NUMBER1_REF;
    public bool HasDialNumberTarget {
      get { return hasDialNumberTarget; }
    }
    public global::Elravo.Common.Descriptor.Element.DataControlAddressReference DialNumberTarget {
      get { return dialNumberTarget_; }
    }

    /// <summary>
    /// Only a present nested dial is checked; an absent one does not make this message
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasPersonalDial) {
          if (!PersonalDial.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes field 1 and then field 2, each only when present, and then any unknown fields.
    /// Computing the size first caches it before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _dataControlPersonalDialReferenceFieldNames;
      if (hasPersonalDial) {
        output.WriteMessage(1, field_names[1], PersonalDial);
      }
      if (hasDialNumberTarget) {
        output.WriteEnum(2, field_names[0], (int) DialNumberTarget, DialNumberTarget);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed.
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
    /// Adds the nested message's tag, length prefix and body, the enum's tag and varint, and the
    /// unknown fields, then caches the sum. Example: only DialNumberTarget set to an enum value of
    /// 1 gives 1 tag byte + 1 varint byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPersonalDial) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, PersonalDial);
      }
      if (hasDialNumberTarget) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DialNumberTarget);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh Builder from the input and returns the message built
    /// from it.
    /// </summary>
    public static DataControlPersonalDialReference ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so messages can follow each other in one stream.
    /// </summary>
    public static DataControlPersonalDialReference ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlPersonalDialReference ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze, since the only nested value is itself an already built message.
    /// </summary>
    private DataControlPersonalDialReference MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// Builders made from a prototype share it until the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DataControlPersonalDialReference prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DataControlPersonalDialReference, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the read-only default; PrepareBuilder copies before the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DataControlPersonalDialReference cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private DataControlPersonalDialReference result;

      /// <summary>
      /// Copy-on-write: makes a private message and merges the shared one into it once. The nested
      /// MergeFrom sees the flag already false and does not copy again.
      /// </summary>
      private DataControlPersonalDialReference PrepareBuilder() {
        if (resultIsReadOnly) {
          DataControlPersonalDialReference original = result;
          result = new DataControlPersonalDialReference();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DataControlPersonalDialReference MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Throws away all edits by pointing back at the default.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result, but copies a private one so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.Descriptor; }
      }

      public override DataControlPersonalDialReference DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared and returns it, so later edits on this builder copy first and leave
      /// the returned message unchanged.
      /// </summary>
      public override DataControlPersonalDialReference BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DataControlPersonalDialReference) {
          return MergeFrom((DataControlPersonalDialReference) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The nested dial is merged field by field through MergePersonalDial rather than replaced; a
      /// present target overwrites ours.
      /// </summary>
      public override Builder MergeFrom(DataControlPersonalDialReference other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPersonalDial) {
          MergePersonalDial(other.PersonalDial);
        }
        if (other.HasDialNumberTarget) {
          DialNumberTarget = other.DialNumberTarget;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message, collecting
      /// unknown fields in a builder created on first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name; the name is turned into
          // its wire tag for the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dataControlPersonalDialReferenceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dataControlPersonalDialReferenceFieldTags[field_ordinal];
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
              // A zero tag with no name cannot begin a field.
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
            // When the dial appears again, the new bytes are merged into the one already read
            // instead of replacing it. BuildPartial is used, so a nested dial that is not fully
            // initialized is still accepted here.
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.CreateBuilder();
              if (result.hasPersonalDial) {
                subBuilder.MergeFrom(PersonalDial);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PersonalDial = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // A number outside the enum is kept as unknown field 2, and HasDialNumberTarget
              // keeps its previous value.
              if(input.ReadEnum(ref result.dialNumberTarget_, out unknown)) {
                result.hasDialNumberTarget = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPersonalDial {
        get { return result.hasPersonalDial; }
      }
      /// <summary>
      /// The setter goes through SetPersonalDial and so throws on null.
      /// </summary>
      public global::Elravo.Common.Descriptor.BaseFunc.DataControlDial PersonalDial {
        get { return result.PersonalDial; }
        set { SetPersonalDial(value); }
      }
      public Builder SetPersonalDial(global::Elravo.Common.Descriptor.BaseFunc.DataControlDial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPersonalDial = true;
        result.personalDial_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built at the time of the call; later edits to it do not reach this message.
      /// </summary>
      public Builder SetPersonalDial(global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPersonalDial = true;
        result.personalDial_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing dial when one is set and is not the shared default; otherwise it
      /// stores value as it is. Either way the field ends up present.
      /// </summary>
      public Builder MergePersonalDial(global::Elravo.Common.Descriptor.BaseFunc.DataControlDial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPersonalDial &&
            result.personalDial_ != global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.DefaultInstance) {
            result.personalDial_ = global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.CreateBuilder(result.personalDial_).MergeFrom(value).BuildPartial();
        } else {
          result.personalDial_ = value;
        }
        result.hasPersonalDial = true;
        return this;
      }
      /// <summary>
      /// Back to null; the getter then returns the default dial again.
      /// </summary>
      public Builder ClearPersonalDial() {
        PrepareBuilder();
        result.hasPersonalDial = false;
        result.personalDial_ = null;
        return this;
      }

      public bool HasDialNumberTarget {
        get { return result.hasDialNumberTarget; }
      }
      public global::Elravo.Common.Descriptor.Element.DataControlAddressReference DialNumberTarget {
        get { return result.DialNumberTarget; }
        set { SetDialNumberTarget(value); }
      }
      /// <summary>
      /// An enum is a value type, so no null check applies.
      /// </summary>
      public Builder SetDialNumberTarget(global::Elravo.Common.Descriptor.Element.DataControlAddressReference value) {
        PrepareBuilder();
        result.hasDialNumberTarget = true;
        result.dialNumberTarget_ = value;
        return this;
      }
      /// <summary>
      /// Restores DIAL_NUMBER1_REF and clears presence, so the field is no longer written.
      /// </summary>
      public Builder ClearDialNumberTarget() {
        PrepareBuilder();
        result.hasDialNumberTarget = false;
        result.dialNumberTarget_ = global::Elravo.Common.Descriptor.Element.DataControlAddressReference.DIAL_NUMBER1_REF;
        return this;
      }

    }
    /// <summary>
    /// Reading the descriptor makes the holder class's static setup run before this type is used;
    /// the value itself is discarded.
    /// </summary>
    static DataControlPersonalDialReference() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference.Descriptor, null);
    }
  }

}
#endregion Designer generated code
