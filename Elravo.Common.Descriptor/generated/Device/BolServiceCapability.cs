// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Device.Proto.BolServiceCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BolServiceCapability : pb::GeneratedMessage<BolServiceCapability, BolServiceCapability.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from defaultInstance, a builder or the
    /// parse methods. Outside code never gets a message it can change field by field.
    /// </summary>
    private BolServiceCapability() { }
    /// <summary>
    /// This is the shared empty message: every has-flag is false and the repeated list is frozen by
    /// MakeReadOnly. New builders start from it. MergeFrom treats a reference to it as nothing to
    /// merge.
    /// </summary>
    private static readonly BolServiceCapability defaultInstance = new BolServiceCapability().MakeReadOnly();
    /// <summary>
    /// These names are kept in ordinal sort order because MergeFrom(ICodedInputStream) looks them
    /// up with Array.BinarySearch. A name's index also selects its tag in the next array, so the
    /// two arrays must change together. WriteTo picks names by the same indexes; for example,
    /// field_names[1] is "base_url" for field 1.
    /// </summary>
    private static readonly string[] _bolServiceCapabilityFieldNames = new string[] { "api_version", "base_url", "capabilities_version", "login_url", "logout_url", "sales_company", "service_available" };
    /// <summary>
    /// Each tag pairs by index with the name above. A tag is the field number shifted left three
    /// bits plus wire type 2 (length-delimited). For example, "api_version" at index 0 is field 4,
    /// so (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    private static readonly uint[] _bolServiceCapabilityFieldTags = new uint[] { 34, 10, 42, 18, 26, 50, 58 };
    public static BolServiceCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override BolServiceCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BolServiceCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BolServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BolServiceCapability, BolServiceCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.BolServiceCapability.internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__FieldAccessorTable; }
    }

    /// <summary>
    /// Every singular field keeps a has-flag beside its value. The value starts as "", so a read
    /// never returns null. Only the flag tells an unset field from one set to the empty string.
    /// </summary>
    public const int BaseUrlFieldNumber = 1;
    private bool hasBaseUrl;
    private string baseUrl_ = "";
    public bool HasBaseUrl {
      get { return hasBaseUrl; }
    }
    public string BaseUrl {
      get { return baseUrl_; }
    }

    public const int LoginUrlFieldNumber = 2;
    private bool hasLoginUrl;
    private string loginUrl_ = "";
    public bool HasLoginUrl {
      get { return hasLoginUrl; }
    }
    public string LoginUrl {
      get { return loginUrl_; }
    }

    public const int LogoutUrlFieldNumber = 3;
    private bool hasLogoutUrl;
    private string logoutUrl_ = "";
    public bool HasLogoutUrl {
      get { return hasLogoutUrl; }
    }
    public string LogoutUrl {
      get { return logoutUrl_; }
    }

    public const int ApiVersionFieldNumber = 4;
    private bool hasApiVersion;
    private string apiVersion_ = "";
    public bool HasApiVersion {
      get { return hasApiVersion; }
    }
    public string ApiVersion {
      get { return apiVersion_; }
    }

    public const int CapabilitiesVersionFieldNumber = 5;
    private bool hasCapabilitiesVersion;
    private string capabilitiesVersion_ = "";
    public bool HasCapabilitiesVersion {
      get { return hasCapabilitiesVersion; }
    }
    public string CapabilitiesVersion {
      get { return capabilitiesVersion_; }
    }

    public const int SalesCompanyFieldNumber = 6;
    private bool hasSalesCompany;
    private string salesCompany_ = "";
    public bool HasSalesCompany {
      get { return hasSalesCompany; }
    }
    public string SalesCompany {
      get { return salesCompany_; }
    }

    public const int ServiceAvailableFieldNumber = 7;
    /// <summary>
    /// MakeReadOnly freezes this list once a builder hands the message out. The message's public
    /// getter also wraps it read-only, so holders of a built message cannot change it.
    /// </summary>
    private pbc::PopsicleList<string> serviceAvailable_ = new pbc::PopsicleList<string>();
    public scg::IList<string> ServiceAvailableList {
      get { return pbc::Lists.AsReadOnly(serviceAvailable_); }
    }
    public int ServiceAvailableCount {
      get { return serviceAvailable_.Count; }
    }
    /// <summary>
    /// The index must be in 0..ServiceAvailableCount-1; the list indexer rejects anything else.
    /// </summary>
    public string GetServiceAvailable(int index) {
      return serviceAvailable_[index];
    }

    /// <summary>
    /// base_url, login_url and api_version are required, so a message missing any of them reports
    /// false. The builder's IsInitialized forwards to this check. The other three strings and the
    /// repeated list may be absent or empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasBaseUrl) return false;
        if (!hasLoginUrl) return false;
        if (!hasApiVersion) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, and each is written only when its flag is set, so
    /// an unset field takes no bytes. CalcSerializedSize runs first and fills
    /// memoizedSerializedSize, so later SerializedSize reads return at once.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _bolServiceCapabilityFieldNames;
      if (hasBaseUrl) {
        output.WriteString(1, field_names[1], BaseUrl);
      }
      if (hasLoginUrl) {
        output.WriteString(2, field_names[3], LoginUrl);
      }
      if (hasLogoutUrl) {
        output.WriteString(3, field_names[4], LogoutUrl);
      }
      if (hasApiVersion) {
        output.WriteString(4, field_names[0], ApiVersion);
      }
      if (hasCapabilitiesVersion) {
        output.WriteString(5, field_names[2], CapabilitiesVersion);
      }
      if (hasSalesCompany) {
        output.WriteString(6, field_names[5], SalesCompany);
      }
      // An empty list writes nothing. Otherwise each element goes out as its own tag-58 entry, in
      // list order.
      if (serviceAvailable_.Count > 0) {
        output.WriteStringArray(7, field_names[6], serviceAvailable_);
      }
      // Fields that parsing did not recognise are written back after the known ones, so a
      // parse-then-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since any real size is zero or more. Nothing in this class
    /// resets the cache, so it stays right only while the fields keep the values they had when
    /// first measured.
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
    /// The result is the encoded length of every set field plus the unknown fields. For example,
    /// BaseUrl "abc" alone gives 1 tag byte + 1 length byte + 3 text bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBaseUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(1, BaseUrl);
      }
      if (hasLoginUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(2, LoginUrl);
      }
      if (hasLogoutUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(3, LogoutUrl);
      }
      if (hasApiVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ApiVersion);
      }
      if (hasCapabilitiesVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(5, CapabilitiesVersion);
      }
      if (hasSalesCompany) {
        size += pb::CodedOutputStream.ComputeStringSize(6, SalesCompany);
      }
      {
        int dataSize = 0;
        foreach (string element in ServiceAvailableList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // The repeated strings are not packed, so each element pays its own one-byte tag (58 fits
        // in one byte). The loop above counted only each element's length prefix and text. For
        // example, "ab" and "xyz" give (1+2) + (1+3) = 7, plus 2 tag bytes, so 9.
        size += 1 * serviceAvailable_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and ends in BuildParsed.
    /// BuildParsed refuses a result whose IsInitialized is false, so input lacking a required field
    /// fails to parse.
    /// </summary>
    public static BolServiceCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This reads a length prefix first and then exactly that many bytes, so several messages can
    /// lie back to back on one stream.
    /// </summary>
    public static BolServiceCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BolServiceCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BolServiceCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This freezes the repeated list in place and returns the same instance. The singular fields
    /// need nothing, because the message has no setters.
    /// </summary>
    private BolServiceCapability MakeReadOnly() {
      serviceAvailable_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) start from the given message without copying it. The
    /// copy happens on the first change, in PrepareBuilder.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BolServiceCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BolServiceCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default instance, marked read-only. Nothing is allocated
      /// until a mutating member runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BolServiceCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result is shared and must not be written: the default instance, a
      /// prototype, or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private BolServiceCapability result;

      /// <summary>
      /// This is copy-on-write. When result is shared, it swaps in a new empty message and merges
      /// the old one into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; with the flag still set, that call would start another copy and
      /// recurse without end.
      /// </summary>
      private BolServiceCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          BolServiceCapability original = result;
          result = new BolServiceCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BolServiceCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear drops all content by pointing back at the shared default instance. A message already
      /// built from this builder is not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can pass to the new builder as it is. An unshared one may still change, so
      /// it is merged into a fresh builder, which keeps the two builders independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.BolServiceCapability.Descriptor; }
      }

      public override BolServiceCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.BolServiceCapability.DefaultInstance; }
      }

      /// <summary>
      /// BuildPartial does not check required fields. Afterwards result counts as shared, so a
      /// later setter copies it first and the returned message stays fixed. Two calls with no edit
      /// between them return the same instance.
      /// </summary>
      public override BolServiceCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the field-by-field path below. Any other IMessage goes
      /// to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BolServiceCapability) {
          return MergeFrom((BolServiceCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A singular field in other overwrites ours only when it is set there. Repeated entries are
      /// appended, not replaced, and unknown fields are merged. For example, ours with BaseUrl "a"
      /// and one service, merged with other holding BaseUrl "b" and two services, gives BaseUrl "b"
      /// and three services.
      /// </summary>
      public override Builder MergeFrom(BolServiceCapability other) {
        if (other == global::Elravo.Common.Descriptor.Device.BolServiceCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBaseUrl) {
          BaseUrl = other.BaseUrl;
        }
        if (other.HasLoginUrl) {
          LoginUrl = other.LoginUrl;
        }
        if (other.HasLogoutUrl) {
          LogoutUrl = other.LogoutUrl;
        }
        if (other.HasApiVersion) {
          ApiVersion = other.ApiVersion;
        }
        if (other.HasCapabilitiesVersion) {
          CapabilitiesVersion = other.CapabilitiesVersion;
        }
        if (other.HasSalesCompany) {
          SalesCompany = other.SalesCompany;
        }
        if (other.serviceAvailable_.Count != 0) {
          result.serviceAvailable_.Add(other.serviceAvailable_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This reads tags until the input ends or an end-group tag closes an enclosing group. A
      /// singular field seen twice keeps its last value. Repeated values are appended to what the
      /// builder already holds.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input named the field instead of numbering it. The
          // name is mapped to its tag through the two sorted arrays. For example, "login_url" sits
          // at index 3, which selects tag 18. An unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bolServiceCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bolServiceCapabilityFieldTags[field_ordinal];
            else {
              // The unknown-field builder is made only when first needed, and it is seeded with
              // the unknown fields already held so they are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never a valid field, so it aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The unknown fields
              // gathered so far are stored before returning.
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
            case 10: {
              // ReadString fills the field through the reference and returns whether it read a
              // value; that return becomes the has-flag.
              result.hasBaseUrl = input.ReadString(ref result.baseUrl_);
              break;
            }
            case 18: {
              result.hasLoginUrl = input.ReadString(ref result.loginUrl_);
              break;
            }
            case 26: {
              result.hasLogoutUrl = input.ReadString(ref result.logoutUrl_);
              break;
            }
            case 34: {
              result.hasApiVersion = input.ReadString(ref result.apiVersion_);
              break;
            }
            case 42: {
              result.hasCapabilitiesVersion = input.ReadString(ref result.capabilitiesVersion_);
              break;
            }
            case 50: {
              result.hasSalesCompany = input.ReadString(ref result.salesCompany_);
              break;
            }
            case 58: {
              // The values are added to the existing list, so entries from earlier merges stay in
              // front.
              input.ReadStringArray(tag, field_name, result.serviceAvailable_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads through the builder use result directly and never trigger the copy in
      /// PrepareBuilder.
      /// </summary>
      public bool HasBaseUrl {
        get { return result.hasBaseUrl; }
      }
      public string BaseUrl {
        get { return result.BaseUrl; }
        set { SetBaseUrl(value); }
      }
      /// <summary>
      /// Null is refused before PrepareBuilder runs, so a failed call leaves the builder exactly as
      /// it was.
      /// </summary>
      public Builder SetBaseUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBaseUrl = true;
        result.baseUrl_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the field is neither written nor counted
      /// in SerializedSize.
      /// </summary>
      public Builder ClearBaseUrl() {
        PrepareBuilder();
        result.hasBaseUrl = false;
        result.baseUrl_ = "";
        return this;
      }

      public bool HasLoginUrl {
        get { return result.hasLoginUrl; }
      }
      public string LoginUrl {
        get { return result.LoginUrl; }
        set { SetLoginUrl(value); }
      }
      public Builder SetLoginUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoginUrl = true;
        result.loginUrl_ = value;
        return this;
      }
      public Builder ClearLoginUrl() {
        PrepareBuilder();
        result.hasLoginUrl = false;
        result.loginUrl_ = "";
        return this;
      }

      public bool HasLogoutUrl {
        get { return result.hasLogoutUrl; }
      }
      public string LogoutUrl {
        get { return result.LogoutUrl; }
        set { SetLogoutUrl(value); }
      }
      public Builder SetLogoutUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLogoutUrl = true;
        result.logoutUrl_ = value;
        return this;
      }
      public Builder ClearLogoutUrl() {
        PrepareBuilder();
        result.hasLogoutUrl = false;
        result.logoutUrl_ = "";
        return this;
      }

      public bool HasApiVersion {
        get { return result.hasApiVersion; }
      }
      public string ApiVersion {
        get { return result.ApiVersion; }
        set { SetApiVersion(value); }
      }
      public Builder SetApiVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApiVersion = true;
        result.apiVersion_ = value;
        return this;
      }
      public Builder ClearApiVersion() {
        PrepareBuilder();
        result.hasApiVersion = false;
        result.apiVersion_ = "";
        return this;
      }

      public bool HasCapabilitiesVersion {
        get { return result.hasCapabilitiesVersion; }
      }
      public string CapabilitiesVersion {
        get { return result.CapabilitiesVersion; }
        set { SetCapabilitiesVersion(value); }
      }
      public Builder SetCapabilitiesVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapabilitiesVersion = true;
        result.capabilitiesVersion_ = value;
        return this;
      }
      public Builder ClearCapabilitiesVersion() {
        PrepareBuilder();
        result.hasCapabilitiesVersion = false;
        result.capabilitiesVersion_ = "";
        return this;
      }

      public bool HasSalesCompany {
        get { return result.hasSalesCompany; }
      }
      public string SalesCompany {
        get { return result.SalesCompany; }
        set { SetSalesCompany(value); }
      }
      public Builder SetSalesCompany(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSalesCompany = true;
        result.salesCompany_ = value;
        return this;
      }
      public Builder ClearSalesCompany() {
        PrepareBuilder();
        result.hasSalesCompany = false;
        result.salesCompany_ = "";
        return this;
      }

      /// <summary>
      /// Unlike the message's read-only getter, this returns the builder's live list after
      /// copy-on-write, so edits made through it change what Build will return.
      /// </summary>
      public pbc::IPopsicleList<string> ServiceAvailableList {
        get { return PrepareBuilder().serviceAvailable_; }
      }
      public int ServiceAvailableCount {
        get { return result.ServiceAvailableCount; }
      }
      public string GetServiceAvailable(int index) {
        return result.GetServiceAvailable(index);
      }
      /// <summary>
      /// The index must already exist in the list. Null is refused before any copy is made.
      /// </summary>
      public Builder SetServiceAvailable(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceAvailable_[index] = value;
        return this;
      }
      public Builder AddServiceAvailable(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.serviceAvailable_.Add(value);
        return this;
      }
      /// <summary>
      /// Every element of values is appended in order after the existing entries.
      /// </summary>
      public Builder AddRangeServiceAvailable(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.serviceAvailable_.Add(values);
        return this;
      }
      /// <summary>
      /// Clear empties only the builder's own copy; a message already built keeps its list.
      /// </summary>
      public Builder ClearServiceAvailable() {
        PrepareBuilder();
        result.serviceAvailable_.Clear();
        return this;
      }

    }
    /// <summary>
    /// Reading the descriptor holder's Descriptor forces that class's static setup to run before
    /// this type is used. The comparison result is discarded.
    /// </summary>
    static BolServiceCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.BolServiceCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
