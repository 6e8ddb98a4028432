/*
 * Reads a ScanCapability message from a coded protobuf input into the builder, and lets callers
 * edit four repeated DocumentSize lists. MergeFrom loops over incoming tags and routes each one to
 * a field of the builder's result object. Repeated fields are appended to, nested messages are
 * merged with any value already present, and scalars are overwritten. Tags and enum values it does
 * not recognise go into an unknown-field set, which is created only when first needed and is
 * committed either at the end of input or when an end-group tag arrives. The list accessors below
 * work on the same result object that MergeFrom fills, and they call PrepareBuilder before any
 * change.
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
      /// Merges into the builder's current contents rather than clearing them first, so calling it
      /// twice with two inputs combines both. It reads until ReadTag reports no further tag or an
      /// end-group tag closes the message, and returns this so calls can be chained.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Called before any field of result is touched, so every write below goes into the
        // builder's own result object.
        PrepareBuilder();
        // Stays null while the input holds only known fields, so UnknownFields is replaced only
        // when there is actually something to add. When it is created it is seeded from the
        // existing UnknownFields, so unknown data merged in earlier survives.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally. For inputs that
        // identify fields by name, it yields tag 0 together with a field name instead of a numeric
        // tag.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // The binary search works only if _scanCapabilityFieldNames is sorted in ordinal
            // order. The index it finds selects the entry at the same position in
            // _scanCapabilityFieldTags, which turns the name into the numeric tag the switch
            // expects.
            int field_ordinal = global::System.Array.BinarySearch(_scanCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanCapabilityFieldTags[field_ordinal];
            else {
              // A name missing from the table is kept as an unknown field.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Skips the switch, because tag is still 0 here and case 0 would otherwise throw.
              continue;
            }
          }
          switch (tag) {
            // A zero tag that reaches the switch came with no usable field name, and field number
            // 0 is invalid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group nested in an outer
              // message. Unknown fields collected so far are committed here because the early
              // return skips the commit after the loop.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept rather than dropped, so writing the message out
              // again reproduces it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is field 1 sent as single varints (1<<3|0), and tag 10 is the same field sent
            // as one packed, length-delimited block (1<<3|2). Accepting both lets either encoding
            // fill the same list.
            case 8:
            case 10: {
              scg::ICollection<object> unmergedValues;
              // Recognised values are appended to the list. Values that match no DocumentSize
              // member come back in unmergedValues, which is null when there are none.
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.availableDocumentSizesUnknown_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Unmatched values are stored again as varints under field number 1 so that they
                // are not lost. The (ulong)(int) cast sign-extends, so -1 becomes
                // 0xFFFFFFFFFFFFFFFF, the usual varint form of a negative 32-bit value. Entries
                // that are not int are skipped.
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 16 and 18 are field 2 in unpacked and packed form. The same append-and-preserve
            // steps as for field 1 apply, and unmatched values are kept under field 2.
            case 16:
            case 18: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.availableDocumentSizesFB_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 24 and 26 are field 3 (3<<3 = 24). Unmatched DocumentSize values are kept under
            // field 3.
            case 24:
            case 26: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.availableDocumentSizesADF_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(3, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 32 and 34 are field 4. This is the last of the four DocumentSize lists that use
            // literal field numbers for their unknown values.
            case 32:
            case 34: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.availableDocumentSizesAuto_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(4, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tag 42 is field 5 with wire type 2 (5<<3|2), a length-delimited nested message.
            case 42: {
              global::Elravo.Common.Descriptor.Element.RectSize.Builder subBuilder = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
              // An existing value is copied into the sub-builder first, so a second occurrence of
              // field 5 in the input merges into the first instead of replacing it.
              if (result.hasMaxCustomDocumentSize) {
                subBuilder.MergeFrom(MaxCustomDocumentSize);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial builds without checking that required fields are set, so an
              // incomplete nested value is still accepted.
              MaxCustomDocumentSize = subBuilder.BuildPartial();
              break;
            }
            // Tag 50 is field 6 and follows the same merge-then-read pattern as field 5.
            case 50: {
              global::Elravo.Common.Descriptor.Element.Resolution.Builder subBuilder = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
              if (result.hasOpticalResolution) {
                subBuilder.MergeFrom(OpticalResolution);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              OpticalResolution = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // Tag 58 is field 7. Each occurrence parses one Resolution, using DefaultInstance as
              // the prototype, and appends it to resolutions_.
              input.ReadMessageArray(tag, field_name, result.resolutions_, global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance, extensionRegistry);
              break;
            }
            // Tags 64 and 66 are field 8, a list of ScanColorType. Unmatched values are kept under
            // field 8.
            case 64:
            case 66: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanColorType>(tag, field_name, result.scanColorTypes_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(8, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            case 72: {
              // Tag 72 is field 9, a varint bool. The has-flag takes the value ReadBool returns.
              result.hasDuplexSupport = input.ReadBool(ref result.duplexSupport_);
              break;
            }
            case 80: {
              // Tag 80 is field 10. If the tag appears again, its bool overwrites the earlier one.
              result.hasScanPagesSpecifySupport = input.ReadBool(ref result.scanPagesSpecifySupport_);
              break;
            }
            // Tags 88 and 90 decode to field 11. From here on, unmatched values are filed under a
            // named field-number constant instead of a literal.
            case 88:
            case 90: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanDataTransferMode>(tag, field_name, result.dataTransferModes_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(DataTransferModesFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 96 and 98 are field 12, a list of ScanPaperSource.
            case 96:
            case 98: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanPaperSource>(tag, field_name, result.availableCheckDocumentPaperSources_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(AvailableCheckDocumentPaperSourcesFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 104 and 106 are field 13, a list of FileType.
            case 104:
            case 106: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FileType>(tag, field_name, result.saveFileTypes_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(SaveFileTypesFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 112 and 114 are field 14, a list of ScanAdvancedFunction.
            case 112:
            case 114: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction>(tag, field_name, result.advancedFunctions_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(AdvancedFunctionsFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 120 and 122 are field 15, a list of ScanImageQualityFunction.
            case 120:
            case 122: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction>(tag, field_name, result.imageQualityFunctions_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(ImageQualityFunctionsFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            case 130: {
              // Tag 130 is field 16 (16<<3|2). It is the first tag here too large for one varint
              // byte, which does not change how it is handled. If the string appears more than
              // once, the last one wins.
              result.hasSerializableData = input.ReadString(ref result.serializableData_);
              break;
            }
            case 138: {
              // Tag 138 is field 17. Each occurrence appends one string. Strings are never packed,
              // so only the length-delimited tag is matched.
              input.ReadStringArray(tag, field_name, result.avaliableLanguagesForImageProcessing_);
              break;
            }
            // Tags 144 and 146 are field 18, a fifth DocumentSize list kept apart from the four at
            // the top.
            case 144:
            case 146: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.availableDocumentSizesADFDuplex_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(AvailableDocumentSizesADFDuplexFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 152 and 154 are field 19, a list of ScanSupportPushScan.
            case 152:
            case 154: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan>(tag, field_name, result.supportPushScans_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(SupportPushScansFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tags 160 and 162 are field 20, a list of ScanPowerSource.
            case 160:
            case 162: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanPowerSource>(tag, field_name, result.powerSources_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(PowerSourcesFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            case 170: {
              // Tag 170 is field 21. Each occurrence appends one parsed element.
              input.ReadMessageArray(tag, field_name, result.unavailableResolutionsForEachFunction_, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.DefaultInstance, extensionRegistry);
              break;
            }
            case 178: {
              // Tag 178 is field 22, a repeated message parsed the same way as field 21.
              input.ReadMessageArray(tag, field_name, result.unavailableResolutionsForEachDocumentSize_, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.DefaultInstance, extensionRegistry);
              break;
            }
            case 186: {
              // Tag 186 is field 23, another repeated message list.
              input.ReadMessageArray(tag, field_name, result.unavailableDocumentSizesForEachFunction_, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.DefaultInstance, extensionRegistry);
              break;
            }
            // Tags 192 and 194 are field 24. It uses the same DocumentSize enum but has its own
            // list.
            case 192:
            case 194: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.documentSizesNotSupportedDuplex_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(DocumentSizesNotSupportedDuplexFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            // Tag 202 is field 25, a nested message merged with any value already present.
            case 202: {
              global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Builder subBuilder = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.CreateBuilder();
              if (result.hasPaperSettingPosition) {
                subBuilder.MergeFrom(PaperSettingPosition);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PaperSettingPosition = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              // Tag 210 is field 26. It is repeated, so each occurrence adds one ColorToneDefault
              // instead of merging into a previous one.
              input.ReadMessageArray(tag, field_name, result.colorToneDefault_, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 218 is field 27. Fields 27, 28, 29 and 32 share the ParameterRange type, but
            // each one merges only into its own property.
            case 218: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
              if (result.hasMonoThresholdDefault) {
                subBuilder.MergeFrom(MonoThresholdDefault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MonoThresholdDefault = subBuilder.BuildPartial();
              break;
            }
            // Tag 226 is field 28.
            case 226: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
              if (result.hasErrorDiffusionBrightnessDefault) {
                subBuilder.MergeFrom(ErrorDiffusionBrightnessDefault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrorDiffusionBrightnessDefault = subBuilder.BuildPartial();
              break;
            }
            // Tag 234 is field 29.
            case 234: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
              if (result.hasErrorDiffusionContrastDefault) {
                subBuilder.MergeFrom(ErrorDiffusionContrastDefault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrorDiffusionContrastDefault = subBuilder.BuildPartial();
              break;
            }
            case 242: {
              // Tag 242 is field 30. It has the same element type as field 26 but fills a separate
              // list.
              input.ReadMessageArray(tag, field_name, result.truegrayToneDefault_, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 250 is field 31, a single EdgeCutDefault merged with any earlier occurrence.
            case 250: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.CreateBuilder();
              if (result.hasEdgeCutDefault) {
                subBuilder.MergeFrom(EdgeCutDefault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EdgeCutDefault = subBuilder.BuildPartial();
              break;
            }
            // Tag 258 is field 32, the last of the ParameterRange fields.
            case 258: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
              if (result.hasMoireFilterDefault) {
                subBuilder.MergeFrom(MoireFilterDefault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MoireFilterDefault = subBuilder.BuildPartial();
              break;
            }
            case 266: {
              // Tag 266 is field 33, a repeated message list.
              input.ReadMessageArray(tag, field_name, result.unavailableFunctionsForEachFunction_, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 274 is field 34, a nested message merged the same way as field 5.
            case 274: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.CreateBuilder();
              if (result.hasLowSpeedModeParameter) {
                subBuilder.MergeFrom(LowSpeedModeParameter);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LowSpeedModeParameter = subBuilder.BuildPartial();
              break;
            }
            // Tag 280 is field 35, a single enum rather than a list.
            case 280: {
              object unknown;
              // For a known value, ReadEnum returns true and fills commandVersion_. Otherwise the
              // raw number comes back in unknown and is kept as an unknown varint, and the
              // has-flag is left as it was.
              if(input.ReadEnum(ref result.commandVersion_, out unknown)) {
                result.hasCommandVersion = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(CommandVersionFieldNumber, (ulong)(int)unknown);
              }
              break;
            }
            // Tags 288 and 290 are field 36, a second ScanAdvancedFunction list, separate from
            // field 14.
            case 288:
            case 290: {
              scg::ICollection<object> unmergedValues;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction>(tag, field_name, result.functionsNotSupportedDuplex_, out unmergedValues);
              if (unmergedValues != null)
              {
                if (unknownFields == null)
                {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unmergedValues)
                {
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(FunctionsNotSupportedDuplexFieldNumber, (ulong)(int)rawValue);
                  }
                }
              }

              break;
            }
            case 296: {
              // Tag 296 is field 37, a bool.
              result.hasUserAuthenticationSupport = input.ReadBool(ref result.userAuthenticationSupport_);
              break;
            }
            case 304: {
              // Tag 304 is field 38, a bool.
              result.hasIsFixedUserName = input.ReadBool(ref result.isFixedUserName_);
              break;
            }
            case 314: {
              // Tag 314 is field 39 (39<<3|2), a string. A later occurrence overwrites an earlier
              // one.
              result.hasFixedUserName = input.ReadString(ref result.fixedUserName_);
              break;
            }
          }
        }
        
        // The normal end of input reaches this point. Unknown fields are committed only if any
        // were collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      

      /// <summary>
      /// The getter calls PrepareBuilder, so it returns the builder's own list, and edits made
      /// through it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesUnknownList {
        get { return PrepareBuilder().availableDocumentSizesUnknown_; }
      }
      /// <summary>
      /// Reads go through result without calling PrepareBuilder, because reading changes nothing.
      /// </summary>
      public int AvailableDocumentSizesUnknownCount {
        get { return result.AvailableDocumentSizesUnknownCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesUnknown(int index) {
        return result.GetAvailableDocumentSizesUnknown(index);
      }
      /// <summary>
      /// Overwrites the element at an existing position. The list's length stays the same.
      /// </summary>
      public Builder SetAvailableDocumentSizesUnknown(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesUnknown_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends one value at the end. Duplicates are kept, so a size can appear more than once.
      /// </summary>
      public Builder AddAvailableDocumentSizesUnknown(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesUnknown_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in enumeration order through the list's enumerable Add overload.
      /// </summary>
      public Builder AddRangeAvailableDocumentSizesUnknown(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.availableDocumentSizesUnknown_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list. The other DocumentSize lists are separate fields and are not
      /// affected.
      /// </summary>
      public Builder ClearAvailableDocumentSizesUnknown() {
        PrepareBuilder();
        result.availableDocumentSizesUnknown_.Clear();
        return this;
      }

      /// <summary>
      /// Same accessor set for field 2. Its getter also calls PrepareBuilder before returning the
      /// list.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesFBList {
        get { return PrepareBuilder().availableDocumentSizesFB_; }
      }
      public int AvailableDocumentSizesFBCount {
        get { return result.AvailableDocumentSizesFBCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesFB(int index) {
        return result.GetAvailableDocumentSizesFB(index);
      }
      public Builder SetAvailableDocumentSizesFB(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesFB_[index] = value;
        return this;
      }
      public Builder AddAvailableDocumentSizesFB(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesFB_.Add(value);
        return this;
      }
      public Builder AddRangeAvailableDocumentSizesFB(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.availableDocumentSizesFB_.Add(values);
        return this;
      }
      public Builder ClearAvailableDocumentSizesFB() {
        PrepareBuilder();
        result.availableDocumentSizesFB_.Clear();
        return this;
      }

      /// <summary>
      /// Same accessor set for field 3. It keeps the PrepareBuilder-before-write order used above.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesADFList {
        get { return PrepareBuilder().availableDocumentSizesADF_; }
      }
      public int AvailableDocumentSizesADFCount {
        get { return result.AvailableDocumentSizesADFCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesADF(int index) {
        return result.GetAvailableDocumentSizesADF(index);
      }
      public Builder SetAvailableDocumentSizesADF(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesADF_[index] = value;
        return this;
      }
      public Builder AddAvailableDocumentSizesADF(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesADF_.Add(value);
        return this;
      }
      public Builder AddRangeAvailableDocumentSizesADF(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.availableDocumentSizesADF_.Add(values);
        return this;
      }
      public Builder ClearAvailableDocumentSizesADF() {
        PrepareBuilder();
        result.availableDocumentSizesADF_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same accessor set for field 4, the last of the four DocumentSize lists edited in this
      /// file.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesAutoList {
        get { return PrepareBuilder().availableDocumentSizesAuto_; }
      }
      public int AvailableDocumentSizesAutoCount {
        get { return result.AvailableDocumentSizesAutoCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesAuto(int index) {
        return result.GetAvailableDocumentSizesAuto(index);
      }
      public Builder SetAvailableDocumentSizesAuto(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesAuto_[index] = value;
        return this;
      }
      public Builder AddAvailableDocumentSizesAuto(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesAuto_.Add(value);
        return this;
      }
      public Builder AddRangeAvailableDocumentSizesAuto(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.availableDocumentSizesAuto_.Add(values);
        return this;
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
