/*
 * Computes the wire size of a ScanCapability message, offers static parse entry points, freezes
 * finished instances, and supplies the copy-on-write builder used to construct or parse them.
 * Every ParseFrom and ParseDelimitedFrom overload creates a Builder, merges the input into it and
 * finishes with BuildParsed, so parsing and manual construction share one path. The Builder holds
 * a result that starts out shared and read-only. The first change copies it into a fresh instance,
 * and BuildPartial freezes that instance through MakeReadOnly before handing it out.
 * CalcSerializedSize caches its answer in memoizedSerializedSize, which holds only because a built
 * message no longer changes.
 */
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
#region 消息类定义注释
//* 功能描述  ：扫描服务能力,包含扫描参数设置和扫描能力
#endregion
namespace Elravo.Common.Descriptor.BaseFunc {
  #region "Messages"
  public sealed partial class ScanCapability : GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    /// <summary>
    /// Sums the encoded bytes of each set field plus the unknown fields and caches the total; -1 in
    /// memoizedSerializedSize means not yet computed, so the walk runs once per instance. Repeated
    /// enum fields here are sized unpacked, one tag per element. Each block therefore adds the
    /// varint sizes of the values and then the tag size times the element count.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // Field 1 has tag 8 (1<<3 with varint wire type 0), which fits in one byte, hence the
      // multiplier 1; fields 1 through 15 all take a one-byte tag. Example: three sizes with
      // values below 128 cost 3 data bytes plus 3 tag bytes, 6 in all.
      size = 0;{
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in AvailableDocumentSizesUnknownList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * availableDocumentSizesUnknown_.Count;
      }{
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in AvailableDocumentSizesFBList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * availableDocumentSizesFB_.Count;
      }{
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in AvailableDocumentSizesADFList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * availableDocumentSizesADF_.Count;
      }{
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in AvailableDocumentSizesAutoList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * availableDocumentSizesAuto_.Count;
      }
      // Optional singular fields count only when their has-flag is set; an unset field adds
      // nothing even though its getter still returns a value.
      if (hasMaxCustomDocumentSize) {
        size += CodedOutputStream.ComputeMessageSize(5, MaxCustomDocumentSize);
      }
      if (hasOpticalResolution) {
        size += CodedOutputStream.ComputeMessageSize(6, OpticalResolution);
      }
      // Each repeated message element is sized on its own, and ComputeMessageSize already includes
      // that element's tag and length prefix.
      foreach(global::Elravo.Common.Descriptor.Element.Resolution element in ResolutionsList) {
        size += CodedOutputStream.ComputeMessageSize(7, element);
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanColorType element in ScanColorTypesList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * scanColorTypes_.Count;
      }
      if (hasDuplexSupport) {
        size += CodedOutputStream.ComputeBoolSize(9, DuplexSupport);
      }
      if (hasScanPagesSpecifySupport) {
        size += CodedOutputStream.ComputeBoolSize(ScanPagesSpecifySupportFieldNumber, ScanPagesSpecifySupport);
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanDataTransferMode element in DataTransferModesList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * dataTransferModes_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanPaperSource element in AvailableCheckDocumentPaperSourcesList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * availableCheckDocumentPaperSources_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.FileType element in SaveFileTypesList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * saveFileTypes_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction element in AdvancedFunctionsList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * advancedFunctions_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction element in ImageQualityFunctionsList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 1 * imageQualityFunctions_.Count;
      }
      if (hasSerializableData) {
        size += CodedOutputStream.ComputeStringSize(SerializableDataFieldNumber, SerializableData);
      }
      {
        // Each string is sized together with its length prefix. The multiplier becomes 2 because
        // field 17's tag, 17<<3|2 = 138, is at least 128 and so needs two varint bytes. The same
        // holds for every field numbered 16 or above further down.
        int dataSize = 0;
        foreach (string element in AvaliableLanguagesForImageProcessingList) {
          dataSize += CodedOutputStream.ComputeStringSizeNoTag(element);
          
        }
        size += dataSize;
        size += 2 * avaliableLanguagesForImageProcessing_.Count;
      }{
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in AvailableDocumentSizesADFDuplexList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 2 * availableDocumentSizesADFDuplex_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanSupportPushScan element in SupportPushScansList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 2 * supportPushScans_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanPowerSource element in PowerSourcesList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 2 * powerSources_.Count;
      }
      foreach(global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction element in UnavailableResolutionsForEachFunctionList) {
        size += CodedOutputStream.ComputeMessageSize(UnavailableResolutionsForEachFunctionFieldNumber, element);
      }
      foreach(global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize element in UnavailableResolutionsForEachDocumentSizeList) {
        size += CodedOutputStream.ComputeMessageSize(UnavailableResolutionsForEachDocumentSizeFieldNumber, element);
      }
      foreach(global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction element in UnavailableDocumentSizesForEachFunctionList) {
        size += CodedOutputStream.ComputeMessageSize(UnavailableDocumentSizesForEachFunctionFieldNumber, element);
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in DocumentSizesNotSupportedDuplexList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 2 * documentSizesNotSupportedDuplex_.Count;
      }
      if (hasPaperSettingPosition) {
        size += CodedOutputStream.ComputeMessageSize(PaperSettingPositionFieldNumber, PaperSettingPosition);
      }
      // ColorToneDefault and TruegrayToneDefault share one nested message type but are separate
      // repeated fields with their own numbers, so each list is sized independently.
      foreach(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault element in ColorToneDefaultList) {
        size += CodedOutputStream.ComputeMessageSize(ColorToneDefaultFieldNumber, element);
      }
      if (hasMonoThresholdDefault) {
        size += CodedOutputStream.ComputeMessageSize(MonoThresholdDefaultFieldNumber, MonoThresholdDefault);
      }
      if (hasErrorDiffusionBrightnessDefault) {
        size += CodedOutputStream.ComputeMessageSize(ErrorDiffusionBrightnessDefaultFieldNumber, ErrorDiffusionBrightnessDefault);
      }
      if (hasErrorDiffusionContrastDefault) {
        size += CodedOutputStream.ComputeMessageSize(ErrorDiffusionContrastDefaultFieldNumber, ErrorDiffusionContrastDefault);
      }
      foreach(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault element in TruegrayToneDefaultList) {
        size += CodedOutputStream.ComputeMessageSize(TruegrayToneDefaultFieldNumber, element);
      }
      if (hasEdgeCutDefault) {
        size += CodedOutputStream.ComputeMessageSize(EdgeCutDefaultFieldNumber, EdgeCutDefault);
      }
      if (hasMoireFilterDefault) {
        size += CodedOutputStream.ComputeMessageSize(MoireFilterDefaultFieldNumber, MoireFilterDefault);
      }
      foreach(global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction element in UnavailableFunctionsForEachFunctionList) {
        size += CodedOutputStream.ComputeMessageSize(UnavailableFunctionsForEachFunctionFieldNumber, element);
      }
      if (hasLowSpeedModeParameter) {
        size += CodedOutputStream.ComputeMessageSize(LowSpeedModeParameterFieldNumber, LowSpeedModeParameter);
      }
      // The enum is cast to int and sized with its tag, so the numeric value, not its position in
      // the enum, decides the varint length.
      if (hasCommandVersion) {
        size += CodedOutputStream.ComputeEnumSize(CommandVersionFieldNumber, (int) CommandVersion);
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction element in FunctionsNotSupportedDuplexList) {
          dataSize += CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          
        }
        size += dataSize;
        size += 2 * functionsNotSupportedDuplex_.Count;
      }
      if (hasUserAuthenticationSupport) {
        size += CodedOutputStream.ComputeBoolSize(UserAuthenticationSupportFieldNumber, UserAuthenticationSupport);
      }
      if (hasIsFixedUserName) {
        size += CodedOutputStream.ComputeBoolSize(IsFixedUserNameFieldNumber, IsFixedUserName);
      }
      if (hasFixedUserName) {
        size += CodedOutputStream.ComputeStringSize(FixedUserNameFieldNumber, FixedUserName);
      }
      // Unknown fields kept from parsing are written out again, so their bytes must count toward
      // the total.
      size += UnknownFields.SerializedSize;
      // Caching here depends on the message being read-only after build; a size cached on an
      // instance that later changed would be stale.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts from an empty builder, merges the whole input, then freezes the result
    /// through BuildParsed.
    /// </summary>
    public static ScanCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The extension registry lets the merge recognize registered extension fields; fields it
    /// cannot match are kept as unknown fields.
    /// </summary>
    public static ScanCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ScanCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ScanCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads the stream to its end as one message, so the stream must hold nothing after it.
    /// </summary>
    public static ScanCapability ParseFrom(Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ScanCapability ParseFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, which lets several
    /// messages sit back to back in one stream.
    /// </summary>
    public static ScanCapability ParseDelimitedFrom(Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanCapability ParseDelimitedFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Takes an already positioned coded stream, so one reader can serve several messages.
    /// </summary>
    public static ScanCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ScanCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all 23 repeated lists so neither the default instance nor a built message can be
    /// changed through them. Singular fields are left as they are, since only the builder writes
    /// them. Returns this so the static constructor and BuildPartial can freeze and hand out the
    /// instance in one expression.
    /// </summary>
    private ScanCapability MakeReadOnly() {
      availableDocumentSizesUnknown_.MakeReadOnly();
      availableDocumentSizesFB_.MakeReadOnly();
      availableDocumentSizesADF_.MakeReadOnly();
      availableDocumentSizesAuto_.MakeReadOnly();
      resolutions_.MakeReadOnly();
      scanColorTypes_.MakeReadOnly();
      dataTransferModes_.MakeReadOnly();
      availableCheckDocumentPaperSources_.MakeReadOnly();
      saveFileTypes_.MakeReadOnly();
      advancedFunctions_.MakeReadOnly();
      imageQualityFunctions_.MakeReadOnly();
      avaliableLanguagesForImageProcessing_.MakeReadOnly();
      availableDocumentSizesADFDuplex_.MakeReadOnly();
      supportPushScans_.MakeReadOnly();
      powerSources_.MakeReadOnly();
      unavailableResolutionsForEachFunction_.MakeReadOnly();
      unavailableResolutionsForEachDocumentSize_.MakeReadOnly();
      unavailableDocumentSizesForEachFunction_.MakeReadOnly();
      documentSizesNotSupportedDuplex_.MakeReadOnly();
      colorToneDefault_.MakeReadOnly();
      truegrayToneDefault_.MakeReadOnly();
      unavailableFunctionsForEachFunction_.MakeReadOnly();
      functionsNotSupportedDuplex_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// A fresh builder starts from the shared default instance and allocates no copy until the
    /// first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance as its starting point, and edits go to a copy, so the
    /// message itself stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanCapability prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Runs once before the type is first used: the default instance is created empty and frozen,
    /// then the lookup tables are filled.
    /// </summary>
    static ScanCapability() {
      defaultInstance = new ScanCapability().MakeReadOnly();
      // Names are in alphabetical order and _scanCapabilityFieldTags matches them by index, so
      // both arrays must be reordered together. Example: "advanced_functions" pairs with 112,
      // which is field 14 (112>>3) with wire type 0.
      _scanCapabilityFieldNames = new string[] {"advanced_functions", "available_check_document_paper_sources", "available_document_sizes_ADF", "available_document_sizes_ADF_duplex", "available_document_sizes_Auto", "available_document_sizes_FB", "available_document_sizes_Unknown", "avaliable_languages_for_image_processing", "color_tone_default", "command_version", "data_transfer_modes", "document_sizes_not_supported_duplex", "duplex_support", "edge_cut_default", "error_diffusion_brightness_default", "error_diffusion_contrast_default", "fixed_user_name", "functions_not_supported_duplex", "image_quality_functions", "is_fixed_user_name", "low_speed_mode_parameter", "max_custom_document_size", "moire_filter_default", "mono_threshold_default", "optical_resolution", "paper_setting_position", "power_sources", "resolutions", "save_file_types", "scan_color_types", "scan_pages_specify_support", "serializable_data", "support_push_scans", "truegray_tone_default", "unavailable_document_sizes_for_each_function", "unavailable_functions_for_each_function", "unavailable_resolutions_for_each_document_size", "unavailable_resolutions_for_each_function", "user_authentication_support"};
      _scanCapabilityFieldTags = new uint[] { 112, 96, 24, 144, 32, 16, 8, 138, 210, 280, 88, 192, 72, 250, 226, 234, 314, 288, 120, 304, 274, 42, 258, 218, 50, 202, 160, 58, 104, 64, 80, 130, 152, 242, 186, 266, 178, 170, 296 };
      // The comparison result is discarded; reading Descriptor only forces the generated proto
      // class's static setup to run before this type is used.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.Descriptor, null);
    }
    #endregion
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : GeneratedBuilder<ScanCapability, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The prototype is not copied here; PrepareBuilder copies it lazily on the first change.
      /// </summary>
      internal Builder(ScanCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Copy-on-write step: when result is shared, a new empty message replaces it, the flag is
      /// cleared, and the old contents are merged in. The flag is cleared before MergeFrom so the
      /// merge fills the new instance instead of copying again.
      /// </summary>
      private ScanCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          var original = result;
          result = new ScanCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Reads the current result without PrepareBuilder, so checking does not trigger a copy.
      /// </summary>
      public override bool IsInitialized {
        get {
          return result.IsInitialized;
        }
      }
      
      /// <summary>
      /// Any access through this property forces the copy, so whoever reaches the message this way
      /// gets a private instance it may change.
      /// </summary>
      protected override ScanCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Swaps in the shared default instead of emptying lists, so a message already returned by
      /// BuildPartial keeps its contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can simply be shared again. A private, still-mutable result is copied into
      /// a new builder so later edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Descriptor; }
      }
      
      public override ScanCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the result without checking required fields. Setting the flag means
      /// the next change copies again, so the returned message never changes afterward. If nothing
      /// changed since the last build, the shared instance is returned as is.
      /// </summary>
      public override ScanCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A ScanCapability goes to the typed merge; any other message type goes to the base class's
      /// descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanCapability) {
          return MergeFrom((ScanCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
    }
  }
}
