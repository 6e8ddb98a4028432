/*
 * Holds a protocol-buffer message with one string field, mailer_name (field number 1), plus a
 * builder that creates, edits and parses it. A built instance is not edited in place. The builder
 * shares whatever instance it was given until the first write, when PrepareBuilder copies it into
 * a fresh writable instance. Every ParseFrom overload runs CreateBuilder, then MergeFrom on the
 * input, then BuildParsed. WriteTo emits the field only when it was set, followed by any unknown
 * fields kept from parsing. SerializedSize computes the byte count once and caches it.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Elravo.Common.Descriptor.Application.Proto;

namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EmailSetting : GeneratedMessage<EmailSetting, EmailSetting.Builder> {
    private EmailSetting() { }
    /// <summary>
    /// This is the shared empty instance. Builders start from it, and MergeFrom treats it by
    /// reference as having nothing to merge.
    /// </summary>
    private static readonly EmailSetting defaultInstance = new EmailSetting().MakeReadOnly();
    /// <summary>
    /// The name-to-tag lookup in MergeFrom uses a binary search on this array, so names must stay
    /// sorted ordinally, and entry i must match entry i of the tag array.
    /// </summary>
    private static readonly string[] _emailSettingFieldNames = new string[] { "mailer_name" };
    /// <summary>
    /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, the length-delimited string encoding, and the
    /// parse switch matches this value.
    /// </summary>
    private static readonly uint[] _emailSettingFieldTags = new uint[] { 10 };
    public static EmailSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EmailSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override EmailSetting ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The flag separates an explicitly set value from the default empty string, so setting ""
    /// still counts as present.
    /// </summary>
    private bool hasMailerName;
    private string mailerName_ = "";
    public const int MailerNameFieldNumber = 1;
    public bool HasMailerName {
      get { return hasMailerName; }
    }
    public string MailerName {
      get { return mailerName_; }
    }
    
    public static MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.EmailSetting.internal__static_Elravo_Common_Descriptor_Application_EmailSetting__Descriptor; }
    }
    
    protected override Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<EmailSetting, EmailSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.EmailSetting.internal__static_Elravo_Common_Descriptor_Application_EmailSetting__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Returns false until mailer_name has been set, even if it was set to an empty string.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMailerName) return false;
        return true;
      }
    }

    public override void WriteTo(ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _emailSettingFieldNames;
      // An unset field writes nothing. Unknown fields are written afterwards, so data this type
      // does not recognise survives a parse-and-write round trip.
      if (hasMailerName) {
        output.WriteString(1, field_names[0], MailerName);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size is not yet computed. The cached value then stays valid because a
    /// built instance is only changed by a builder after copying it.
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
    /// Calculates the size of this message. Ordinarily, it should
    /// be accessed via the SerializedSize property, which caches the value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // For example, MailerName "smtp" with no unknown fields gives 1 tag byte + 1 length byte + 4
      // characters = 6.
      size = 0;
      if (hasMailerName) {
        size += CodedOutputStream.ComputeStringSize(1, MailerName);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static EmailSetting ParseFrom(ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailSetting ParseFrom(ByteString data, ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailSetting ParseFrom(byte[] data, ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailSetting ParseFrom(Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailSetting ParseFrom(Stream input, ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow each other in
    /// one stream.
    /// </summary>
    public static EmailSetting ParseDelimitedFrom(Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static EmailSetting ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static EmailSetting ParseFrom(ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailSetting ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Returns the same object unchanged. Whether an instance may be written is tracked by the
    /// builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private EmailSetting MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EmailSetting prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : GeneratedBuilder<EmailSetting, Builder> {
      /// <summary>
      /// When true, result may be shared (the default instance, a prototype, or a message already
      /// built), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private EmailSetting result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(EmailSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) runs, so the PrepareBuilder
      /// call inside MergeFrom returns at once instead of copying again. When the original is the
      /// default instance, MergeFrom returns immediately and the new instance stays empty.
      /// </summary>
      private EmailSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          EmailSetting original = result;
          result = new EmailSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override EmailSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default without allocating. The next write copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.EmailSetting.Descriptor; }
      }
      
      public override EmailSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.EmailSetting.DefaultInstance; }
      }
      
      
      /// <summary>
      /// Marks result read-only before returning it, so later setter calls on this builder copy
      /// first and the returned message does not change.
      /// </summary>
      public override EmailSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(IMessage other) {
        if (other is EmailSetting) {
          return MergeFrom((EmailSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other overwrite this builder's values, and unknown fields are merged
      /// in.
      /// </summary>
      public override Builder MergeFrom(EmailSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.EmailSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMailerName) {
          MailerName = other.MailerName;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(ICodedInputStream input) {
        return MergeFrom(input, ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Some readers report a field by name with tag 0; a name
      /// found in the sorted name array is turned into its tag, and any other name is kept as an
      /// unknown field. A tag of 0 with no name is rejected. An end-group tag stops the loop early
      /// for a message nested as a group. Any other unrecognised tag goes to unknown fields.
      /// </summary>
      public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_emailSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _emailSettingFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when needed, seeded with the existing
              // unknown fields so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills mailerName_ through the ref and returns whether a value was read,
              // which becomes the presence flag.
              result.hasMailerName = input.ReadString(ref result.mailerName_);
              break;
            }
          }
        }
        
        // The unknown-field set is replaced only if this parse added to it.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasMailerName {
        get { return result.hasMailerName; }
      }
      public string MailerName {
        get { return result.MailerName; }
        set { SetMailerName(value); }
      }
      /// <summary>
      /// Null is rejected by ThrowHelper before any copy is made. An empty string is accepted and
      /// marks the field as set.
      /// </summary>
      public Builder SetMailerName(string value) {
        ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMailerName = true;
        result.mailerName_ = value;
        return this;
      }
      /// <summary>
      /// Restores the unset state, with the flag false and the value "", so HasMailerName and
      /// WriteTo treat the field as absent.
      /// </summary>
      public Builder ClearMailerName() {
        PrepareBuilder();
        result.hasMailerName = false;
        result.mailerName_ = "";
        return this;
      }
    }
    /// <summary>
    /// Reading the descriptor property forces the Proto class's static setup to run when this type
    /// is first used. The comparison result is discarded.
    /// </summary>
    static EmailSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.EmailSetting.Descriptor, null);
    }
  }
}
