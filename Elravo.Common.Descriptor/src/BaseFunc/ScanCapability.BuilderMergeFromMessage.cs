/*
 * Merges a second ScanCapability into the message this builder is assembling, for the protobuf
 * builder pattern used across the program. It works field by field. Repeated fields from the other
 * message are appended to the builder's own lists. Sub-message fields go through their Merge
 * helpers. Singular scalar fields are overwritten only when the other message has them set. A
 * second overload reads a coded stream instead, passing an empty extension registry.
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
    public sealed partial class Builder : pb::GeneratedBuilder<ScanCapability, Builder> {
      /// <summary>
      /// The result is cumulative, not a replacement. If the builder holds resolutions [a] and
      /// other holds [b, a], the builder ends with [a, b, a], because lists are appended without
      /// removing duplicates. Fields that other leaves unset or empty keep the builder's current
      /// values.
      /// </summary>
      public override Builder MergeFrom(ScanCapability other) {
        // Merging the shared default instance adds nothing, so the method returns before
        // PrepareBuilder and the builder's result is left untouched.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.DefaultInstance) return this;
        // The lines below write into result's lists directly rather than through builder setters.
        // This preparation must therefore come before the first of those writes.
        PrepareBuilder();
        if (other.availableDocumentSizesUnknown_.Count != 0) {
          // The Count check skips the Add call when other's list is empty. Items are added after
          // any the builder already holds, in other's order.
          result.availableDocumentSizesUnknown_.Add(other.availableDocumentSizesUnknown_);
        }
        if (other.availableDocumentSizesFB_.Count != 0) {
          result.availableDocumentSizesFB_.Add(other.availableDocumentSizesFB_);
        }
        if (other.availableDocumentSizesADF_.Count != 0) {
          result.availableDocumentSizesADF_.Add(other.availableDocumentSizesADF_);
        }
        if (other.availableDocumentSizesAuto_.Count != 0) {
          result.availableDocumentSizesAuto_.Add(other.availableDocumentSizesAuto_);
        }
        if (other.HasMaxCustomDocumentSize) {
          // Message-typed fields are merged through their helper rather than assigned. Sub-fields
          // set in other are combined with those already in the builder instead of replacing the
          // whole sub-message.
          MergeMaxCustomDocumentSize(other.MaxCustomDocumentSize);
        }
        if (other.HasOpticalResolution) {
          MergeOpticalResolution(other.OpticalResolution);
        }
        if (other.resolutions_.Count != 0) {
          result.resolutions_.Add(other.resolutions_);
        }
        if (other.scanColorTypes_.Count != 0) {
          result.scanColorTypes_.Add(other.scanColorTypes_);
        }
        if (other.HasDuplexSupport) {
          // Only presence is tested, not the value. If other explicitly sets DuplexSupport to
          // false, a true already in the builder becomes false.
          DuplexSupport = other.DuplexSupport;
        }
        if (other.HasScanPagesSpecifySupport) {
          ScanPagesSpecifySupport = other.ScanPagesSpecifySupport;
        }
        if (other.dataTransferModes_.Count != 0) {
          result.dataTransferModes_.Add(other.dataTransferModes_);
        }
        if (other.availableCheckDocumentPaperSources_.Count != 0) {
          result.availableCheckDocumentPaperSources_.Add(other.availableCheckDocumentPaperSources_);
        }
        if (other.saveFileTypes_.Count != 0) {
          result.saveFileTypes_.Add(other.saveFileTypes_);
        }
        if (other.advancedFunctions_.Count != 0) {
          result.advancedFunctions_.Add(other.advancedFunctions_);
        }
        if (other.imageQualityFunctions_.Count != 0) {
          result.imageQualityFunctions_.Add(other.imageQualityFunctions_);
        }
        if (other.HasSerializableData) {
          // Like the other singular fields, this takes other's value whenever HasSerializableData
          // is set.
          SerializableData = other.SerializableData;
        }
        if (other.avaliableLanguagesForImageProcessing_.Count != 0) {
          result.avaliableLanguagesForImageProcessing_.Add(other.avaliableLanguagesForImageProcessing_);
        }
        if (other.availableDocumentSizesADFDuplex_.Count != 0) {
          result.availableDocumentSizesADFDuplex_.Add(other.availableDocumentSizesADFDuplex_);
        }
        if (other.supportPushScans_.Count != 0) {
          result.supportPushScans_.Add(other.supportPushScans_);
        }
        if (other.powerSources_.Count != 0) {
          result.powerSources_.Add(other.powerSources_);
        }
        if (other.unavailableResolutionsForEachFunction_.Count != 0) {
          result.unavailableResolutionsForEachFunction_.Add(other.unavailableResolutionsForEachFunction_);
        }
        if (other.unavailableResolutionsForEachDocumentSize_.Count != 0) {
          result.unavailableResolutionsForEachDocumentSize_.Add(other.unavailableResolutionsForEachDocumentSize_);
        }
        if (other.unavailableDocumentSizesForEachFunction_.Count != 0) {
          result.unavailableDocumentSizesForEachFunction_.Add(other.unavailableDocumentSizesForEachFunction_);
        }
        if (other.documentSizesNotSupportedDuplex_.Count != 0) {
          result.documentSizesNotSupportedDuplex_.Add(other.documentSizesNotSupportedDuplex_);
        }
        if (other.HasPaperSettingPosition) {
          MergePaperSettingPosition(other.PaperSettingPosition);
        }
        if (other.colorToneDefault_.Count != 0) {
          result.colorToneDefault_.Add(other.colorToneDefault_);
        }
        if (other.HasMonoThresholdDefault) {
          MergeMonoThresholdDefault(other.MonoThresholdDefault);
        }
        if (other.HasErrorDiffusionBrightnessDefault) {
          MergeErrorDiffusionBrightnessDefault(other.ErrorDiffusionBrightnessDefault);
        }
        if (other.HasErrorDiffusionContrastDefault) {
          MergeErrorDiffusionContrastDefault(other.ErrorDiffusionContrastDefault);
        }
        if (other.truegrayToneDefault_.Count != 0) {
          result.truegrayToneDefault_.Add(other.truegrayToneDefault_);
        }
        if (other.HasEdgeCutDefault) {
          MergeEdgeCutDefault(other.EdgeCutDefault);
        }
        if (other.HasMoireFilterDefault) {
          MergeMoireFilterDefault(other.MoireFilterDefault);
        }
        if (other.unavailableFunctionsForEachFunction_.Count != 0) {
          result.unavailableFunctionsForEachFunction_.Add(other.unavailableFunctionsForEachFunction_);
        }
        if (other.HasLowSpeedModeParameter) {
          MergeLowSpeedModeParameter(other.LowSpeedModeParameter);
        }
        if (other.HasCommandVersion) {
          CommandVersion = other.CommandVersion;
        }
        if (other.functionsNotSupportedDuplex_.Count != 0) {
          result.functionsNotSupportedDuplex_.Add(other.functionsNotSupportedDuplex_);
        }
        if (other.HasUserAuthenticationSupport) {
          UserAuthenticationSupport = other.UserAuthenticationSupport;
        }
        if (other.HasIsFixedUserName) {
          IsFixedUserName = other.IsFixedUserName;
        }
        if (other.HasFixedUserName) {
          // IsFixedUserName and FixedUserName are copied independently. Either can change without
          // the other, depending on which one other has set.
          FixedUserName = other.FixedUserName;
        }
        // Fields that other carried but this message type does not define are merged last, so they
        // survive a later serialization of the built message.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// The stream is parsed with no extensions registered, then the work is handed to the
      /// overload that takes a registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

    }

  }

  #endregion

}

#endregion Designer generated code
