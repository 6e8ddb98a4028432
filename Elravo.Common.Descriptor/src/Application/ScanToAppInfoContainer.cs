/*
 * Defines a protocol-buffer message with three fields: a required file-type enum, a repeated list
 * of ExternalAppInfo entries and an optional single current ExternalAppInfo. Messages are
 * immutable once built and are serialized in field-number order with a memoized size. All mutation
 * goes through the nested Builder, which uses copy-on-write: it shares a read-only instance until
 * the first change, then copies it into a private mutable instance through MergeFrom. Built
 * messages and stream parsing both come out of that Builder, and stream parsing keeps unrecognised
 * or out-of-range data as unknown fields instead of dropping it.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScanToAppInfoContainer : pb::GeneratedMessage<ScanToAppInfoContainer, ScanToAppInfoContainer.Builder> {
    private ScanToAppInfoContainer() { }
    /// <summary>
    /// Shared empty message returned by DefaultInstance and used by new or cleared builders; its
    /// list is frozen, so it can never be altered through a builder.
    /// </summary>
    private static readonly ScanToAppInfoContainer defaultInstance = new ScanToAppInfoContainer().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order so MergeFrom can binary-search a field name; each entry pairs with
    /// the tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _scanToAppInfoContainerFieldNames = new string[] { "current_app", "custom_apps", "file_type_option" };
    /// <summary>
    /// Wire tags are (field number &lt;&lt; 3) | wire type: 26 = field 3 length-delimited, 18 =
    /// field 2 length-delimited, 8 = field 1 varint.
    /// </summary>
    private static readonly uint[] _scanToAppInfoContainerFieldTags = new uint[] { 26, 18, 8 };

    /// <summary>
    /// Touching the Proto descriptor forces its static initialization before this type's Descriptor
    /// or accessor table is read.
    /// </summary>
    static ScanToAppInfoContainer() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ScanToAppInfoContainer.Descriptor, null);
    }
    
    public static ScanToAppInfoContainer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ScanToAppInfoContainer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ScanToAppInfoContainer ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ScanToAppInfoContainer.internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ScanToAppInfoContainer, ScanToAppInfoContainer.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ScanToAppInfoContainer.internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__FieldAccessorTable; }
    }
    
    public const int FileTypeOptionFieldNumber = 1;
    /// <summary>
    /// Presence flag kept apart from the value, because an unset enum still holds its zero value
    /// and could not otherwise be told apart from an explicit one.
    /// </summary>
    private bool hasFileTypeOption;
    private global::Elravo.Common.Descriptor.Element.FileType fileTypeOption_;
    public bool HasFileTypeOption {
      get { return hasFileTypeOption; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType FileTypeOption {
      get { return fileTypeOption_; }
    }
    
    public const int CustomAppsFieldNumber = 2;
    /// <summary>
    /// The message's list is frozen by MakeReadOnly when built; only a builder's private copy stays
    /// mutable.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.ExternalAppInfo> customApps_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.ExternalAppInfo>();
    public scg::IList<global::Elravo.Common.Descriptor.Application.ExternalAppInfo> CustomAppsList {
      get { return customApps_; }
    }
    public int CustomAppsCount {
      get { return customApps_.Count; }
    }
    public global::Elravo.Common.Descriptor.Application.ExternalAppInfo GetCustomApps(int index) {
      return customApps_[index];
    }
    
    public const int CurrentAppFieldNumber = 3;
    private bool hasCurrentApp;
    private global::Elravo.Common.Descriptor.Application.ExternalAppInfo currentApp_;
    public bool HasCurrentApp {
      get { return hasCurrentApp; }
    }
    public global::Elravo.Common.Descriptor.Application.ExternalAppInfo CurrentApp {
      // Never returns null: an unset or cleared field yields the ExternalAppInfo default instance,
      // so check HasCurrentApp to tell absence from an empty value.
      get { return currentApp_ ?? global::Elravo.Common.Descriptor.Application.ExternalAppInfo.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        // file_type_option is the only required field; the nested messages are checked only for
        // their own required fields, and current_app only when present.
        if (!hasFileTypeOption) return false;
        foreach (global::Elravo.Common.Descriptor.Application.ExternalAppInfo element in CustomAppsList) {
          if (!element.IsInitialized) return false;
        }
        if (HasCurrentApp) {
          if (!CurrentApp.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first memoizes it, so the size is not recomputed when this message is
      // later written again or its length is needed as a nested message.
      CalcSerializedSize();
      string[] field_names = _scanToAppInfoContainerFieldNames;
      if (hasFileTypeOption) {
        // field_names[2] is "file_type_option" because the names array is alphabetical, not in
        // field-number order.
        output.WriteEnum(1, field_names[2], (int) FileTypeOption, FileTypeOption);
      }
      if (customApps_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], customApps_);
      }
      if (hasCurrentApp) {
        output.WriteMessage(3, field_names[0], CurrentApp);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; a built message's fields no longer change, so the cached value
    /// stays valid once set.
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
      
      
      // For example, only FileTypeOption set with a value under 128 gives 1 tag byte + 1 varint
      // byte = 2, plus any unknown-field bytes.
      size = 0;
      if (hasFileTypeOption) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FileTypeOption);
      }
      foreach (global::Elravo.Common.Descriptor.Application.ExternalAppInfo element in CustomAppsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasCurrentApp) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, CurrentApp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ScanToAppInfoContainer ParseFrom(pb::ByteString data) {
      // Each overload parses through a fresh builder and finishes with BuildParsed, so the
      // returned message is read-only.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a length prefix first, so several messages can follow one another
      // on one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanToAppInfoContainer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private ScanToAppInfoContainer MakeReadOnly() {
      // Freezes the repeated list in place and returns the same instance, so it can be chained at
      // the end of a build.
      customApps_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanToAppInfoContainer prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ScanToAppInfoContainer, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanToAppInfoContainer result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(ScanToAppInfoContainer cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      
      /// <summary>
      /// Copy-on-write step called by every mutator: e.g. CreateBuilder(msg).SetFileTypeOption(x)
      /// first copies msg's fields into a new instance, then sets x, leaving msg untouched. Merging
      /// from the default instance returns at once, leaving the new instance empty.
      /// </summary>
      private ScanToAppInfoContainer PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanToAppInfoContainer original = result;
          result = new ScanToAppInfoContainer();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ScanToAppInfoContainer MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Dropping the working instance for the shared default is enough, since the next change
        // makes a fresh copy anyway.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by the clone; a mutable one must be copied, or both
        // builders would write to the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer.Descriptor; }
      }
      
      public override ScanToAppInfoContainer DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized; after this call the builder treats result as shared, so a
      /// later change copies it and the returned message stays unchanged.
      /// </summary>
      public override ScanToAppInfoContainer BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanToAppInfoContainer) {
          return MergeFrom((ScanToAppInfoContainer) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ScanToAppInfoContainer other) {
        // Reference comparison is a shortcut: the default instance has nothing set, so merging it
        // changes nothing.
        if (other == global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileTypeOption) {
          // A set scalar in other overwrites this one, while the list below is appended and
          // current_app is merged field by field.
          FileTypeOption = other.FileTypeOption;
        }
        if (other.customApps_.Count != 0) {
          result.customApps_.Add(other.customApps_);
        }
        if (other.HasCurrentApp) {
          MergeCurrentApp(other.CurrentApp);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Ends when the input is exhausted; for a nested group it ends early at the end-group tag
        // below.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name; the name is
          // mapped to its wire tag so the same cases below handle it.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanToAppInfoContainerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanToAppInfoContainerFieldTags[field_ordinal];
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
              // A zero tag without a name is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this message was read from, so the pending
              // unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily from the existing unknown fields, so
              // already kept data is extended rather than replaced.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum fails for a number outside FileType; that raw number is then kept as
              // unknown varint field 1 so a re-serialized message still carries it, and the
              // presence flag stays as it was.
              if(input.ReadEnum(ref result.fileTypeOption_, out unknown)) {
                result.hasFileTypeOption = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Elements are appended, so repeated occurrences of field 2 across the stream
              // accumulate.
              input.ReadMessageArray(tag, field_name, result.customApps_, global::Elravo.Common.Descriptor.Application.ExternalAppInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.ExternalAppInfo.CreateBuilder();
              // A second occurrence of field 3 is merged into the earlier value rather than
              // replacing it.
              if (result.hasCurrentApp) {
                subBuilder.MergeFrom(CurrentApp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the CurrentApp setter, which also sets hasCurrentApp.
              CurrentApp = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasFileTypeOption {
        get { return result.hasFileTypeOption; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType FileTypeOption {
        get { return result.FileTypeOption; }
        set { SetFileTypeOption(value); }
      }
      public Builder SetFileTypeOption(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasFileTypeOption = true;
        result.fileTypeOption_ = value;
        return this;
      }
      public Builder ClearFileTypeOption() {
        PrepareBuilder();
        result.hasFileTypeOption = false;
        // Resets to the JPEG member, the value an unset field reports.
        result.fileTypeOption_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.ExternalAppInfo> CustomAppsList {
        // Calls PrepareBuilder first so the caller gets this builder's private mutable list rather
        // than a frozen shared one.
        get { return PrepareBuilder().customApps_; }
      }
      public int CustomAppsCount {
        // Reads do not need a copy, so they go straight to result.
        get { return result.CustomAppsCount; }
      }
      public global::Elravo.Common.Descriptor.Application.ExternalAppInfo GetCustomApps(int index) {
        return result.GetCustomApps(index);
      }
      public Builder SetCustomApps(int index, global::Elravo.Common.Descriptor.Application.ExternalAppInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The list indexer throws for an index outside 0..Count-1.
        result.customApps_[index] = value;
        return this;
      }
      public Builder SetCustomApps(int index, global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The given builder is built at this call; later changes to that builder do not reach this
        // list.
        result.customApps_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCustomApps(global::Elravo.Common.Descriptor.Application.ExternalAppInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customApps_.Add(value);
        return this;
      }
      public Builder AddCustomApps(global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customApps_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCustomApps(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.ExternalAppInfo> values) {
        PrepareBuilder();
        // Appends every element of values in order after the existing entries.
        result.customApps_.Add(values);
        return this;
      }
      public Builder ClearCustomApps() {
        PrepareBuilder();
        result.customApps_.Clear();
        return this;
      }
      
      public bool HasCurrentApp {
        get { return result.hasCurrentApp; }
      }
      public global::Elravo.Common.Descriptor.Application.ExternalAppInfo CurrentApp {
        get { return result.CurrentApp; }
        set { SetCurrentApp(value); }
      }
      public Builder SetCurrentApp(global::Elravo.Common.Descriptor.Application.ExternalAppInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrentApp = true;
        result.currentApp_ = value;
        return this;
      }
      public Builder SetCurrentApp(global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrentApp = true;
        result.currentApp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurrentApp(global::Elravo.Common.Descriptor.Application.ExternalAppInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a real earlier value: if current_app is unset or is the shared default,
        // value is stored as is; otherwise its set fields overwrite and its repeated fields append
        // to the existing one.
        if (result.hasCurrentApp &&
            result.currentApp_ != global::Elravo.Common.Descriptor.Application.ExternalAppInfo.DefaultInstance) {
          result.currentApp_ = global::Elravo.Common.Descriptor.Application.ExternalAppInfo.CreateBuilder(result.currentApp_).MergeFrom(value).BuildPartial();
        } else {
          result.currentApp_ = value;
        }
        result.hasCurrentApp = true;
        return this;
      }
      public Builder ClearCurrentApp() {
        PrepareBuilder();
        result.hasCurrentApp = false;
        // Storing null is fine because the getter substitutes the default instance.
        result.currentApp_ = null;
        return this;
      }
    }
  }
  
}
