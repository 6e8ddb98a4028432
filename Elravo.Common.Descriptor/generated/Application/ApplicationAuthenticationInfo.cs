// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ApplicationAuthenticationInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ApplicationAuthenticationInfo : pb::GeneratedMessage<ApplicationAuthenticationInfo, ApplicationAuthenticationInfo.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from defaultInstance and from the
    /// Builder's copy step.
    /// </summary>
    private ApplicationAuthenticationInfo() { }
    /// <summary>
    /// Shared empty message: no Has flags are set, ImprovementProgramAgreed is false and both
    /// versions are 0. MergeFrom treats this exact reference as nothing to merge.
    /// </summary>
    private static readonly ApplicationAuthenticationInfo defaultInstance = new ApplicationAuthenticationInfo().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order for the binary search in MergeFrom, so the index does not follow
    /// the field number: improvement_program_agreed is field 1 but index 1, and eula_version is
    /// field 2 but index 0.
    /// </summary>
    private static readonly string[] _applicationAuthenticationInfoFieldNames = new string[] { "eula_version", "improvement_program_agreed", "privacy_policy_version" };
    /// <summary>
    /// Tags follow field number × 8 + wire type, and all three fields are varints (type 0):
    /// eula_version gives 2×8 = 16, improvement_program_agreed gives 1×8 = 8 and
    /// privacy_policy_version gives 3×8 = 24. The order must match the names above.
    /// </summary>
    private static readonly uint[] _applicationAuthenticationInfoFieldTags = new uint[] { 16, 8, 24 };
    public static ApplicationAuthenticationInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ApplicationAuthenticationInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ApplicationAuthenticationInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from Proto.ApplicationAuthenticationInfo, which the static constructor at the end
    /// initialises first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ApplicationAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ApplicationAuthenticationInfo, ApplicationAuthenticationInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ApplicationAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__FieldAccessorTable; }
    }

    public const int ImprovementProgramAgreedFieldNumber = 1;
    private bool hasImprovementProgramAgreed;
    private bool improvementProgramAgreed_ = false;
    public bool HasImprovementProgramAgreed {
      get { return hasImprovementProgramAgreed; }
    }
    public bool ImprovementProgramAgreed {
      get { return improvementProgramAgreed_; }
    }

    public const int EulaVersionFieldNumber = 2;
    private bool hasEulaVersion;
    /// <summary>
    /// An unset version and a version set to 0 both read as 0; only HasEulaVersion tells them
    /// apart.
    /// </summary>
    private int eulaVersion_ = 0;
    public bool HasEulaVersion {
      get { return hasEulaVersion; }
    }
    public int EulaVersion {
      get { return eulaVersion_; }
    }

    public const int PrivacyPolicyVersionFieldNumber = 3;
    private bool hasPrivacyPolicyVersion;
    private int privacyPolicyVersion_ = 0;
    public bool HasPrivacyPolicyVersion {
      get { return hasPrivacyPolicyVersion; }
    }
    public int PrivacyPolicyVersion {
      get { return privacyPolicyVersion_; }
    }

    /// <summary>
    /// Only ImprovementProgramAgreed is required, and both versions are optional. A message with
    /// EulaVersion set but ImprovementProgramAgreed unset reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasImprovementProgramAgreed) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order 1, 2, 3, which uses name indices 1, 0, 2. Unknown fields follow
    /// so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _applicationAuthenticationInfoFieldNames;
      if (hasImprovementProgramAgreed) {
        output.WriteBool(1, field_names[1], ImprovementProgramAgreed);
      }
      if (hasEulaVersion) {
        output.WriteInt32(2, field_names[0], EulaVersion);
      }
      if (hasPrivacyPolicyVersion) {
        output.WriteInt32(3, field_names[2], PrivacyPolicyVersion);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The cache stays valid because a built message
    /// is copied before any further builder edit.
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
    /// Each set field costs one tag byte plus its varint. ImprovementProgramAgreed takes 2 bytes,
    /// EulaVersion 3 takes 2 bytes and EulaVersion 300 takes 3 bytes. A negative int32 is encoded
    /// as a 10-byte varint, giving 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasImprovementProgramAgreed) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, ImprovementProgramAgreed);
      }
      if (hasEulaVersion) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, EulaVersion);
      }
      if (hasPrivacyPolicyVersion) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PrivacyPolicyVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a new builder, merges the data into it and finishes with the
    /// library's BuildParsed step.
    /// </summary>
    public static ApplicationAuthenticationInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes, so consecutive messages in one stream can
    /// be read one by one.
    /// </summary>
    public static ApplicationAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ApplicationAuthenticationInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; immutability is enforced by the Builder copying before it edits.
    /// </summary>
    private ApplicationAuthenticationInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares prototype until its first edit, so creating one is cheap.
    /// </summary>
    public static Builder CreateBuilder(ApplicationAuthenticationInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ApplicationAuthenticationInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default and allocates only when a field is first changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ApplicationAuthenticationInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen by other code; PrepareBuilder must run before any write
      /// to result.
      /// </summary>
      private bool resultIsReadOnly;
      private ApplicationAuthenticationInfo result;

      /// <summary>
      /// Replaces a shared result with a private copy. Clearing the flag before MergeFrom(original)
      /// stops the nested PrepareBuilder call inside MergeFrom from copying again and recursing.
      /// </summary>
      private ApplicationAuthenticationInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ApplicationAuthenticationInfo original = result;
          result = new ApplicationAuthenticationInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routes base-class reflective edits through PrepareBuilder so they never change a shared
      /// message.
      /// </summary>
      protected override ApplicationAuthenticationInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default; nothing is allocated until the next edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A writable result is copied for the clone, so later edits to either builder do not show in
      /// the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo.Descriptor; }
      }

      public override ApplicationAuthenticationInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It marks the result read-only, so the next edit copies it
      /// and the returned message stays unchanged.
      /// </summary>
      public override ApplicationAuthenticationInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ApplicationAuthenticationInfo) {
          return MergeFrom((ApplicationAuthenticationInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields that other has set. If other carries only EulaVersion 2, this builder's
      /// EulaVersion becomes 2 and its ImprovementProgramAgreed and PrivacyPolicyVersion keep their
      /// current state.
      /// </summary>
      public override Builder MergeFrom(ApplicationAuthenticationInfo other) {
        if (other == global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasImprovementProgramAgreed) {
          ImprovementProgramAgreed = other.ImprovementProgramAgreed;
        }
        if (other.HasEulaVersion) {
          EulaVersion = other.EulaVersion;
        }
        if (other.HasPrivacyPolicyVersion) {
          PrivacyPolicyVersion = other.PrivacyPolicyVersion;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports end of input; a repeated field keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input arrives with tag 0 and a name. For example, "eula_version" is found
          // at index 0 and becomes tag 16, which case 16 then reads. Unmatched names are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_applicationAuthenticationInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _applicationAuthenticationInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot occur in valid protobuf data, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; pending unknown
              // fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags this message does not know are kept, together with unknown fields already
              // present, so they are written out again by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadBool writes the value through ref and returns whether it read one, which
              // becomes the Has flag.
              result.hasImprovementProgramAgreed = input.ReadBool(ref result.improvementProgramAgreed_);
              break;
            }
            case 16: {
              // ReadInt32 accepts negative values as well, which arrive as 10-byte varints.
              result.hasEulaVersion = input.ReadInt32(ref result.eulaVersion_);
              break;
            }
            case 24: {
              result.hasPrivacyPolicyVersion = input.ReadInt32(ref result.privacyPolicyVersion_);
              break;
            }
          }
        }

        // Saves collected unknown fields only when at least one was met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasImprovementProgramAgreed {
        get { return result.hasImprovementProgramAgreed; }
      }
      public bool ImprovementProgramAgreed {
        get { return result.ImprovementProgramAgreed; }
        set { SetImprovementProgramAgreed(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, which is enough to satisfy IsInitialized.
      /// </summary>
      public Builder SetImprovementProgramAgreed(bool value) {
        PrepareBuilder();
        result.hasImprovementProgramAgreed = true;
        result.improvementProgramAgreed_ = value;
        return this;
      }
      /// <summary>
      /// After clearing, the field is left out of WriteTo and IsInitialized returns false until it
      /// is set again.
      /// </summary>
      public Builder ClearImprovementProgramAgreed() {
        PrepareBuilder();
        result.hasImprovementProgramAgreed = false;
        result.improvementProgramAgreed_ = false;
        return this;
      }

      public bool HasEulaVersion {
        get { return result.hasEulaVersion; }
      }
      public int EulaVersion {
        get { return result.EulaVersion; }
        set { SetEulaVersion(value); }
      }
      /// <summary>
      /// Any int is accepted, including 0 and negative values, and the Has flag is set in every
      /// case.
      /// </summary>
      public Builder SetEulaVersion(int value) {
        PrepareBuilder();
        result.hasEulaVersion = true;
        result.eulaVersion_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and drops the field from serialisation.
      /// </summary>
      public Builder ClearEulaVersion() {
        PrepareBuilder();
        result.hasEulaVersion = false;
        result.eulaVersion_ = 0;
        return this;
      }

      public bool HasPrivacyPolicyVersion {
        get { return result.hasPrivacyPolicyVersion; }
      }
      public int PrivacyPolicyVersion {
        get { return result.PrivacyPolicyVersion; }
        set { SetPrivacyPolicyVersion(value); }
      }
      public Builder SetPrivacyPolicyVersion(int value) {
        PrepareBuilder();
        result.hasPrivacyPolicyVersion = true;
        result.privacyPolicyVersion_ = value;
        return this;
      }
      public Builder ClearPrivacyPolicyVersion() {
        PrepareBuilder();
        result.hasPrivacyPolicyVersion = false;
        result.privacyPolicyVersion_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Touching Proto.ApplicationAuthenticationInfo.Descriptor runs that class's static setup, so
    /// the descriptor and accessor tables are ready before this message's Descriptor or
    /// InternalFieldAccessors are read.
    /// </summary>
    static ApplicationAuthenticationInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ApplicationAuthenticationInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
