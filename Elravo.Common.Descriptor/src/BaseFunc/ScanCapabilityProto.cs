/*
 * Fluent mutators and readers for the builder of the ScanCapability protocol buffer message; every
 * change is written into the shared result message that the builder is filling. Each mutating
 * method calls PrepareBuilder before touching result and returns the builder itself, so calls can
 * be chained; counts, indexed getters and has flags read result directly without that step.
 * Repeated fields get an indexed Set, Add, AddRange, Clear and a live list view, with no has flag.
 * Singular message fields keep a has flag and a value that Set, Merge and Clear always change
 * together, and the enum-like command version gets only Set and Clear.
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
      #region Constructors
      #endregion

      #region Accessors
      /// <summary>
      /// Replaces the element at an existing position of the repeated unavailable-document-size
      /// list and never appends. With 2 elements, index 0 or 1 replaces an entry, and index 2 is
      /// not an append. A null value is rejected by ThrowIfNull.
      /// </summary>
      public Builder SetUnavailableDocumentSizesForEachFunction(int index, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction value) {
        // The null check runs before PrepareBuilder. A rejected value therefore returns before
        // result is prepared or changed, and the same order is used in every guarded setter below.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder is turned into a message with Build() at this call, and that message is
      /// stored. Build checks that the element is initialized, unlike the BuildPartial used by the
      /// Merge methods further down.
      /// </summary>
      public Builder SetUnavailableDocumentSizesForEachFunction(int index, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end with no duplicate check. Adding the same element twice to a list of 3
      /// leaves 5 entries, two of them equal.
      /// </summary>
      public Builder AddUnavailableDocumentSizesForEachFunction(global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_.Add(value);
        return this;
      }
      /// <summary>
      /// Same as the message overload, but the element is produced by builderForValue.Build() at
      /// this moment before it is appended.
      /// </summary>
      public Builder AddUnavailableDocumentSizesForEachFunction(global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in enumeration order through the list's range Add. This
      /// method has no ThrowIfNull of its own, so whatever that Add does with its input governs the
      /// outcome.
      /// </summary>
      public Builder AddRangeUnavailableDocumentSizesForEachFunction(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction> values) {
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list with Clear rather than assigning a new one. Repeated fields have no has
      /// flag, so an empty list is the only unset state a reader can observe.
      /// </summary>
      public Builder ClearUnavailableDocumentSizesForEachFunction() {
        PrepareBuilder();
        result.unavailableDocumentSizesForEachFunction_.Clear();
        return this;
      }
      /// <summary>
      /// Calls PrepareBuilder before handing out the field. The caller gets the list held by the
      /// message under construction, and edits made through it go straight into result without
      /// passing through the Set and Add methods.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesNotSupportedDuplexList { 
        get { return PrepareBuilder().documentSizesNotSupportedDuplex_; } 
      }
      /// <summary>
      /// A pure read on result, so it skips PrepareBuilder; the other Count properties and indexed
      /// getters here follow the same rule.
      /// </summary>
      public int DocumentSizesNotSupportedDuplexCount {
        get { return result.DocumentSizesNotSupportedDuplexCount; } 
      }
      /// <summary>
      /// Reads through result's accessor. The index must lie between 0 and count minus 1.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizesNotSupportedDuplex(int index) {
        return result.GetDocumentSizesNotSupportedDuplex(index);
      }
      /// <summary>
      /// Unlike the message-typed setters above, this overload has no ThrowIfNull guard; the value
      /// is written to the given index as is. The index must already exist, because this replaces
      /// and does not append.
      /// </summary>
      public Builder SetDocumentSizesNotSupportedDuplex(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.documentSizesNotSupportedDuplex_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends one DocumentSize at the end; duplicates are kept, so the list can hold the same
      /// size more than once.
      /// </summary>
      public Builder AddDocumentSizesNotSupportedDuplex(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.documentSizesNotSupportedDuplex_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every element of values in order using the list's range Add, after preparing
      /// result.
      /// </summary>
      public Builder AddRangeDocumentSizesNotSupportedDuplex(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.documentSizesNotSupportedDuplex_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the duplex list in place; the field has no has flag, so count returns to 0 and
      /// nothing else changes.
      /// </summary>
      public Builder ClearDocumentSizesNotSupportedDuplex() {
        PrepareBuilder();
        result.documentSizesNotSupportedDuplex_.Clear();
        return this;
      }
      /// <summary>
      /// Reports the flag that Set, Merge and Clear maintain, not whether the value is null or
      /// default. After SetPaperSettingPosition(DefaultInstance) this is still true.
      /// </summary>
      public bool HasPaperSettingPosition {
        get { return result.hasPaperSettingPosition; }
      }
      /// <summary>
      /// The setter goes through SetPaperSettingPosition, so assigning null throws and assigning
      /// any value raises the has flag. The getter reads result's own property.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition PaperSettingPosition {
        get { return result.PaperSettingPosition; }
        set { SetPaperSettingPosition(value); }
      }
      public Builder SetPaperSettingPosition(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The flag is raised before the value is stored. Both writes happen together in every Set
        // overload, so Has and the stored value never disagree after a call returns.
        result.hasPaperSettingPosition = true;
        result.paperSettingPosition_ = value;
        return this;
      }
      public Builder SetPaperSettingPosition(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPaperSettingPosition = true;
        result.paperSettingPosition_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value into the current paper setting position instead of replacing it, when one
      /// is already present. Null is rejected first.
      /// </summary>
      public Builder MergePaperSettingPosition(global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only a field that is set and not the shared DefaultInstance is merged field by field.
        // Otherwise, merging into an empty message would yield value itself, so value is stored
        // directly without a builder round trip.
        if (result.hasPaperSettingPosition &&
            result.paperSettingPosition_ != global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance) {
          // Builds a copy of the existing message, merges value into it and finishes with
          // BuildPartial, which skips the required-field check. If the current value has field a=1
          // and value has b=2, the result holds both; if both set the same scalar, value's setting
          // wins.
          result.paperSettingPosition_ = global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.CreateBuilder(result.paperSettingPosition_).MergeFrom(value).BuildPartial();
        } else {
          result.paperSettingPosition_ = value;
        }
        // Raised after either branch, so a Merge on an unset field behaves like Set and leaves Has
        // true.
        result.hasPaperSettingPosition = true;
        return this;
      }
      /// <summary>
      /// Drops the flag and stores null rather than the default instance. Readers should consult
      /// HasPaperSettingPosition rather than compare the value.
      /// </summary>
      public Builder ClearPaperSettingPosition() {
        PrepareBuilder();
        result.hasPaperSettingPosition = false;
        result.paperSettingPosition_ = null;
        return this;
      }
      /// <summary>
      /// Live view of the repeated color tone defaults. PrepareBuilder runs first, so edits through
      /// this list change result directly.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> ColorToneDefaultList { 
        get { return PrepareBuilder().colorToneDefault_; } 
      }
      public int ColorToneDefaultCount {
        get { return result.ColorToneDefaultCount; } 
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault GetColorToneDefault(int index) {
        return result.GetColorToneDefault(index);
      }
      /// <summary>
      /// Replaces the element at an existing index; null is rejected by ThrowIfNull before result
      /// is prepared.
      /// </summary>
      public Builder SetColorToneDefault(int index, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.colorToneDefault_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder overload calls Build() now, which requires the element to be initialized, and
      /// stores the message it returns at the given index.
      /// </summary>
      public Builder SetColorToneDefault(int index, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.colorToneDefault_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends one ColorToneDefault at the end, with no duplicate check.
      /// </summary>
      public Builder AddColorToneDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.colorToneDefault_.Add(value);
        return this;
      }
      public Builder AddColorToneDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.colorToneDefault_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Range append in enumeration order, with no null check in this method itself.
      /// </summary>
      public Builder AddRangeColorToneDefault(scg::IEnumerable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> values) {
        PrepareBuilder();
        result.colorToneDefault_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the color tone list in place. The separate TruegrayToneDefault list, which uses
      /// the same element type, is not affected.
      /// </summary>
      public Builder ClearColorToneDefault() {
        PrepareBuilder();
        result.colorToneDefault_.Clear();
        return this;
      }
      /// <summary>
      /// Has flag for the mono threshold default. It is separate from the other ParameterRange
      /// fields, each of which keeps its own flag.
      /// </summary>
      public bool HasMonoThresholdDefault {
        get { return result.hasMonoThresholdDefault; }
      }
      /// <summary>
      /// The setter delegates to SetMonoThresholdDefault, so null throws and the flag is raised.
      /// </summary>
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange MonoThresholdDefault {
        get { return result.MonoThresholdDefault; }
        set { SetMonoThresholdDefault(value); }
      }
      /// <summary>
      /// Stores value and raises the flag; both writes follow the null check and PrepareBuilder.
      /// </summary>
      public Builder SetMonoThresholdDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMonoThresholdDefault = true;
        result.monoThresholdDefault_ = value;
        return this;
      }
      public Builder SetMonoThresholdDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMonoThresholdDefault = true;
        result.monoThresholdDefault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing, non-default mono threshold range with BuildPartial, or stores
      /// value directly when the field is unset or holds DefaultInstance. Either way the flag ends
      /// up true.
      /// </summary>
      public Builder MergeMonoThresholdDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMonoThresholdDefault &&
            result.monoThresholdDefault_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
          result.monoThresholdDefault_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.monoThresholdDefault_).MergeFrom(value).BuildPartial();
        } else {
          result.monoThresholdDefault_ = value;
        }
        result.hasMonoThresholdDefault = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and stores null; the other ParameterRange fields keep their values.
      /// </summary>
      public Builder ClearMonoThresholdDefault() {
        PrepareBuilder();
        result.hasMonoThresholdDefault = false;
        result.monoThresholdDefault_ = null;
        return this;
      }
      /// <summary>
      /// Has flag for the error diffusion brightness default, kept independently of the contrast
      /// default that shares the ParameterRange type.
      /// </summary>
      public bool HasErrorDiffusionBrightnessDefault {
        get { return result.hasErrorDiffusionBrightnessDefault; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange ErrorDiffusionBrightnessDefault {
        get { return result.ErrorDiffusionBrightnessDefault; }
        set { SetErrorDiffusionBrightnessDefault(value); }
      }
      /// <summary>
      /// Same pattern as the mono threshold setter: null check, PrepareBuilder, then raise the flag
      /// and store the value.
      /// </summary>
      public Builder SetErrorDiffusionBrightnessDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorDiffusionBrightnessDefault = true;
        result.errorDiffusionBrightnessDefault_ = value;
        return this;
      }
      public Builder SetErrorDiffusionBrightnessDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrorDiffusionBrightnessDefault = true;
        result.errorDiffusionBrightnessDefault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If brightness is already set to a non-default range, value is merged into a copy with
      /// BuildPartial, so unset parts of value keep the old settings; otherwise value replaces the
      /// field.
      /// </summary>
      public Builder MergeErrorDiffusionBrightnessDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrorDiffusionBrightnessDefault &&
            result.errorDiffusionBrightnessDefault_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
          result.errorDiffusionBrightnessDefault_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.errorDiffusionBrightnessDefault_).MergeFrom(value).BuildPartial();
        } else {
          result.errorDiffusionBrightnessDefault_ = value;
        }
        result.hasErrorDiffusionBrightnessDefault = true;
        return this;
      }
      /// <summary>
      /// Resets only the brightness flag and value; the contrast default is stored in separate
      /// fields and is untouched.
      /// </summary>
      public Builder ClearErrorDiffusionBrightnessDefault() {
        PrepareBuilder();
        result.hasErrorDiffusionBrightnessDefault = false;
        result.errorDiffusionBrightnessDefault_ = null;
        return this;
      }
      /// <summary>
      /// Has flag for the error diffusion contrast default; it is raised by Set and Merge and
      /// dropped only by ClearErrorDiffusionContrastDefault.
      /// </summary>
      public bool HasErrorDiffusionContrastDefault {
        get { return result.hasErrorDiffusionContrastDefault; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange ErrorDiffusionContrastDefault {
        get { return result.ErrorDiffusionContrastDefault; }
        set { SetErrorDiffusionContrastDefault(value); }
      }
      /// <summary>
      /// Null is rejected before any change; then the flag is raised and the range stored.
      /// </summary>
      public Builder SetErrorDiffusionContrastDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorDiffusionContrastDefault = true;
        result.errorDiffusionContrastDefault_ = value;
        return this;
      }
      public Builder SetErrorDiffusionContrastDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrorDiffusionContrastDefault = true;
        result.errorDiffusionContrastDefault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge rule as for the other ParameterRange fields: a field-wise merge when the current
      /// value is set and not DefaultInstance, otherwise a plain replace.
      /// </summary>
      public Builder MergeErrorDiffusionContrastDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrorDiffusionContrastDefault &&
            result.errorDiffusionContrastDefault_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
          result.errorDiffusionContrastDefault_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.errorDiffusionContrastDefault_).MergeFrom(value).BuildPartial();
        } else {
          result.errorDiffusionContrastDefault_ = value;
        }
        result.hasErrorDiffusionContrastDefault = true;
        return this;
      }
      /// <summary>
      /// Clears the contrast flag and nulls the value.
      /// </summary>
      public Builder ClearErrorDiffusionContrastDefault() {
        PrepareBuilder();
        result.hasErrorDiffusionContrastDefault = false;
        result.errorDiffusionContrastDefault_ = null;
        return this;
      }
      /// <summary>
      /// Live view of the repeated truegray tone defaults. It holds the same ColorToneDefault type
      /// as ColorToneDefaultList but is a distinct list, so changes here never show up there.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> TruegrayToneDefaultList { 
        get { return PrepareBuilder().truegrayToneDefault_; } 
      }
      public int TruegrayToneDefaultCount {
        get { return result.TruegrayToneDefaultCount; } 
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault GetTruegrayToneDefault(int index) {
        return result.GetTruegrayToneDefault(index);
      }
      /// <summary>
      /// Replaces an existing truegray element; index must be below TruegrayToneDefaultCount, and
      /// null is rejected.
      /// </summary>
      public Builder SetTruegrayToneDefault(int index, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.truegrayToneDefault_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message produced by Build() at call time; Build requires the element to be
      /// initialized.
      /// </summary>
      public Builder SetTruegrayToneDefault(int index, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.truegrayToneDefault_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end of the truegray list; the same element may appear more than once.
      /// </summary>
      public Builder AddTruegrayToneDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.truegrayToneDefault_.Add(value);
        return this;
      }
      public Builder AddTruegrayToneDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.truegrayToneDefault_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Range append into the truegray list only, in enumeration order.
      /// </summary>
      public Builder AddRangeTruegrayToneDefault(scg::IEnumerable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> values) {
        PrepareBuilder();
        result.truegrayToneDefault_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the truegray list; the color tone list keeps its entries.
      /// </summary>
      public Builder ClearTruegrayToneDefault() {
        PrepareBuilder();
        result.truegrayToneDefault_.Clear();
        return this;
      }
      /// <summary>
      /// Has flag for the edge cut default, maintained by the Set, Merge and Clear methods below.
      /// </summary>
      public bool HasEdgeCutDefault {
        get { return result.hasEdgeCutDefault; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault EdgeCutDefault {
        get { return result.EdgeCutDefault; }
        set { SetEdgeCutDefault(value); }
      }
      /// <summary>
      /// Null check, PrepareBuilder, then raise the flag and store the message.
      /// </summary>
      public Builder SetEdgeCutDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEdgeCutDefault = true;
        result.edgeCutDefault_ = value;
        return this;
      }
      public Builder SetEdgeCutDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEdgeCutDefault = true;
        result.edgeCutDefault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a set, non-default edge cut with BuildPartial, so the result is not checked
      /// for required fields; otherwise value is stored as is. The flag ends true in both cases.
      /// </summary>
      public Builder MergeEdgeCutDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEdgeCutDefault &&
            result.edgeCutDefault_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.DefaultInstance) {
          result.edgeCutDefault_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.CreateBuilder(result.edgeCutDefault_).MergeFrom(value).BuildPartial();
        } else {
          result.edgeCutDefault_ = value;
        }
        result.hasEdgeCutDefault = true;
        return this;
      }
      /// <summary>
      /// Drops the flag and stores null rather than EdgeCutDefault.DefaultInstance.
      /// </summary>
      public Builder ClearEdgeCutDefault() {
        PrepareBuilder();
        result.hasEdgeCutDefault = false;
        result.edgeCutDefault_ = null;
        return this;
      }
      /// <summary>
      /// Has flag for the moire filter default, which is another independent ParameterRange field.
      /// </summary>
      public bool HasMoireFilterDefault {
        get { return result.hasMoireFilterDefault; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange MoireFilterDefault {
        get { return result.MoireFilterDefault; }
        set { SetMoireFilterDefault(value); }
      }
      /// <summary>
      /// Stores the moire filter range after the null check and raises its flag.
      /// </summary>
      public Builder SetMoireFilterDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMoireFilterDefault = true;
        result.moireFilterDefault_ = value;
        return this;
      }
      public Builder SetMoireFilterDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMoireFilterDefault = true;
        result.moireFilterDefault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field-wise merge with BuildPartial into an existing non-default range; otherwise a plain
      /// replace. Has is true afterwards.
      /// </summary>
      public Builder MergeMoireFilterDefault(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMoireFilterDefault &&
            result.moireFilterDefault_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
          result.moireFilterDefault_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.moireFilterDefault_).MergeFrom(value).BuildPartial();
        } else {
          result.moireFilterDefault_ = value;
        }
        result.hasMoireFilterDefault = true;
        return this;
      }
      /// <summary>
      /// Clears only the moire filter flag and value.
      /// </summary>
      public Builder ClearMoireFilterDefault() {
        PrepareBuilder();
        result.hasMoireFilterDefault = false;
        result.moireFilterDefault_ = null;
        return this;
      }
      /// <summary>
      /// Live view of the per-function unavailable functions list, obtained through PrepareBuilder
      /// so edits land in result.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction> UnavailableFunctionsForEachFunctionList { 
        get { return PrepareBuilder().unavailableFunctionsForEachFunction_; } 
      }
      public int UnavailableFunctionsForEachFunctionCount {
        get { return result.UnavailableFunctionsForEachFunctionCount; } 
      }
      public global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction GetUnavailableFunctionsForEachFunction(int index) {
        return result.GetUnavailableFunctionsForEachFunction(index);
      }
      /// <summary>
      /// Replaces an existing element; index must already exist, and null is rejected.
      /// </summary>
      public Builder SetUnavailableFunctionsForEachFunction(int index, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the element built by builderForValue.Build() at the given index.
      /// </summary>
      public Builder SetUnavailableFunctionsForEachFunction(int index, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end of the unavailable functions list, with no duplicate check.
      /// </summary>
      public Builder AddUnavailableFunctionsForEachFunction(global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_.Add(value);
        return this;
      }
      public Builder AddUnavailableFunctionsForEachFunction(global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Range append in enumeration order; this method does no null check of its own.
      /// </summary>
      public Builder AddRangeUnavailableFunctionsForEachFunction(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction> values) {
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in place; being repeated, the field has no has flag to reset.
      /// </summary>
      public Builder ClearUnavailableFunctionsForEachFunction() {
        PrepareBuilder();
        result.unavailableFunctionsForEachFunction_.Clear();
        return this;
      }
      /// <summary>
      /// Has flag for the low speed mode parameter; it stays true after Set or Merge until Clear.
      /// </summary>
      public bool HasLowSpeedModeParameter {
        get { return result.hasLowSpeedModeParameter; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter LowSpeedModeParameter {
        get { return result.LowSpeedModeParameter; }
        set { SetLowSpeedModeParameter(value); }
      }
      /// <summary>
      /// Null check, PrepareBuilder, then raise the flag and store the message.
      /// </summary>
      public Builder SetLowSpeedModeParameter(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLowSpeedModeParameter = true;
        result.lowSpeedModeParameter_ = value;
        return this;
      }
      public Builder SetLowSpeedModeParameter(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLowSpeedModeParameter = true;
        result.lowSpeedModeParameter_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When the parameter is already set and not DefaultInstance, value is merged into a copy
      /// with BuildPartial; otherwise value is stored directly.
      /// </summary>
      public Builder MergeLowSpeedModeParameter(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLowSpeedModeParameter &&
            result.lowSpeedModeParameter_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.DefaultInstance) {
          result.lowSpeedModeParameter_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.CreateBuilder(result.lowSpeedModeParameter_).MergeFrom(value).BuildPartial();
        } else {
          result.lowSpeedModeParameter_ = value;
        }
        result.hasLowSpeedModeParameter = true;
        return this;
      }
      /// <summary>
      /// Drops the flag and stores null for the low speed mode parameter.
      /// </summary>
      public Builder ClearLowSpeedModeParameter() {
        PrepareBuilder();
        result.hasLowSpeedModeParameter = false;
        result.lowSpeedModeParameter_ = null;
        return this;
      }
      /// <summary>
      /// Has flag for the command version. It is the only way to tell an explicitly set Unknown
      /// from a cleared field.
      /// </summary>
      public bool HasCommandVersion {
        get { return result.hasCommandVersion; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanCommandVersion CommandVersion {
        get { return result.CommandVersion; }
        set { SetCommandVersion(value); }
      }
      /// <summary>
      /// There is no null check and no Merge for this field; the value is stored directly and the
      /// flag is raised.
      /// </summary>
      public Builder SetCommandVersion(global::Elravo.Common.Descriptor.Element.ScanCommandVersion value) {
        PrepareBuilder();
        result.hasCommandVersion = true;
        result.commandVersion_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the value to ScanCommandVersion.Unknown rather than null. After
      /// Clear, reading the value gives Unknown, the same as SetCommandVersion(Unknown), and only
      /// HasCommandVersion shows the difference: false here, true after the Set.
      /// </summary>
      public Builder ClearCommandVersion() {
        PrepareBuilder();
        result.hasCommandVersion = false;
        result.commandVersion_ = global::Elravo.Common.Descriptor.Element.ScanCommandVersion.Unknown;
        return this;
      }
      #endregion
    }
  }
  #endregion
  
}
#endregion Designer generated code
