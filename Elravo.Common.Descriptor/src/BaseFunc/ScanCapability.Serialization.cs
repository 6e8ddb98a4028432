/*
 * Validation, binary serialization and size lookup for the ScanCapability protocol buffer message.
 * IsInitialized walks the nested message fields and fails on the first one that is incomplete.
 * WriteTo first runs CalcSerializedSize, then emits each populated field in ascending field-number
 * order, and finally appends the unknown fields. SerializedSize shares memoizedSerializedSize with
 * the size calculation and treats -1 as "not yet computed".
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    /// <summary>
    /// Only message-typed fields are checked here, because scalar, enum and string fields cannot be
    /// incomplete. A repeated field passes when it is empty, and otherwise every element must
    /// report itself initialized. A singular message field is checked only when its has-flag is
    /// set, so an absent optional submessage never makes the whole message invalid.
    /// </summary>
    public override bool IsInitialized {
      get {
        // The loops return false at the first failing element, so the fields that come after it
        // are not examined.
        foreach (global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction element in UnavailableResolutionsForEachFunctionList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize element in UnavailableResolutionsForEachDocumentSizeList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction element in UnavailableDocumentSizesForEachFunctionList) {
          if (!element.IsInitialized) return false;
        }
        // ColorToneDefaultList and TruegrayToneDefaultList hold the same element type, and each
        // list is checked on its own.
        foreach (global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault element in ColorToneDefaultList) {
          if (!element.IsInitialized) return false;
        }
        if (HasMonoThresholdDefault) {
          if (!MonoThresholdDefault.IsInitialized) return false;
        }
        if (HasErrorDiffusionBrightnessDefault) {
          if (!ErrorDiffusionBrightnessDefault.IsInitialized) return false;
        }
        if (HasErrorDiffusionContrastDefault) {
          if (!ErrorDiffusionContrastDefault.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault element in TruegrayToneDefaultList) {
          if (!element.IsInitialized) return false;
        }
        if (HasEdgeCutDefault) {
          if (!EdgeCutDefault.IsInitialized) return false;
        }
        if (HasMoireFilterDefault) {
          if (!MoireFilterDefault.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction element in UnavailableFunctionsForEachFunctionList) {
          if (!element.IsInitialized) return false;
        }
        if (HasLowSpeedModeParameter) {
          if (!LowSpeedModeParameter.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// The sizes are computed before anything is written, so each length-delimited submessage can
    /// have its byte count prefixed without being measured again while the stream is being written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The indexes into field_names are positions in the shared name array, not field numbers.
      // For example, field 1 reads index 6 and field 3 reads index 2, so an index must follow that
      // array if its names are reordered.
      string[] field_names = _scanCapabilityFieldNames;
      // A repeated field is written only when it has at least one entry, so an empty list leaves
      // no bytes in the output.
      if (availableDocumentSizesUnknown_.Count > 0) {
        output.WriteEnumArray(1, field_names[6], availableDocumentSizesUnknown_);
      }
      if (availableDocumentSizesFB_.Count > 0) {
        output.WriteEnumArray(2, field_names[5], availableDocumentSizesFB_);
      }
      if (availableDocumentSizesADF_.Count > 0) {
        output.WriteEnumArray(3, field_names[2], availableDocumentSizesADF_);
      }
      if (availableDocumentSizesAuto_.Count > 0) {
        output.WriteEnumArray(4, field_names[4], availableDocumentSizesAuto_);
      }
      // A singular field is written whenever its has-flag is set, even if it holds a default
      // value. This lets a reader tell an explicitly set value apart from one that was never set.
      if (hasMaxCustomDocumentSize) {
        output.WriteMessage(5, field_names[21], MaxCustomDocumentSize);
      }
      if (hasOpticalResolution) {
        output.WriteMessage(6, field_names[24], OpticalResolution);
      }
      if (resolutions_.Count > 0) {
        output.WriteMessageArray(7, field_names[27], resolutions_);
      }
      if (scanColorTypes_.Count > 0) {
        output.WriteEnumArray(8, field_names[29], scanColorTypes_);
      }
      if (hasDuplexSupport) {
        output.WriteBool(9, field_names[12], DuplexSupport);
      }
      if (hasScanPagesSpecifySupport) {
        // From here on, field numbers come from the generated constants instead of literals.
        // Writing in this order still produces ascending field numbers, which matches the order in
        // which IsInitialized and the size calculation visit the fields.
        output.WriteBool(ScanPagesSpecifySupportFieldNumber, field_names[30], ScanPagesSpecifySupport);
      }
      if (dataTransferModes_.Count > 0) {
        output.WriteEnumArray(DataTransferModesFieldNumber, field_names[10], dataTransferModes_);
      }
      if (availableCheckDocumentPaperSources_.Count > 0) {
        output.WriteEnumArray(AvailableCheckDocumentPaperSourcesFieldNumber, field_names[1], availableCheckDocumentPaperSources_);
      }
      if (saveFileTypes_.Count > 0) {
        output.WriteEnumArray(SaveFileTypesFieldNumber, field_names[28], saveFileTypes_);
      }
      if (advancedFunctions_.Count > 0) {
        output.WriteEnumArray(AdvancedFunctionsFieldNumber, field_names[0], advancedFunctions_);
      }
      if (imageQualityFunctions_.Count > 0) {
        output.WriteEnumArray(ImageQualityFunctionsFieldNumber, field_names[18], imageQualityFunctions_);
      }
      if (hasSerializableData) {
        output.WriteString(SerializableDataFieldNumber, field_names[31], SerializableData);
      }
      if (avaliableLanguagesForImageProcessing_.Count > 0) {
        // This string list is written through WriteStringArray, and the enum lists go through
        // WriteEnumArray. Both skip writing when the list is empty, as checked above.
        output.WriteStringArray(AvaliableLanguagesForImageProcessingFieldNumber, field_names[7], avaliableLanguagesForImageProcessing_);
      }
      if (availableDocumentSizesADFDuplex_.Count > 0) {
        output.WriteEnumArray(AvailableDocumentSizesADFDuplexFieldNumber, field_names[3], availableDocumentSizesADFDuplex_);
      }
      if (supportPushScans_.Count > 0) {
        output.WriteEnumArray(SupportPushScansFieldNumber, field_names[32], supportPushScans_);
      }
      if (powerSources_.Count > 0) {
        output.WriteEnumArray(PowerSourcesFieldNumber, field_names[26], powerSources_);
      }
      if (unavailableResolutionsForEachFunction_.Count > 0) {
        output.WriteMessageArray(UnavailableResolutionsForEachFunctionFieldNumber, field_names[37], unavailableResolutionsForEachFunction_);
      }
      if (unavailableResolutionsForEachDocumentSize_.Count > 0) {
        output.WriteMessageArray(UnavailableResolutionsForEachDocumentSizeFieldNumber, field_names[36], unavailableResolutionsForEachDocumentSize_);
      }
      if (unavailableDocumentSizesForEachFunction_.Count > 0) {
        output.WriteMessageArray(UnavailableDocumentSizesForEachFunctionFieldNumber, field_names[34], unavailableDocumentSizesForEachFunction_);
      }
      if (documentSizesNotSupportedDuplex_.Count > 0) {
        output.WriteEnumArray(DocumentSizesNotSupportedDuplexFieldNumber, field_names[11], documentSizesNotSupportedDuplex_);
      }
      if (hasPaperSettingPosition) {
        output.WriteMessage(PaperSettingPositionFieldNumber, field_names[25], PaperSettingPosition);
      }
      if (colorToneDefault_.Count > 0) {
        output.WriteMessageArray(ColorToneDefaultFieldNumber, field_names[8], colorToneDefault_);
      }
      if (hasMonoThresholdDefault) {
        output.WriteMessage(MonoThresholdDefaultFieldNumber, field_names[23], MonoThresholdDefault);
      }
      if (hasErrorDiffusionBrightnessDefault) {
        output.WriteMessage(ErrorDiffusionBrightnessDefaultFieldNumber, field_names[14], ErrorDiffusionBrightnessDefault);
      }
      if (hasErrorDiffusionContrastDefault) {
        output.WriteMessage(ErrorDiffusionContrastDefaultFieldNumber, field_names[15], ErrorDiffusionContrastDefault);
      }
      if (truegrayToneDefault_.Count > 0) {
        output.WriteMessageArray(TruegrayToneDefaultFieldNumber, field_names[33], truegrayToneDefault_);
      }
      if (hasEdgeCutDefault) {
        output.WriteMessage(EdgeCutDefaultFieldNumber, field_names[13], EdgeCutDefault);
      }
      if (hasMoireFilterDefault) {
        output.WriteMessage(MoireFilterDefaultFieldNumber, field_names[22], MoireFilterDefault);
      }
      if (unavailableFunctionsForEachFunction_.Count > 0) {
        output.WriteMessageArray(UnavailableFunctionsForEachFunctionFieldNumber, field_names[35], unavailableFunctionsForEachFunction_);
      }
      if (hasLowSpeedModeParameter) {
        output.WriteMessage(LowSpeedModeParameterFieldNumber, field_names[20], LowSpeedModeParameter);
      }
      if (hasCommandVersion) {
        // The enum is passed both as its integer wire value and as the typed value.
        output.WriteEnum(CommandVersionFieldNumber, field_names[9], (int) CommandVersion, CommandVersion);
      }
      if (functionsNotSupportedDuplex_.Count > 0) {
        output.WriteEnumArray(FunctionsNotSupportedDuplexFieldNumber, field_names[17], functionsNotSupportedDuplex_);
      }
      if (hasUserAuthenticationSupport) {
        output.WriteBool(UserAuthenticationSupportFieldNumber, field_names[38], UserAuthenticationSupport);
      }
      if (hasIsFixedUserName) {
        output.WriteBool(IsFixedUserNameFieldNumber, field_names[19], IsFixedUserName);
      }
      if (hasFixedUserName) {
        output.WriteString(FixedUserNameFieldNumber, field_names[16], FixedUserName);
      }
      // Fields read during parsing but not recognized by this message are written last, so data
      // from a newer schema survives a read-then-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        // A cached size of -1 means nothing has been computed yet. Any other value is returned
        // unchanged; for example, a cached 42 is returned without walking the fields again.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // On a cache miss, the size is computed by the same routine that WriteTo calls before it
        // writes.
        return CalcSerializedSize();
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
