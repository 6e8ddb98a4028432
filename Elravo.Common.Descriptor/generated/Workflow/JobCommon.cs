// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.JobCommon embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class JobCommon : pb::GeneratedMessage<JobCommon, JobCommon.Builder> {
    private JobCommon() { }
    /// <summary>
    /// The one shared empty message. Builder and MergeFrom compare against it by reference, so it
    /// must stay a single instance.
    /// </summary>
    private static readonly JobCommon defaultInstance = new JobCommon().MakeReadOnly();
    /// <summary>
    /// Proto field names, sorted in ordinal order rather than by field number. The parser
    /// binary-searches this array, so a new name must go where ordinal order puts it, and its tag
    /// must go at the same index in _jobCommonFieldTags.
    /// </summary>
    private static readonly string[] _jobCommonFieldNames = new string[] { "exe_confirmation_mode", "exe_validation_mode", "file_name_rule", "job_id", "pre_exe_confirmation_mode", "pre_exe_validation_mode", "should_overwrite", "succesive_input_job_execution", "uuid" };
    /// <summary>
    /// Wire tag for the name at the same index: field number shifted left three bits, ORed with the
    /// wire type. job_id is field 1, length-delimited, so 1&lt;&lt;3|2 = 10. exe_confirmation_mode
    /// is field 5, varint, so 5&lt;&lt;3|0 = 40.
    /// </summary>
    private static readonly uint[] _jobCommonFieldTags = new uint[] { 40, 32, 74, 10, 24, 16, 64, 48, 58 };
    public static JobCommon DefaultInstance {
      get { return defaultInstance; }
    }

    public override JobCommon DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override JobCommon ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__Descriptor; }
    }

    /// <summary>
    /// Reflection-style access from the base class goes through this table, which lives in
    /// Proto.JobCommon beside the descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<JobCommon, JobCommon.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// All four mode fields use this enum. NON_INTERACTIVE is 0 and is what each mode holds when
      /// unset, so only the matching Has property tells an explicit NON_INTERACTIVE from absence.
      /// </summary>
      public enum Interactivity {
        NON_INTERACTIVE = 0,
        INTERACTIVE = 1,
        NONE = 2,
      }

    }
    #endregion

    /// <summary>
    /// Each field below follows one pattern: a field-number constant, a has flag that is true only
    /// when a value was supplied, and a backing value that holds its default otherwise. The value
    /// getters never look at the flag.
    /// </summary>
    public const int JobIdFieldNumber = 1;
    private bool hasJobId;
    /// <summary>
    /// Starts as an empty string rather than null, so JobId never returns null, even when HasJobId
    /// is false.
    /// </summary>
    private string jobId_ = "";
    public bool HasJobId {
      get { return hasJobId; }
    }
    public string JobId {
      get { return jobId_; }
    }

    public const int PreExeValidationModeFieldNumber = 2;
    private bool hasPreExeValidationMode;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity preExeValidationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
    public bool HasPreExeValidationMode {
      get { return hasPreExeValidationMode; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity PreExeValidationMode {
      get { return preExeValidationMode_; }
    }

    public const int PreExeConfirmationModeFieldNumber = 3;
    private bool hasPreExeConfirmationMode;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity preExeConfirmationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
    public bool HasPreExeConfirmationMode {
      get { return hasPreExeConfirmationMode; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity PreExeConfirmationMode {
      get { return preExeConfirmationMode_; }
    }

    public const int ExeValidationModeFieldNumber = 4;
    private bool hasExeValidationMode;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity exeValidationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
    public bool HasExeValidationMode {
      get { return hasExeValidationMode; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity ExeValidationMode {
      get { return exeValidationMode_; }
    }

    public const int ExeConfirmationModeFieldNumber = 5;
    private bool hasExeConfirmationMode;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity exeConfirmationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
    public bool HasExeConfirmationMode {
      get { return hasExeConfirmationMode; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity ExeConfirmationMode {
      get { return exeConfirmationMode_; }
    }

    public const int SuccesiveInputJobExecutionFieldNumber = 6;
    private bool hasSuccesiveInputJobExecution;
    private bool succesiveInputJobExecution_ = false;
    public bool HasSuccesiveInputJobExecution {
      get { return hasSuccesiveInputJobExecution; }
    }
    public bool SuccesiveInputJobExecution {
      get { return succesiveInputJobExecution_; }
    }

    public const int UuidFieldNumber = 7;
    private bool hasUuid;
    private string uuid_ = "";
    public bool HasUuid {
      get { return hasUuid; }
    }
    public string Uuid {
      get { return uuid_; }
    }

    public const int ShouldOverwriteFieldNumber = 8;
    private bool hasShouldOverwrite;
    /// <summary>
    /// Defaults to true, unlike succesive_input_job_execution. An unset ShouldOverwrite therefore
    /// reads as true, and only HasShouldOverwrite shows whether true was sent.
    /// </summary>
    private bool shouldOverwrite_ = true;
    public bool HasShouldOverwrite {
      get { return hasShouldOverwrite; }
    }
    public bool ShouldOverwrite {
      get { return shouldOverwrite_; }
    }

    public const int FileNameRuleFieldNumber = 9;
    private bool hasFileNameRule;
    /// <summary>
    /// Stays null until a rule is set. The getter substitutes FileNameRule.DefaultInstance, so
    /// callers never receive null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileNameRule fileNameRule_;
    public bool HasFileNameRule {
      get { return hasFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
      get { return fileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }

    /// <summary>
    /// job_id and uuid are required, and a message missing either fails. file_name_rule is
    /// optional, but when present its own IsInitialized must pass, so an incomplete rule makes this
    /// message uninitialized too. No other field is checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasJobId) return false;
        if (!hasUuid) return false;
        if (HasFileNameRule) {
          if (!FileNameRule.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Only fields whose has flag is set are written, in field-number order. Unknown fields kept
    /// from parsing go last, so data this class doesn't understand survives a read-then-write round
    /// trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is discarded. The call only fills memoizedSerializedSize, so later
      // SerializedSize reads skip the recount.
      CalcSerializedSize();
      string[] field_names = _jobCommonFieldNames;
      if (hasJobId) {
        // field_names is indexed by sorted position, not by field number; index 3 is "job_id". The
        // name travels with the number so output formats that write field names can use it.
        output.WriteString(1, field_names[3], JobId);
      }
      if (hasPreExeValidationMode) {
        output.WriteEnum(2, field_names[5], (int) PreExeValidationMode, PreExeValidationMode);
      }
      if (hasPreExeConfirmationMode) {
        output.WriteEnum(3, field_names[4], (int) PreExeConfirmationMode, PreExeConfirmationMode);
      }
      if (hasExeValidationMode) {
        output.WriteEnum(4, field_names[1], (int) ExeValidationMode, ExeValidationMode);
      }
      if (hasExeConfirmationMode) {
        output.WriteEnum(5, field_names[0], (int) ExeConfirmationMode, ExeConfirmationMode);
      }
      if (hasSuccesiveInputJobExecution) {
        output.WriteBool(6, field_names[7], SuccesiveInputJobExecution);
      }
      if (hasUuid) {
        output.WriteString(7, field_names[8], Uuid);
      }
      if (hasShouldOverwrite) {
        output.WriteBool(8, field_names[6], ShouldOverwrite);
      }
      if (hasFileNameRule) {
        output.WriteMessage(9, field_names[2], FileNameRule);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative. The cache stays valid because
    /// Builder copies a message before changing it, so a built instance's fields don't change under
    /// it.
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
    /// Adds tag, length and payload bytes for every present field, plus the unknown fields.
    /// Example: with only job_id = "ab" set, ComputeStringSize(1, "ab") is 1 tag byte + 1 length
    /// byte + 2 bytes = 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, JobId);
      }
      if (hasPreExeValidationMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) PreExeValidationMode);
      }
      if (hasPreExeConfirmationMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) PreExeConfirmationMode);
      }
      if (hasExeValidationMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ExeValidationMode);
      }
      if (hasExeConfirmationMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ExeConfirmationMode);
      }
      if (hasSuccesiveInputJobExecution) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, SuccesiveInputJobExecution);
      }
      if (hasUuid) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Uuid);
      }
      if (hasShouldOverwrite) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, ShouldOverwrite);
      }
      if (hasFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FileNameRule);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh builder merges the whole input, then
    /// BuildParsed turns it into a message, checking required fields so that input without job_id
    /// or uuid fails instead of yielding a partial message.
    /// </summary>
    public static JobCommon ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static JobCommon ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static JobCommon ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static JobCommon ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static JobCommon ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static JobCommon ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix, so several messages written back
    /// to back can be read one at a time from one stream.
    /// </summary>
    public static JobCommon ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static JobCommon ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static JobCommon ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static JobCommon ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status rests on the message having no public
    /// setters, and on Builder flagging it read-only and copying before any later change.
    /// </summary>
    private JobCommon MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder() starts from the shared default instance. ToBuilder and
    /// CreateBuilder(prototype) start from an existing message and don't copy it until the first
    /// change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(JobCommon prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<JobCommon, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// result points at the shared default and is flagged read-only, so a builder that is never
      /// changed allocates no message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(JobCommon cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or with the default instance. Every
      /// mutator calls PrepareBuilder first, so a shared instance is never written to.
      /// </summary>
      private bool resultIsReadOnly;
      private JobCommon result;

      /// <summary>
      /// Copy-on-write: on the first change after construction, Clear or BuildPartial, the shared
      /// result is swapped for a fresh instance and the old values are merged in. The flag must be
      /// cleared before MergeFrom(original), because MergeFrom calls PrepareBuilder again and would
      /// otherwise loop. Merging from the default instance returns at once, so an untouched builder
      /// copies nothing.
      /// </summary>
      private JobCommon PrepareBuilder() {
        if (resultIsReadOnly) {
          JobCommon original = result;
          result = new JobCommon();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads the current result, which may still be the shared instance; reading doesn't trigger
      /// a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override JobCommon MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops pending changes by pointing back at the shared default. A message built earlier from
      /// this builder is not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, since either builder copies before changing
      /// it. An editable result is copied now; otherwise both builders would write to one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.JobCommon.Descriptor; }
      }

      public override JobCommon DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
      }

      /// <summary>
      /// Returns without checking required fields. Afterwards result is flagged read-only, so the
      /// returned message is shared, and the next change on this builder copies first. Calling it
      /// twice with no change in between returns the same instance.
      /// </summary>
      public override JobCommon BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge; a JobCommon takes the
      /// typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is JobCommon) {
          return MergeFrom((JobCommon) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field present in other overwrites this builder's value. Fields absent in other leave
      /// this builder's value alone. file_name_rule is merged field by field instead of replaced,
      /// and other's unknown fields are added to this one's. Merging the default instance is caught
      /// by reference comparison before any copy happens.
      /// </summary>
      public override Builder MergeFrom(JobCommon other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobId) {
          JobId = other.JobId;
        }
        if (other.HasPreExeValidationMode) {
          PreExeValidationMode = other.PreExeValidationMode;
        }
        if (other.HasPreExeConfirmationMode) {
          PreExeConfirmationMode = other.PreExeConfirmationMode;
        }
        if (other.HasExeValidationMode) {
          ExeValidationMode = other.ExeValidationMode;
        }
        if (other.HasExeConfirmationMode) {
          ExeConfirmationMode = other.ExeConfirmationMode;
        }
        if (other.HasSuccesiveInputJobExecution) {
          SuccesiveInputJobExecution = other.SuccesiveInputJobExecution;
        }
        if (other.HasUuid) {
          Uuid = other.Uuid;
        }
        if (other.HasShouldOverwrite) {
          ShouldOverwrite = other.ShouldOverwrite;
        }
        if (other.HasFileNameRule) {
          MergeFileNameRule(other.FileNameRule);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives, storing values straight into
      /// result's private fields. That is only allowed because PrepareBuilder has just made result
      /// private to this builder. The unknown-field builder is created lazily and stored once at
      /// the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input named the field instead of numbering it. The
          // name is mapped to its binary tag, so "uuid" is found at index 8 and becomes tag 58.
          // Unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison must match the order _jobCommonFieldNames is sorted in, or valid
            // names would be missed.
            int field_ordinal = global::System.Array.BinarySearch(_jobCommonFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _jobCommonFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A genuine zero tag is never valid protobuf binary, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group. Unknown
              // fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not listed below is preserved rather than dropped. That includes a known
              // field number arriving with a different wire type, since cases match whole tags:
              // field 2 as length-delimited is tag 18, not 16.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString's return value becomes the has flag. If the field occurs twice, the
              // later value wins.
              result.hasJobId = input.ReadString(ref result.jobId_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum stores the value only when it is an Interactivity member. A number such
              // as 7 is not, so the has flag stays unchanged and 7 is kept as a varint under field
              // 2 in the unknown fields, to be written back out. The next three cases do the same
              // for fields 3, 4 and 5.
              if(input.ReadEnum(ref result.preExeValidationMode_, out unknown)) {
                result.hasPreExeValidationMode = true;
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
              if(input.ReadEnum(ref result.preExeConfirmationMode_, out unknown)) {
                result.hasPreExeConfirmationMode = true;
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
              if(input.ReadEnum(ref result.exeValidationMode_, out unknown)) {
                result.hasExeValidationMode = true;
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
              if(input.ReadEnum(ref result.exeConfirmationMode_, out unknown)) {
                result.hasExeConfirmationMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              result.hasSuccesiveInputJobExecution = input.ReadBool(ref result.succesiveInputJobExecution_);
              break;
            }
            case 58: {
              result.hasUuid = input.ReadString(ref result.uuid_);
              break;
            }
            case 64: {
              result.hasShouldOverwrite = input.ReadBool(ref result.shouldOverwrite_);
              break;
            }
            case 74: {
              // A second file_name_rule is merged into the one already read, not swapped in: the
              // existing rule is loaded into subBuilder before the new bytes are read on top of
              // it.
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              if (result.hasFileNameRule) {
                subBuilder.MergeFrom(FileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the required-field check for the rule. An incomplete rule shows
              // up later through this message's IsInitialized.
              FileNameRule = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stored only if something unknown was seen, so input with none leaves UnknownFields as it
        // was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobId {
        get { return result.hasJobId; }
      }
      public string JobId {
        get { return result.JobId; }
        set { SetJobId(value); }
      }
      /// <summary>
      /// Null is rejected. An empty string is accepted and still marks job_id as present, which
      /// satisfies IsInitialized.
      /// </summary>
      public Builder SetJobId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobId = true;
        result.jobId_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the flag and restores the empty default, so job_id leaves the output and
      /// IsInitialized fails again.
      /// </summary>
      public Builder ClearJobId() {
        PrepareBuilder();
        result.hasJobId = false;
        result.jobId_ = "";
        return this;
      }

      public bool HasPreExeValidationMode {
        get { return result.hasPreExeValidationMode; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity PreExeValidationMode {
        get { return result.PreExeValidationMode; }
        set { SetPreExeValidationMode(value); }
      }
      /// <summary>
      /// Marks the field present even for NON_INTERACTIVE, so an explicitly set default is still
      /// written out. The other mode setters behave the same way.
      /// </summary>
      public Builder SetPreExeValidationMode(global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity value) {
        PrepareBuilder();
        result.hasPreExeValidationMode = true;
        result.preExeValidationMode_ = value;
        return this;
      }
      public Builder ClearPreExeValidationMode() {
        PrepareBuilder();
        result.hasPreExeValidationMode = false;
        result.preExeValidationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
        return this;
      }

      public bool HasPreExeConfirmationMode {
        get { return result.hasPreExeConfirmationMode; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity PreExeConfirmationMode {
        get { return result.PreExeConfirmationMode; }
        set { SetPreExeConfirmationMode(value); }
      }
      public Builder SetPreExeConfirmationMode(global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity value) {
        PrepareBuilder();
        result.hasPreExeConfirmationMode = true;
        result.preExeConfirmationMode_ = value;
        return this;
      }
      public Builder ClearPreExeConfirmationMode() {
        PrepareBuilder();
        result.hasPreExeConfirmationMode = false;
        result.preExeConfirmationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
        return this;
      }

      public bool HasExeValidationMode {
        get { return result.hasExeValidationMode; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity ExeValidationMode {
        get { return result.ExeValidationMode; }
        set { SetExeValidationMode(value); }
      }
      public Builder SetExeValidationMode(global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity value) {
        PrepareBuilder();
        result.hasExeValidationMode = true;
        result.exeValidationMode_ = value;
        return this;
      }
      public Builder ClearExeValidationMode() {
        PrepareBuilder();
        result.hasExeValidationMode = false;
        result.exeValidationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
        return this;
      }

      public bool HasExeConfirmationMode {
        get { return result.hasExeConfirmationMode; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity ExeConfirmationMode {
        get { return result.ExeConfirmationMode; }
        set { SetExeConfirmationMode(value); }
      }
      public Builder SetExeConfirmationMode(global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity value) {
        PrepareBuilder();
        result.hasExeConfirmationMode = true;
        result.exeConfirmationMode_ = value;
        return this;
      }
      public Builder ClearExeConfirmationMode() {
        PrepareBuilder();
        result.hasExeConfirmationMode = false;
        result.exeConfirmationMode_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.Types.Interactivity.NON_INTERACTIVE;
        return this;
      }

      public bool HasSuccesiveInputJobExecution {
        get { return result.hasSuccesiveInputJobExecution; }
      }
      public bool SuccesiveInputJobExecution {
        get { return result.SuccesiveInputJobExecution; }
        set { SetSuccesiveInputJobExecution(value); }
      }
      public Builder SetSuccesiveInputJobExecution(bool value) {
        PrepareBuilder();
        result.hasSuccesiveInputJobExecution = true;
        result.succesiveInputJobExecution_ = value;
        return this;
      }
      public Builder ClearSuccesiveInputJobExecution() {
        PrepareBuilder();
        result.hasSuccesiveInputJobExecution = false;
        result.succesiveInputJobExecution_ = false;
        return this;
      }

      public bool HasUuid {
        get { return result.hasUuid; }
      }
      public string Uuid {
        get { return result.Uuid; }
        set { SetUuid(value); }
      }
      /// <summary>
      /// uuid is required like job_id. Null is rejected, but an empty string counts as present.
      /// </summary>
      public Builder SetUuid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUuid = true;
        result.uuid_ = value;
        return this;
      }
      public Builder ClearUuid() {
        PrepareBuilder();
        result.hasUuid = false;
        result.uuid_ = "";
        return this;
      }

      public bool HasShouldOverwrite {
        get { return result.hasShouldOverwrite; }
      }
      public bool ShouldOverwrite {
        get { return result.ShouldOverwrite; }
        set { SetShouldOverwrite(value); }
      }
      public Builder SetShouldOverwrite(bool value) {
        PrepareBuilder();
        result.hasShouldOverwrite = true;
        result.shouldOverwrite_ = value;
        return this;
      }
      /// <summary>
      /// Resets to true, the field's declared default, not to false.
      /// </summary>
      public Builder ClearShouldOverwrite() {
        PrepareBuilder();
        result.hasShouldOverwrite = false;
        result.shouldOverwrite_ = true;
        return this;
      }

      public bool HasFileNameRule {
        get { return result.hasFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
        get { return result.FileNameRule; }
        set { SetFileNameRule(value); }
      }
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on builderForValue now and stores the built message.
      /// </summary>
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the current rule only when one is set and isn't the shared default; otherwise
      /// value is stored as given. Example: with no rule yet, value is kept by reference. With a
      /// rule set, value's present fields overwrite it in a new instance, and the old rule is left
      /// unchanged.
      /// </summary>
      public Builder MergeFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileNameRule &&
            result.fileNameRule_ != global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) {
            result.fileNameRule_ = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder(result.fileNameRule_).MergeFrom(value).BuildPartial();
        } else {
          result.fileNameRule_ = value;
        }
        result.hasFileNameRule = true;
        return this;
      }
      public Builder ClearFileNameRule() {
        PrepareBuilder();
        result.hasFileNameRule = false;
        // Stores null rather than the default instance; the FileNameRule getter substitutes the
        // default when reading.
        result.fileNameRule_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.JobCommon.Descriptor forces that class's static initialization before any
    /// member of this type runs. Descriptor and InternalFieldAccessors read that class's static
    /// fields. The comparison result itself is unused.
    /// </summary>
    static JobCommon() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, null);
    }
  }

}
#endregion Designer generated code
