// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.PrintJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PrintJobParam : pb::GeneratedMessage<PrintJobParam, PrintJobParam.Builder> {
    /// <summary>
    /// Private, so only the static default, builders and parsers create instances. Builders copy an
    /// instance before changing it.
    /// </summary>
    private PrintJobParam() { }
    /// <summary>
    /// Shared empty message used as every builder's starting point and as the reference MergeFrom
    /// skips. Its required fields are unset, so it reports IsInitialized as false.
    /// </summary>
    private static readonly PrintJobParam defaultInstance = new PrintJobParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the binary search in MergeFrom. Because the order is alphabetical,
    /// WriteTo looks names up by position rather than by field number.
    /// </summary>
    private static readonly string[] _printJobParamFieldNames = new string[] { "device_info", "job_common", "print_param" };
    /// <summary>
    /// Parallel to the names, each tag is the field number times 8 plus 2 for length-delimited
    /// data: device_info (3) gives 26, job_common (1) gives 10 and print_param (2) gives 18.
    /// </summary>
    private static readonly uint[] _printJobParamFieldTags = new uint[] { 26, 10, 18 };
    public static PrintJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override PrintJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PrintJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.PrintJobParam.internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PrintJobParam, PrintJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.PrintJobParam.internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // Falls back to the shared empty JobCommon when unset, so it never returns null;
      // HasJobCommon tells an absent value from an empty one.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int PrintParamFieldNumber = 2;
    private bool hasPrintParam;
    private global::Elravo.Common.Descriptor.BaseFunc.PrintParam printParam_;
    public bool HasPrintParam {
      get { return hasPrintParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.PrintParam PrintParam {
      // Same fallback for PrintParam, so reading it never shows whether the field was set.
      get { return printParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.PrintParam.DefaultInstance; }
    }

    public const int DeviceInfoFieldNumber = 3;
    private bool hasDeviceInfo;
    /// <summary>
    /// Presence is tracked by hasDeviceInfo, not by a null check; ClearDeviceInfo resets both the
    /// flag and the value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo_;
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
      get { return deviceInfo_ ?? global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance; }
    }

    /// <summary>
    /// PrintParam and DeviceInfo are required and JobCommon is optional, and every present nested
    /// message must itself be initialized. Example: a message with only PrintParam set fails at the
    /// second check, before any nested message is examined.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPrintParam) return false;
        if (!hasDeviceInfo) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasPrintParam) {
          if (!PrintParam.IsInitialized) return false;
        }
        if (HasDeviceInfo) {
          if (!DeviceInfo.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before writing, so SerializedSize called afterwards
      // returns the stored value.
      CalcSerializedSize();
      string[] field_names = _printJobParamFieldNames;
      if (hasJobCommon) {
        // Written in field-number order 1, 2, 3, with names taken from indices 1, 2 and 0 of the
        // sorted array.
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasPrintParam) {
        output.WriteMessage(2, field_names[2], PrintParam);
      }
      // WriteTo does not consult IsInitialized. A message obtained through BuildPartial without a
      // required field is written with that field simply absent.
      if (hasDeviceInfo) {
        output.WriteMessage(3, field_names[0], DeviceInfo);
      }
      // Unknown fields follow the known ones, so data read but not recognized survives parsing and
      // writing again.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". The cache is never reset, so it relies on the instance not
    /// changing once its size is first requested.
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
    /// Each present nested message adds a one-byte tag, a varint length prefix and its own size.
    /// Example: a DeviceInfo whose body is 5 bytes adds 1 + 1 + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasPrintParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, PrintParam);
      }
      if (hasDeviceInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, DeviceInfo);
      }
      // Unknown fields are counted too, because WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PrintJobParam ParseFrom(pb::ByteString data) {
      // All parse overloads merge into a new builder and finish with BuildParsed. Because
      // IsInitialized is false when print_param or device_info is missing, BuildParsed rejects
      // such input as invalid.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PrintJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants read a varint length first and parse exactly that many bytes, so
      // consecutive messages can share one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PrintJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private PrintJobParam MakeReadOnly() {
      // There is no repeated field to freeze, and the builder only ever replaces nested messages
      // rather than changing them in place. The builder's flag is therefore all that marks this
      // instance as finished.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this instance until its first change, then copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PrintJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts shared with the frozen default; the flag says result must be copied before any
        // write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PrintJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private PrintJobParam result;

      /// <summary>
      /// Every mutator calls this first. A shared result is swapped for a new instance and the old
      /// values are merged in. The flag is cleared before the merge because MergeFrom calls back
      /// into this method and would otherwise start copying again without end.
      /// </summary>
      private PrintJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintJobParam original = result;
          result = new PrintJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Reflects the current result without forcing a copy. It stays false until both PrintParam
        // and DeviceInfo are set.
        get { return result.IsInitialized; }
      }

      protected override PrintJobParam MessageBeingBuilt {
        // Hands the base class a private, mutable instance, copying first when needed.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by pointing back at the default instead of clearing fields, so messages already
        // built from this builder are unaffected.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Two builders may share a frozen result, since each copies before writing. A mutable
        // result is copied at once, so the clone and the original stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.PrintJobParam.Descriptor; }
      }

      public override PrintJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.PrintJobParam.DefaultInstance; }
      }

      public override PrintJobParam BuildPartial() {
        // Skips the required-field check, so this can return a message lacking PrintParam or
        // DeviceInfo.
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result shared again makes the next change copy it, which leaves the returned
        // message untouched.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of another type is merged by the base class through its field descriptors.
        if (other is PrintJobParam) {
          return MergeFrom((PrintJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PrintJobParam other) {
        // Only the shared default object is skipped. This is a reference comparison, so a
        // different empty instance still goes through the merges below.
        if (other == global::Elravo.Common.Descriptor.Workflow.PrintJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          // Each nested field present in other is merged into the current value. Fields absent
          // from other leave the current value as it is.
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasPrintParam) {
          MergePrintParam(other.PrintParam);
        }
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Loops over tags until the input ends. Unknown tags collect in a builder created on first
        // need and seeded with the existing unknown fields. That builder is stored at the end, or
        // early when an end-group tag closes this message.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports names instead of numbers gives tag 0 plus a name. The name is
          // looked up in the sorted array and replaced by its tag, or kept as an unknown field
          // when not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printJobParamFieldTags[field_ordinal];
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
              // Tag 0 without a name is invalid in the wire format, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and ends here; parsing
              // returns to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not handled below is stored as an unknown field, so WriteTo can emit it
              // again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // If field 1 appears again in the input, it is merged with the earlier value, as
              // protobuf requires for embedded messages, instead of replacing it.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial allows a nested message that is not yet initialized. The assignment
              // goes through SetJobCommon, which sets the presence flag.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.PrintParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.PrintParam.CreateBuilder();
              // Repeated occurrences of field 2 combine the same way, so PrintParam values spread
              // across the input end up merged.
              if (result.hasPrintParam) {
                subBuilder.MergeFrom(PrintParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PrintParam = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder();
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter routes to SetDeviceInfo, which marks the field present.
              DeviceInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }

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
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        // Null is rejected; ClearJobCommon is the way to remove the field.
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
        // Build, unlike BuildPartial, checks that the nested message is initialized.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a value that is present and not the shared default; otherwise value is
        // stored as it is, since there is nothing to combine.
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        // Null makes the getter fall back to the shared empty JobCommon.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasPrintParam {
        get { return result.hasPrintParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.PrintParam PrintParam {
        // Reads the current result without forcing a copy.
        get { return result.PrintParam; }
        set { SetPrintParam(value); }
      }
      public Builder SetPrintParam(global::Elravo.Common.Descriptor.BaseFunc.PrintParam value) {
        // Null is rejected. Setting replaces any earlier PrintParam as a whole, unlike
        // MergePrintParam.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrintParam = true;
        result.printParam_ = value;
        return this;
      }
      public Builder SetPrintParam(global::Elravo.Common.Descriptor.BaseFunc.PrintParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrintParam = true;
        // The builder is finished with Build, so a PrintParam builder whose message is
        // uninitialized is rejected here.
        result.printParam_ = builderForValue.Build();
        return this;
      }
      public Builder MergePrintParam(global::Elravo.Common.Descriptor.BaseFunc.PrintParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Example: with PrintParam unset, MergePrintParam(p) simply stores p. With a non-default
        // value already stored, the two are merged field by field into a new instance.
        if (result.hasPrintParam &&
            result.printParam_ != global::Elravo.Common.Descriptor.BaseFunc.PrintParam.DefaultInstance) {
            result.printParam_ = global::Elravo.Common.Descriptor.BaseFunc.PrintParam.CreateBuilder(result.printParam_).MergeFrom(value).BuildPartial();
        } else {
          result.printParam_ = value;
        }
        result.hasPrintParam = true;
        return this;
      }
      public Builder ClearPrintParam() {
        PrepareBuilder();
        result.hasPrintParam = false;
        // After clearing, IsInitialized is false again because PrintParam is required.
        result.printParam_ = null;
        return this;
      }

      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        // Setting DeviceInfo is one of the two steps needed before IsInitialized can return true.
        result.deviceInfo_ = value;
        return this;
      }
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        // The built message is stored, not the builder itself.
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same combine-or-replace rule as the other Merge methods; afterwards the field is always
        // marked present.
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance) {
            result.deviceInfo_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        result.hasDeviceInfo = true;
        return this;
      }
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        // Clearing a required field makes IsInitialized false, so Build on this builder fails
        // until DeviceInfo is set again.
        result.deviceInfo_ = null;
        return this;
      }

    }
    static PrintJobParam() {
      // Reading this static property runs the Proto holder's type initializer, so the descriptor
      // and field accessor table exist before first use. The comparison result is unused.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.PrintJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
