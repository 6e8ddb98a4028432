#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SeparationSetting : pb::GeneratedMessage<SeparationSetting, SeparationSetting.Builder> {
    private SeparationSetting() { }
    private static readonly SeparationSetting defaultInstance = new SeparationSetting().MakeReadOnly();
    private static readonly string[] _separationSettingFieldNames = new string[] { "barcode_setting", "page_number_split_setting", "type", "zonal_ocr_setting" };
    private static readonly uint[] _separationSettingFieldTags = new uint[] { 34, 18, 8, 26 };
    public static SeparationSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SeparationSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SeparationSetting ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SeparationSetting, SeparationSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__FieldAccessorTable; }
    }
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::Elravo.Common.Descriptor.Element.SeparationType type_ = global::Elravo.Common.Descriptor.Element.SeparationType.OFF;
    public bool HasType {
      get { return hasType; }
    }
    public global::Elravo.Common.Descriptor.Element.SeparationType Type {
      get { return type_; }
    }
    
    public const int PageNumberSplitSettingFieldNumber = 2;
    private bool hasPageNumberSplitSetting;
    private global::Elravo.Common.Descriptor.Element.FileSaveSplit pageNumberSplitSetting_;
    public bool HasPageNumberSplitSetting {
      get { return hasPageNumberSplitSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.FileSaveSplit PageNumberSplitSetting {
      get { return pageNumberSplitSetting_ ?? global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance; }
    }
    
    public const int ZonalOcrSettingFieldNumber = 3;
    private bool hasZonalOcrSetting;
    private global::Elravo.Common.Descriptor.Element.SeparationMetadataParam zonalOcrSetting_;
    public bool HasZonalOcrSetting {
      get { return hasZonalOcrSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.SeparationMetadataParam ZonalOcrSetting {
      get { return zonalOcrSetting_ ?? global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance; }
    }
    
    public const int BarcodeSettingFieldNumber = 4;
    private bool hasBarcodeSetting;
    private global::Elravo.Common.Descriptor.Element.SeparationMetadataParam barcodeSetting_;
    public bool HasBarcodeSetting {
      get { return hasBarcodeSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.SeparationMetadataParam BarcodeSetting {
      get { return barcodeSetting_ ?? global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _separationSettingFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasPageNumberSplitSetting) {
        output.WriteMessage(2, field_names[1], PageNumberSplitSetting);
      }
      if (hasZonalOcrSetting) {
        output.WriteMessage(3, field_names[3], ZonalOcrSetting);
      }
      if (hasBarcodeSetting) {
        output.WriteMessage(4, field_names[0], BarcodeSetting);
      }
      UnknownFields.WriteTo(output);
    }
    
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
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasPageNumberSplitSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, PageNumberSplitSetting);
      }
      if (hasZonalOcrSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ZonalOcrSetting);
      }
      if (hasBarcodeSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, BarcodeSetting);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SeparationSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SeparationSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SeparationSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SeparationSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SeparationSetting MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SeparationSetting prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SeparationSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private SeparationSetting result;
      
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SeparationSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private SeparationSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          SeparationSetting original = result;
          result = new SeparationSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SeparationSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.SeparationSetting.Descriptor; }
      }
      public override SeparationSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.SeparationSetting.DefaultInstance; }
      }
      
      public override SeparationSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SeparationSetting) {
          return MergeFrom((SeparationSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SeparationSetting other) {
        if (other == global::Elravo.Common.Descriptor.Element.SeparationSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasPageNumberSplitSetting) {
          MergePageNumberSplitSetting(other.PageNumberSplitSetting);
        }
        if (other.HasZonalOcrSetting) {
          MergeZonalOcrSetting(other.ZonalOcrSetting);
        }
        if (other.HasBarcodeSetting) {
          MergeBarcodeSetting(other.BarcodeSetting);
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
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_separationSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _separationSettingFieldTags[field_ordinal];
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
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileSaveSplit.CreateBuilder();
              if (result.hasPageNumberSplitSetting) {
                subBuilder.MergeFrom(PageNumberSplitSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PageNumberSplitSetting = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder subBuilder = global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.CreateBuilder();
              if (result.hasZonalOcrSetting) {
                subBuilder.MergeFrom(ZonalOcrSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ZonalOcrSetting = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder subBuilder = global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.CreateBuilder();
              if (result.hasBarcodeSetting) {
                subBuilder.MergeFrom(BarcodeSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BarcodeSetting = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public global::Elravo.Common.Descriptor.Element.SeparationType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::Elravo.Common.Descriptor.Element.SeparationType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::Elravo.Common.Descriptor.Element.SeparationType.OFF;
        return this;
      }
      
      public bool HasPageNumberSplitSetting {
        get { return result.hasPageNumberSplitSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.FileSaveSplit PageNumberSplitSetting {
        get { return result.PageNumberSplitSetting; }
        set { SetPageNumberSplitSetting(value); }
      }
      public Builder SetPageNumberSplitSetting(global::Elravo.Common.Descriptor.Element.FileSaveSplit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPageNumberSplitSetting = true;
        result.pageNumberSplitSetting_ = value;
        return this;
      }
      public Builder SetPageNumberSplitSetting(global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPageNumberSplitSetting = true;
        result.pageNumberSplitSetting_ = builderForValue.Build();
        return this;
      }
      public Builder MergePageNumberSplitSetting(global::Elravo.Common.Descriptor.Element.FileSaveSplit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPageNumberSplitSetting &&
            result.pageNumberSplitSetting_ != global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance) {
            result.pageNumberSplitSetting_ = global::Elravo.Common.Descriptor.Element.FileSaveSplit.CreateBuilder(result.pageNumberSplitSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.pageNumberSplitSetting_ = value;
        }
        result.hasPageNumberSplitSetting = true;
        return this;
      }
      public Builder ClearPageNumberSplitSetting() {
        PrepareBuilder();
        result.hasPageNumberSplitSetting = false;
        result.pageNumberSplitSetting_ = null;
        return this;
      }
      
      public bool HasZonalOcrSetting {
        get { return result.hasZonalOcrSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.SeparationMetadataParam ZonalOcrSetting {
        get { return result.ZonalOcrSetting; }
        set { SetZonalOcrSetting(value); }
      }
      public Builder SetZonalOcrSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZonalOcrSetting = true;
        result.zonalOcrSetting_ = value;
        return this;
      }
      public Builder SetZonalOcrSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasZonalOcrSetting = true;
        result.zonalOcrSetting_ = builderForValue.Build();
        return this;
      }
      public Builder MergeZonalOcrSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasZonalOcrSetting &&
            result.zonalOcrSetting_ != global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance) {
            result.zonalOcrSetting_ = global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.CreateBuilder(result.zonalOcrSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.zonalOcrSetting_ = value;
        }
        result.hasZonalOcrSetting = true;
        return this;
      }
      public Builder ClearZonalOcrSetting() {
        PrepareBuilder();
        result.hasZonalOcrSetting = false;
        result.zonalOcrSetting_ = null;
        return this;
      }
      
      public bool HasBarcodeSetting {
        get { return result.hasBarcodeSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.SeparationMetadataParam BarcodeSetting {
        get { return result.BarcodeSetting; }
        set { SetBarcodeSetting(value); }
      }
      public Builder SetBarcodeSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcodeSetting = true;
        result.barcodeSetting_ = value;
        return this;
      }
      public Builder SetBarcodeSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBarcodeSetting = true;
        result.barcodeSetting_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBarcodeSetting(global::Elravo.Common.Descriptor.Element.SeparationMetadataParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBarcodeSetting &&
            result.barcodeSetting_ != global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance) {
            result.barcodeSetting_ = global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.CreateBuilder(result.barcodeSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.barcodeSetting_ = value;
        }
        result.hasBarcodeSetting = true;
        return this;
      }
      public Builder ClearBarcodeSetting() {
        PrepareBuilder();
        result.hasBarcodeSetting = false;
        result.barcodeSetting_ = null;
        return this;
      }
    }
    static SeparationSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
