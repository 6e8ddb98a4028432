// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Device.Proto.ServiceInformation embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ServiceInformation : pb::GeneratedMessage<ServiceInformation, ServiceInformation.Builder> {
    private ServiceInformation() { }
    /// <summary>
    /// This empty instance has every has-flag false and is shared. Getters for unset message fields
    /// fall back to it, Builder.Clear points back at it, and MergeFrom skips it by a reference
    /// comparison.
    /// </summary>
    private static readonly ServiceInformation defaultInstance = new ServiceInformation().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal-sorted order, not field-number order, because the parser finds them
    /// with Array.BinarySearch and StringComparer.Ordinal. A new field's name must go in its sorted
    /// position, with its tag at the same index in the tag array.
    /// </summary>
    private static readonly string[] _serviceInformationFieldNames = new string[] { "bol_service_capability", "bplus_service_capability", "subscription_service_capability", "updated_date" };
    /// <summary>
    /// Each tag sits at the same index as its name and equals (field number &lt;&lt; 3) | 2, the
    /// length-delimited wire type. For example, updated_date is field 1, so its tag is 1&lt;&lt;3|2
    /// = 10, and bol_service_capability is field 4, so its tag is 4&lt;&lt;3|2 = 34.
    /// </summary>
    private static readonly uint[] _serviceInformationFieldTags = new uint[] { 34, 26, 18, 10 };
    public static ServiceInformation DefaultInstance {
      get { return defaultInstance; }
    }

    public override ServiceInformation DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ServiceInformation ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by the Proto class, and the static constructor at the end of this
    /// class makes sure that class is initialised first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.ServiceInformation.internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ServiceInformation, ServiceInformation.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.ServiceInformation.internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked by hasUpdatedDate, separately from the value. An unset field and a field
    /// explicitly set to "" both read as "", so only HasUpdatedDate tells them apart.
    /// </summary>
    public const int UpdatedDateFieldNumber = 1;
    private bool hasUpdatedDate;
    private string updatedDate_ = "";
    public bool HasUpdatedDate {
      get { return hasUpdatedDate; }
    }
    public string UpdatedDate {
      get { return updatedDate_; }
    }

    public const int SubscriptionServiceCapabilityFieldNumber = 2;
    private bool hasSubscriptionServiceCapability;
    private global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability subscriptionServiceCapability_;
    public bool HasSubscriptionServiceCapability {
      get { return hasSubscriptionServiceCapability; }
    }
    /// <summary>
    /// When the field is unset this returns the shared default instance rather than null, so reads
    /// can be chained without null checks. Presence must be checked with
    /// HasSubscriptionServiceCapability.
    /// </summary>
    public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability SubscriptionServiceCapability {
      get { return subscriptionServiceCapability_ ?? global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.DefaultInstance; }
    }

    public const int BplusServiceCapabilityFieldNumber = 3;
    private bool hasBplusServiceCapability;
    private global::Elravo.Common.Descriptor.Device.BplusServiceCapability bplusServiceCapability_;
    public bool HasBplusServiceCapability {
      get { return hasBplusServiceCapability; }
    }
    public global::Elravo.Common.Descriptor.Device.BplusServiceCapability BplusServiceCapability {
      get { return bplusServiceCapability_ ?? global::Elravo.Common.Descriptor.Device.BplusServiceCapability.DefaultInstance; }
    }

    public const int BolServiceCapabilityFieldNumber = 4;
    private bool hasBolServiceCapability;
    private global::Elravo.Common.Descriptor.Device.BolServiceCapability bolServiceCapability_;
    public bool HasBolServiceCapability {
      get { return hasBolServiceCapability; }
    }
    public global::Elravo.Common.Descriptor.Device.BolServiceCapability BolServiceCapability {
      get { return bolServiceCapability_ ?? global::Elravo.Common.Descriptor.Device.BolServiceCapability.DefaultInstance; }
    }

    /// <summary>
    /// UpdatedDate is required and the three capability messages are optional, but a capability
    /// that is present must itself be initialised. For example, a message that has only
    /// BplusServiceCapability set returns false at the first check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUpdatedDate) return false;
        if (HasSubscriptionServiceCapability) {
          if (!SubscriptionServiceCapability.IsInitialized) return false;
        }
        if (HasBplusServiceCapability) {
          if (!BplusServiceCapability.IsInitialized) return false;
        }
        if (HasBolServiceCapability) {
          if (!BolServiceCapability.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The size memo is filled before anything is written. Fields go out in field-number order 1 to
    /// 4, each only if its has-flag is set, with the name taken from its sorted position (index 3
    /// for field 1). Any preserved unknown fields are written last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _serviceInformationFieldNames;
      if (hasUpdatedDate) {
        output.WriteString(1, field_names[3], UpdatedDate);
      }
      if (hasSubscriptionServiceCapability) {
        output.WriteMessage(2, field_names[2], SubscriptionServiceCapability);
      }
      if (hasBplusServiceCapability) {
        output.WriteMessage(3, field_names[1], BplusServiceCapability);
      }
      if (hasBolServiceCapability) {
        output.WriteMessage(4, field_names[0], BolServiceCapability);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not computed yet. The first computation is stored and
    /// returned on every later call.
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
    /// The size adds up, for each present field, its tag plus its length-prefixed payload, then
    /// adds the bytes of the unknown fields, and stores the total in the memo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUpdatedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UpdatedDate);
      }
      if (hasSubscriptionServiceCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, SubscriptionServiceCapability);
      }
      if (hasBplusServiceCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, BplusServiceCapability);
      }
      if (hasBolServiceCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, BolServiceCapability);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and finishes with
    /// BuildParsed. The overloads that take an ExtensionRegistry pass it on to the nested message
    /// reads.
    /// </summary>
    public static ServiceInformation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in one stream.
    /// </summary>
    public static ServiceInformation ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ServiceInformation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ServiceInformation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ServiceInformation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This returns the same instance and changes nothing. Whether the message may still be written
    /// is tracked by the Builder's resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private ServiceInformation MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given message and copy it only on the first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ServiceInformation prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ServiceInformation, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts pointing at the shared default instance with resultIsReadOnly true, so
      /// no message is allocated until a setter or merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ServiceInformation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is true while result is shared: the default instance, a prototype, or a message
      /// already returned by BuildPartial. A shared result must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ServiceInformation result;

      /// <summary>
      /// This implements copy-on-write. When result is shared, it is replaced by a new empty
      /// message and the old values are merged into it, so messages handed out earlier never
      /// change. The flag is cleared before MergeFrom(original) because that merge calls
      /// PrepareBuilder again, which must then return at once instead of copying again. If original
      /// is the default instance, the merge returns early and the new message stays empty.
      /// </summary>
      private ServiceInformation PrepareBuilder() {
        if (resultIsReadOnly) {
          ServiceInformation original = result;
          result = new ServiceInformation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class operations reach the message through this property, so they always get a
      /// writable copy.
      /// </summary>
      protected override ServiceInformation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// This drops the reference instead of clearing fields, so a message already returned by
      /// BuildPartial stays intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well. A writable one is copied into a new
      /// builder by merging, so the two builders never write to the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.ServiceInformation.Descriptor; }
      }

      public override ServiceInformation DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.ServiceInformation.DefaultInstance; }
      }

      /// <summary>
      /// This marks result as shared and returns it, so the next change copies it through
      /// PrepareBuilder. Two calls with no change in between return the same instance.
      /// </summary>
      public override ServiceInformation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ServiceInformation) {
          return MergeFrom((ServiceInformation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance is skipped by a reference check. UpdatedDate is overwritten
      /// when other has it, while each present nested message is merged through its Merge method
      /// rather than replaced. Other's unknown fields are merged in last.
      /// </summary>
      public override Builder MergeFrom(ServiceInformation other) {
        if (other == global::Elravo.Common.Descriptor.Device.ServiceInformation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUpdatedDate) {
          UpdatedDate = other.UpdatedDate;
        }
        if (other.HasSubscriptionServiceCapability) {
          MergeSubscriptionServiceCapability(other.SubscriptionServiceCapability);
        }
        if (other.HasBplusServiceCapability) {
          MergeBplusServiceCapability(other.BplusServiceCapability);
        }
        if (other.HasBolServiceCapability) {
          MergeBolServiceCapability(other.BolServiceCapability);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop reads tags until the input ends or an end-group tag appears. When the input
      /// reports a field name with tag 0, the name is mapped to its tag through the sorted name
      /// table, and an unknown name is kept as an unknown field. The unknown-field builder is
      /// created on first need, starting from the existing unknown fields so they are not lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_serviceInformationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _serviceInformationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 that was not resolved from a field name is never valid, so it is
            // rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message. Unknown fields collected so far are stored before returning.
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
            // For field 1, ReadString writes straight into result's field, and its return value
            // becomes the has-flag.
            case 10: {
              result.hasUpdatedDate = input.ReadString(ref result.updatedDate_);
              break;
            }
            // If this field was already read, the earlier value is loaded into the sub-builder
            // before reading, so repeated occurrences in the input merge rather than replace. A
            // non-delimited ParseFrom on a stream that holds two messages back to back, for
            // example, also merges them this way.
            case 18: {
              global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.CreateBuilder();
              if (result.hasSubscriptionServiceCapability) {
                subBuilder.MergeFrom(SubscriptionServiceCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes to SetSubscriptionServiceCapability, which
              // also sets the has-flag. BuildPartial is used here, so the sub-message's own
              // required-field check is left to IsInitialized.
              SubscriptionServiceCapability = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.BplusServiceCapability.CreateBuilder();
              if (result.hasBplusServiceCapability) {
                subBuilder.MergeFrom(BplusServiceCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BplusServiceCapability = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.Device.BolServiceCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.BolServiceCapability.CreateBuilder();
              if (result.hasBolServiceCapability) {
                subBuilder.MergeFrom(BolServiceCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BolServiceCapability = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUpdatedDate {
        get { return result.hasUpdatedDate; }
      }
      public string UpdatedDate {
        get { return result.UpdatedDate; }
        set { SetUpdatedDate(value); }
      }
      /// <summary>
      /// A null value throws. The empty string is accepted and still marks the field as present.
      /// </summary>
      public Builder SetUpdatedDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUpdatedDate = true;
        result.updatedDate_ = value;
        return this;
      }
      /// <summary>
      /// This resets the field to the same "" a fresh message holds, with presence cleared.
      /// </summary>
      public Builder ClearUpdatedDate() {
        PrepareBuilder();
        result.hasUpdatedDate = false;
        result.updatedDate_ = "";
        return this;
      }

      public bool HasSubscriptionServiceCapability {
        get { return result.hasSubscriptionServiceCapability; }
      }
      public global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability SubscriptionServiceCapability {
        get { return result.SubscriptionServiceCapability; }
        set { SetSubscriptionServiceCapability(value); }
      }
      public Builder SetSubscriptionServiceCapability(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubscriptionServiceCapability = true;
        result.subscriptionServiceCapability_ = value;
        return this;
      }
      /// <summary>
      /// The given builder is built immediately, so later changes to that builder do not reach this
      /// message.
      /// </summary>
      public Builder SetSubscriptionServiceCapability(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSubscriptionServiceCapability = true;
        result.subscriptionServiceCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, the two are combined through a builder seeded
      /// with the current value and then merged with the new one. Otherwise the value is stored as
      /// it is. Either way the field becomes present, even when value is the default instance.
      /// </summary>
      public Builder MergeSubscriptionServiceCapability(global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSubscriptionServiceCapability &&
            result.subscriptionServiceCapability_ != global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.DefaultInstance) {
            result.subscriptionServiceCapability_ = global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.CreateBuilder(result.subscriptionServiceCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.subscriptionServiceCapability_ = value;
        }
        result.hasSubscriptionServiceCapability = true;
        return this;
      }
      /// <summary>
      /// The field is set back to null with its has-flag cleared, and the getter then returns the
      /// default instance.
      /// </summary>
      public Builder ClearSubscriptionServiceCapability() {
        PrepareBuilder();
        result.hasSubscriptionServiceCapability = false;
        result.subscriptionServiceCapability_ = null;
        return this;
      }

      public bool HasBplusServiceCapability {
        get { return result.hasBplusServiceCapability; }
      }
      public global::Elravo.Common.Descriptor.Device.BplusServiceCapability BplusServiceCapability {
        get { return result.BplusServiceCapability; }
        set { SetBplusServiceCapability(value); }
      }
      public Builder SetBplusServiceCapability(global::Elravo.Common.Descriptor.Device.BplusServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBplusServiceCapability = true;
        result.bplusServiceCapability_ = value;
        return this;
      }
      /// <summary>
      /// As with the subscription overload, the builder is built at once and no link to it is kept.
      /// </summary>
      public Builder SetBplusServiceCapability(global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBplusServiceCapability = true;
        result.bplusServiceCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This follows the same rule as MergeSubscriptionServiceCapability: it combines with a
      /// present non-default value, otherwise stores value, and always marks the field present.
      /// </summary>
      public Builder MergeBplusServiceCapability(global::Elravo.Common.Descriptor.Device.BplusServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBplusServiceCapability &&
            result.bplusServiceCapability_ != global::Elravo.Common.Descriptor.Device.BplusServiceCapability.DefaultInstance) {
            result.bplusServiceCapability_ = global::Elravo.Common.Descriptor.Device.BplusServiceCapability.CreateBuilder(result.bplusServiceCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.bplusServiceCapability_ = value;
        }
        result.hasBplusServiceCapability = true;
        return this;
      }
      public Builder ClearBplusServiceCapability() {
        PrepareBuilder();
        result.hasBplusServiceCapability = false;
        result.bplusServiceCapability_ = null;
        return this;
      }

      public bool HasBolServiceCapability {
        get { return result.hasBolServiceCapability; }
      }
      public global::Elravo.Common.Descriptor.Device.BolServiceCapability BolServiceCapability {
        get { return result.BolServiceCapability; }
        set { SetBolServiceCapability(value); }
      }
      public Builder SetBolServiceCapability(global::Elravo.Common.Descriptor.Device.BolServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBolServiceCapability = true;
        result.bolServiceCapability_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built here, so later edits to builderForValue are not seen.
      /// </summary>
      public Builder SetBolServiceCapability(global::Elravo.Common.Descriptor.Device.BolServiceCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBolServiceCapability = true;
        result.bolServiceCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This combines with a present non-default BolServiceCapability, otherwise stores value, and
      /// sets the has-flag in both cases.
      /// </summary>
      public Builder MergeBolServiceCapability(global::Elravo.Common.Descriptor.Device.BolServiceCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBolServiceCapability &&
            result.bolServiceCapability_ != global::Elravo.Common.Descriptor.Device.BolServiceCapability.DefaultInstance) {
            result.bolServiceCapability_ = global::Elravo.Common.Descriptor.Device.BolServiceCapability.CreateBuilder(result.bolServiceCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.bolServiceCapability_ = value;
        }
        result.hasBolServiceCapability = true;
        return this;
      }
      /// <summary>
      /// This clears presence and nulls the field, so BolServiceCapability reads as the default
      /// instance again.
      /// </summary>
      public Builder ClearBolServiceCapability() {
        PrepareBuilder();
        result.hasBolServiceCapability = false;
        result.bolServiceCapability_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor runs its static initialisation, which sets up the
    /// descriptor and accessor table used by Descriptor and InternalFieldAccessors. The result of
    /// the comparison is discarded.
    /// </summary>
    static ServiceInformation() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.ServiceInformation.Descriptor, null);
    }
  }

}
#endregion Designer generated code
