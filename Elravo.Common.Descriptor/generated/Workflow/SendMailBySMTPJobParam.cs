// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SendMailBySMTPJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SendMailBySMTPJobParam : pb::GeneratedMessage<SendMailBySMTPJobParam, SendMailBySMTPJobParam.Builder> {
    private SendMailBySMTPJobParam() { }
    /// <summary>
    /// Shared empty message that every new Builder starts from; Builder.MergeFrom returns at once
    /// when handed this exact instance.
    /// </summary>
    private static readonly SendMailBySMTPJobParam defaultInstance = new SendMailBySMTPJobParam().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, because the lookup in MergeFrom binary-searches this
    /// array; "JobCommon" sorts first since uppercase letters come before lowercase ones under
    /// ordinal comparison.
    /// </summary>
    private static readonly string[] _sendMailBySMTPJobParamFieldNames = new string[] { "JobCommon", "message", "server_parameter" };
    /// <summary>
    /// Wire tags parallel to the sorted names, each being field number shifted left 3 with wire
    /// type 2 (length-delimited): JobCommon 1 gives 10, message 3 gives 26, server_parameter 2
    /// gives 18.
    /// </summary>
    private static readonly uint[] _sendMailBySMTPJobParamFieldTags = new uint[] { 10, 26, 18 };
    public static SendMailBySMTPJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SendMailBySMTPJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SendMailBySMTPJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by the Proto class; the static constructor at the bottom touches it
    /// so it is initialized before first use here.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SendMailBySMTPJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SendMailBySMTPJobParam, SendMailBySMTPJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SendMailBySMTPJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the reference because the getter below never returns null, so
    /// only this flag tells an absent field from an empty one.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // When unset, this yields JobCommon.DefaultInstance rather than null, so callers must check
      // HasJobCommon to know the field was really sent.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int ServerParameterFieldNumber = 2;
    private bool hasServerParameter;
    private global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam serverParameter_;
    public bool HasServerParameter {
      get { return hasServerParameter; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam ServerParameter {
      // Unset falls back to SMTPServerParam.DefaultInstance; HasServerParameter is the only
      // presence signal.
      get { return serverParameter_ ?? global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.DefaultInstance; }
    }

    public const int MessageFieldNumber = 3;
    private bool hasMessage;
    private global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam message_;
    public bool HasMessage {
      get { return hasMessage; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam Message {
      // Unset falls back to EmailMessageParam.DefaultInstance; HasMessage is the only presence
      // signal.
      get { return message_ ?? global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance; }
    }

    /// <summary>
    /// Valid only when server_parameter and message are both present, and every sub-message that is
    /// present is itself initialized; a message with only JobCommon set returns false at the first
    /// check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasServerParameter) return false;
        if (!hasMessage) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasServerParameter) {
          if (!ServerParameter.IsInitialized) return false;
        }
        if (HasMessage) {
          if (!Message.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1, 2, 3, followed by any unknown fields kept from
    /// parsing; the size cache is filled first so it is ready before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _sendMailBySMTPJobParamFieldNames;
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[0], JobCommon);
      }
      if (hasServerParameter) {
        // The names array is in sorted order, not field order, so server_parameter sits at index 2
        // and message at index 1.
        output.WriteMessage(2, field_names[2], ServerParameter);
      }
      if (hasMessage) {
        output.WriteMessage(3, field_names[1], Message);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once set it is reused by every later
    /// SerializedSize or WriteTo call.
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
    /// Sums the tag-plus-length-prefixed size of each present sub-message and the unknown fields,
    /// then caches the total; absent fields add nothing, so an empty message with no unknown fields
    /// has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasServerParameter) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ServerParameter);
      }
      if (hasMessage) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Message);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds a fresh Builder, merges the input into it and finishes with
    /// BuildParsed; the cast restores the concrete Builder type returned through the base merge
    /// overloads.
    /// </summary>
    public static SendMailBySMTPJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static SendMailBySMTPJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SendMailBySMTPJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; the read-only state is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private SendMailBySMTPJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so this message
    /// is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SendMailBySMTPJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SendMailBySMTPJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance; no copy is made until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SendMailBySMTPJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype or an already built
      /// message, meaning it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SendMailBySMTPJobParam result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: a shared result is replaced by a fresh
      /// message and the old contents merged in, so earlier built messages and prototypes stay
      /// unchanged.
      /// </summary>
      private SendMailBySMTPJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SendMailBySMTPJobParam original = result;
          result = new SendMailBySMTPJobParam();
          resultIsReadOnly = false;
          // The flag is already false here, so the nested PrepareBuilder inside MergeFrom does not
          // copy again; a default original returns at once, leaving the fresh message empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so writes made by the base class through this property never
      /// land in a shared instance.
      /// </summary>
      protected override SendMailBySMTPJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by returning to the shared default instance rather than clearing fields
      /// one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again by the clone; a private one is copied through
      /// MergeFrom so the two builders never write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam.Descriptor; }
      }

      public override SendMailBySMTPJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it, so any later change on this builder copies
      /// first and the returned message stays as it is.
      /// </summary>
      public override SendMailBySMTPJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Other message types fall back to the base class merge, which works through the
        // descriptor rather than these typed fields.
        if (other is SendMailBySMTPJobParam) {
          return MergeFrom((SendMailBySMTPJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SendMailBySMTPJobParam other) {
        // Merging the default instance changes nothing, so the copy-on-write step is skipped as
        // well.
        if (other == global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Each present field is merged, not assigned, so sub-messages already set on this builder
        // keep the fields that other leaves unset.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasServerParameter) {
          MergeServerParameter(other.ServerParameter);
        }
        if (other.HasMessage) {
          MergeMessage(other.Message);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known fields are merged into
      /// result and everything else is kept in a lazily created unknown-field builder seeded from
      /// the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name; the name is mapped
          // to its wire tag through the sorted arrays, e.g. "message" is found at index 1 and
          // becomes tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sendMailBySMTPJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sendMailBySMTPJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the array are stored as unknown fields and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; pending unknown
              // fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are preserved as unknown fields so WriteTo can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // A repeated occurrence of the field is merged into the existing value, as the
              // protobuf wire rules require for embedded messages, instead of replacing it.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the required-field check on the sub-message at this point.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.CreateBuilder();
              if (result.hasServerParameter) {
                subBuilder.MergeFrom(ServerParameter);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ServerParameter = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder();
              if (result.hasMessage) {
                subBuilder.MergeFrom(Message);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Message = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input runs out; unknown fields gathered during this call replace the
        // builder's set, which already included the earlier ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobCommon {
        get { return result.hasJobCommon; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
        get { return result.JobCommon; }
        set { SetJobCommon(value); }
      }
      /// <summary>
      /// Rejects null, copies the result if shared, then stores the value as is and marks the field
      /// present, replacing any earlier value.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        // Stores the message built from the given builder at this moment, not the builder itself.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already set, the two are combined field by field through a
      /// JobCommon builder; otherwise the incoming value is simply stored.
      /// </summary>
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and reference together, so the getter falls back to the default instance
      /// and WriteTo skips the field.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasServerParameter {
        get { return result.hasServerParameter; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam ServerParameter {
        get { return result.ServerParameter; }
        set { SetServerParameter(value); }
      }
      /// <summary>
      /// Same replace semantics as SetJobCommon, for field 2.
      /// </summary>
      public Builder SetServerParameter(global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServerParameter = true;
        result.serverParameter_ = value;
        return this;
      }
      public Builder SetServerParameter(global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasServerParameter = true;
        result.serverParameter_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default server parameter through its builder; otherwise
      /// stores value directly.
      /// </summary>
      public Builder MergeServerParameter(global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasServerParameter &&
            result.serverParameter_ != global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.DefaultInstance) {
            result.serverParameter_ = global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.CreateBuilder(result.serverParameter_).MergeFrom(value).BuildPartial();
        } else {
          result.serverParameter_ = value;
        }
        result.hasServerParameter = true;
        return this;
      }
      /// <summary>
      /// After clearing, IsInitialized returns false until the field is set again, because
      /// server_parameter is required.
      /// </summary>
      public Builder ClearServerParameter() {
        PrepareBuilder();
        result.hasServerParameter = false;
        result.serverParameter_ = null;
        return this;
      }

      public bool HasMessage {
        get { return result.hasMessage; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam Message {
        get { return result.Message; }
        set { SetMessage(value); }
      }
      /// <summary>
      /// Same replace semantics as SetJobCommon, for field 3.
      /// </summary>
      public Builder SetMessage(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMessage = true;
        result.message_ = value;
        return this;
      }
      public Builder SetMessage(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMessage = true;
        result.message_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default message value through its builder; otherwise stores
      /// value directly.
      /// </summary>
      public Builder MergeMessage(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMessage &&
            result.message_ != global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance) {
            result.message_ = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder(result.message_).MergeFrom(value).BuildPartial();
        } else {
          result.message_ = value;
        }
        result.hasMessage = true;
        return this;
      }
      /// <summary>
      /// After clearing, IsInitialized returns false until the field is set again, because message
      /// is required.
      /// </summary>
      public Builder ClearMessage() {
        PrepareBuilder();
        result.hasMessage = false;
        result.message_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor forces that class's static setup, which the Descriptor
    /// and InternalFieldAccessors properties rely on; the comparison result is discarded.
    /// </summary>
    static SendMailBySMTPJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SendMailBySMTPJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
