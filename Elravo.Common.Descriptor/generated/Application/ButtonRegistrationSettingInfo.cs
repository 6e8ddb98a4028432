// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ButtonRegistrationSettingInfo : pb::GeneratedMessage<ButtonRegistrationSettingInfo, ButtonRegistrationSettingInfo.Builder> {
    /// <summary>
    /// Private constructor: instances come only from the static default instance or from a Builder,
    /// so a message handed out cannot be mutated through its public members.
    /// </summary>
    private ButtonRegistrationSettingInfo() { }
    /// <summary>
    /// Shared, empty, frozen instance. Builders start from it and copy on write, and MergeFrom
    /// treats a reference to it as having nothing to merge, so it must never be changed.
    /// </summary>
    private static readonly ButtonRegistrationSettingInfo defaultInstance = new ButtonRegistrationSettingInfo().MakeReadOnly();
    /// <summary>
    /// Field names sorted by ordinal string order, not by field number, so the parser can
    /// binary-search them. For example, "is_f..." sorts before "is_s...". The tag at each index of
    /// the next array must stay aligned with the name at the same index.
    /// </summary>
    private static readonly string[] _buttonRegistrationSettingInfoFieldNames = new string[] { "button_registration_settings", "is_firsttime_ews_guidance", "is_set_button_registration" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type. 18 is field 2
    /// length-delimited (2*8+2), 24 is field 3 varint (3*8+0), and 8 is field 1 varint (1*8+0).
    /// Each tag sits at the index of its name above.
    /// </summary>
    private static readonly uint[] _buttonRegistrationSettingInfoFieldTags = new uint[] { 18, 24, 8 };
    public static ButtonRegistrationSettingInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ButtonRegistrationSettingInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the generic base class hand back the concrete message type without a cast.
    /// </summary>
    protected override ButtonRegistrationSettingInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by the Proto holder type. Reading it from there also triggers that
    /// type's static setup.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__Descriptor; }
    }

    /// <summary>
    /// Accessor table the base class uses for reflection-style field access. It comes from the same
    /// holder as the descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ButtonRegistrationSettingInfo, ButtonRegistrationSettingInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class ButtonRegistrationSetting : pb::GeneratedMessage<ButtonRegistrationSetting, ButtonRegistrationSetting.Builder> {
        /// <summary>
        /// Private for the same reason as the outer message: only the default instance and the
        /// Builder create instances.
        /// </summary>
        private ButtonRegistrationSetting() { }
        private static readonly ButtonRegistrationSetting defaultInstance = new ButtonRegistrationSetting().MakeReadOnly();
        /// <summary>
        /// Sorted ordinally: "button_number" precedes "button_registration_param" because 'n' sorts
        /// before 'r'. The parser depends on this order for its binary search.
        /// </summary>
        private static readonly string[] _buttonRegistrationSettingFieldNames = new string[] { "button_number", "button_registration_param" };
        /// <summary>
        /// 8 is field 1 as varint (1*8+0) and 18 is field 2 as a length-delimited message (2*8+2).
        /// Both are aligned index by index with the name array.
        /// </summary>
        private static readonly uint[] _buttonRegistrationSettingFieldTags = new uint[] { 8, 18 };
        public static ButtonRegistrationSetting DefaultInstance {
          get { return defaultInstance; }
        }

        public override ButtonRegistrationSetting DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override ButtonRegistrationSetting ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<ButtonRegistrationSetting, ButtonRegistrationSetting.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__FieldAccessorTable; }
        }

        /// <summary>
        /// Presence is tracked separately from the value, so an explicit 0 and an unset number can
        /// be told apart through HasButtonNumber.
        /// </summary>
        public const int ButtonNumberFieldNumber = 1;
        private bool hasButtonNumber;
        private int buttonNumber_ = 0;
        public bool HasButtonNumber {
          get { return hasButtonNumber; }
        }
        public int ButtonNumber {
          get { return buttonNumber_; }
        }

        public const int ButtonRegistrationParamFieldNumber = 2;
        private bool hasButtonRegistrationParam;
        /// <summary>
        /// Null until set or parsed. The getter below substitutes the Workflow default instance, so
        /// callers never see null.
        /// </summary>
        private global::Elravo.Common.Descriptor.Workflow.Workflow buttonRegistrationParam_;
        public bool HasButtonRegistrationParam {
          get { return hasButtonRegistrationParam; }
        }
        public global::Elravo.Common.Descriptor.Workflow.Workflow ButtonRegistrationParam {
          // Returns the empty default when unset, so use HasButtonRegistrationParam to tell
          // "absent" from "present but empty".
          get { return buttonRegistrationParam_ ?? global::Elravo.Common.Descriptor.Workflow.Workflow.DefaultInstance; }
        }

        /// <summary>
        /// Both fields are required. The message counts as initialized only when both are set and
        /// the nested Workflow reports itself initialized too.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasButtonNumber) return false;
            if (!hasButtonRegistrationParam) return false;
            if (HasButtonRegistrationParam) {
              if (!ButtonRegistrationParam.IsInitialized) return false;
            }
            return true;
          }
        }

        /// <summary>
        /// Sizes are computed first so the memoized sizes of this message and of the nested
        /// Workflow are ready for length prefixes. Fields go out in field-number order, then any
        /// unknown fields kept from parsing, so those survive a round trip.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _buttonRegistrationSettingFieldNames;
          if (hasButtonNumber) {
            output.WriteInt32(1, field_names[0], ButtonNumber);
          }
          if (hasButtonRegistrationParam) {
            output.WriteMessage(2, field_names[1], ButtonRegistrationParam);
          }
          UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 means "not computed yet"; a computed size is always 0 or more. The cache is never
        /// reset, which relies on the message staying unchanged once built.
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
        /// Adds each present field's tag plus payload. Example: ButtonNumber 5 costs 1 tag byte and
        /// 1 varint byte, so 2 bytes. A negative number is sign-extended to a 10-byte varint,
        /// giving 11. The nested Workflow adds its tag, a length varint and its own size.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasButtonNumber) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ButtonNumber);
          }
          if (hasButtonRegistrationParam) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ButtonRegistrationParam);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Every ParseFrom overload merges into a fresh builder and ends with BuildParsed.
        /// BuildParsed rejects input that leaves a required field unset instead of returning a
        /// partial message.
        /// </summary>
        public static ButtonRegistrationSetting ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length prefix, then exactly that many bytes. This lets several messages
        /// be read one after another from one stream.
        /// </summary>
        public static ButtonRegistrationSetting ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ButtonRegistrationSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Nothing to freeze: this message has no repeated field, so making it read-only just
        /// returns it.
        /// </summary>
        private ButtonRegistrationSetting MakeReadOnly() {
          return this;
        }

        /// <summary>
        /// CreateBuilder(prototype) and ToBuilder wrap the existing instance without copying it.
        /// Copying waits until the first change through the builder.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(ButtonRegistrationSetting prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<ButtonRegistrationSetting, Builder> {
          /// <summary>
          /// Lets the generic base builder return this concrete builder type from chained calls.
          /// </summary>
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Starts by sharing the default instance. resultIsReadOnly makes the first mutation copy
          /// it rather than write into it.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// Shares the given message read-only, so ToBuilder is cheap and the source message stays
          /// untouched.
          /// </summary>
          internal Builder(ButtonRegistrationSetting cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// True while result is shared: with the default instance, with a prototype, or with a
          /// message already returned from BuildPartial. Every mutator calls PrepareBuilder before
          /// writing.
          /// </summary>
          private bool resultIsReadOnly;
          private ButtonRegistrationSetting result;

          /// <summary>
          /// Copy-on-write step: on the first mutation after sharing, swaps in a new private
          /// instance and merges the shared one into it. The flag is cleared before MergeFrom, so
          /// the PrepareBuilder call inside MergeFrom does not copy again. If the shared one is the
          /// default instance, MergeFrom returns at once and the fresh instance stays empty.
          /// </summary>
          private ButtonRegistrationSetting PrepareBuilder() {
            if (resultIsReadOnly) {
              ButtonRegistrationSetting original = result;
              result = new ButtonRegistrationSetting();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          /// <summary>
          /// Checks the current result, shared or private, without copying it.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          /// <summary>
          /// Base-class code that reads or writes the message goes through here, so it always gets
          /// a private, writable instance.
          /// </summary>
          protected override ButtonRegistrationSetting MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Resets by pointing back at the shared default instead of clearing fields one by one.
          /// No allocation happens until the next change.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A shared result can simply be shared again by the clone. A private one is copied by
          /// merging it into a new builder, so the two builders never write to the same instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Descriptor; }
          }

          public override ButtonRegistrationSetting DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.DefaultInstance; }
          }

          /// <summary>
          /// Marks the result as shared and returns it. A later setter on this builder copies
          /// first, so the returned message keeps its values. No required-field check happens here.
          /// </summary>
          public override ButtonRegistrationSetting BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// Messages of any other type are merged by the base class through their descriptors.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is ButtonRegistrationSetting) {
              return MergeFrom((ButtonRegistrationSetting) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Merges by protobuf rules. A present ButtonNumber overwrites (3 merged with 7 gives 7),
          /// a present Workflow is merged field by field, and unknown fields are added. The default
          /// instance is skipped by reference because it has nothing set.
          /// </summary>
          public override Builder MergeFrom(ButtonRegistrationSetting other) {
            if (other == global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasButtonNumber) {
              ButtonNumber = other.ButtonNumber;
            }
            if (other.HasButtonRegistrationParam) {
              MergeButtonRegistrationParam(other.ButtonRegistrationParam);
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads tags until the input ends or an end-group tag appears. Unknown fields go into a
          /// builder created only when first needed. That builder is seeded with the unknown fields
          /// already kept, so earlier unknown data is not lost.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Text-style inputs report tag 0 together with a field name. The name is mapped to
              // its wire tag through the sorted name array; an unrecognised name is stored as an
              // unknown field.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_buttonRegistrationSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _buttonRegistrationSettingFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 without a field name is never valid in the binary format, so parsing stops
                // with an error.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message when it is read as a group. Unknown fields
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
                // ReadInt32 fills the value and returns whether it read one, and that result
                // becomes the presence flag.
                case 8: {
                  result.hasButtonNumber = input.ReadInt32(ref result.buttonNumber_);
                  break;
                }
                // If field 2 appears more than once, each occurrence is merged into the earlier
                // value instead of replacing it, as protobuf requires for message fields.
                // BuildPartial keeps the nested message even if its required fields are still
                // missing at this point.
                case 18: {
                  global::Elravo.Common.Descriptor.Workflow.Workflow.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.Workflow.CreateBuilder();
                  if (result.hasButtonRegistrationParam) {
                    subBuilder.MergeFrom(ButtonRegistrationParam);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  ButtonRegistrationParam = subBuilder.BuildPartial();
                  break;
                }
              }
            }

            // Stored once at the end of the loop, after every unknown field has been gathered.
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          public bool HasButtonNumber {
            get { return result.hasButtonNumber; }
          }
          /// <summary>
          /// Reading does not copy; only the setter goes through PrepareBuilder.
          /// </summary>
          public int ButtonNumber {
            get { return result.ButtonNumber; }
            set { SetButtonNumber(value); }
          }
          public Builder SetButtonNumber(int value) {
            PrepareBuilder();
            result.hasButtonNumber = true;
            result.buttonNumber_ = value;
            return this;
          }
          /// <summary>
          /// Resets the value to 0 as well as clearing the flag, so the getter matches a message
          /// where the field was never set.
          /// </summary>
          public Builder ClearButtonNumber() {
            PrepareBuilder();
            result.hasButtonNumber = false;
            result.buttonNumber_ = 0;
            return this;
          }

          public bool HasButtonRegistrationParam {
            get { return result.hasButtonRegistrationParam; }
          }
          public global::Elravo.Common.Descriptor.Workflow.Workflow ButtonRegistrationParam {
            get { return result.ButtonRegistrationParam; }
            set { SetButtonRegistrationParam(value); }
          }
          /// <summary>
          /// Null is rejected up front; ClearButtonRegistrationParam is the way to unset the field.
          /// </summary>
          public Builder SetButtonRegistrationParam(global::Elravo.Common.Descriptor.Workflow.Workflow value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasButtonRegistrationParam = true;
            result.buttonRegistrationParam_ = value;
            return this;
          }
          /// <summary>
          /// Calls Build on the given builder, which, unlike BuildPartial, checks the Workflow's
          /// required fields before the value is stored.
          /// </summary>
          public Builder SetButtonRegistrationParam(global::Elravo.Common.Descriptor.Workflow.Workflow.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasButtonRegistrationParam = true;
            result.buttonRegistrationParam_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// If a non-default Workflow is already present, the two are merged field by field
          /// through a temporary builder. Otherwise the given value is stored as it is. Example:
          /// existing has field A set and value has field B set, so the result has both.
          /// </summary>
          public Builder MergeButtonRegistrationParam(global::Elravo.Common.Descriptor.Workflow.Workflow value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasButtonRegistrationParam &&
                result.buttonRegistrationParam_ != global::Elravo.Common.Descriptor.Workflow.Workflow.DefaultInstance) {
                result.buttonRegistrationParam_ = global::Elravo.Common.Descriptor.Workflow.Workflow.CreateBuilder(result.buttonRegistrationParam_).MergeFrom(value).BuildPartial();
            } else {
              result.buttonRegistrationParam_ = value;
            }
            result.hasButtonRegistrationParam = true;
            return this;
          }
          /// <summary>
          /// Sets the field to null; the message getter then falls back to the Workflow default
          /// instance.
          /// </summary>
          public Builder ClearButtonRegistrationParam() {
            PrepareBuilder();
            result.hasButtonRegistrationParam = false;
            result.buttonRegistrationParam_ = null;
            return this;
          }

        }
        /// <summary>
        /// Reading the holder's descriptor forces that type's static initialization before any
        /// instance of this type is used. That initialization provides the descriptor and accessor
        /// fields read above. The comparison result itself is ignored.
        /// </summary>
        static ButtonRegistrationSetting() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.Descriptor, null);
        }
      }

    }
    #endregion

    /// <summary>
    /// Field 1 on the wire (tag 8), even though its name is last in the sorted name array.
    /// </summary>
    public const int IsSetButtonRegistrationFieldNumber = 1;
    private bool hasIsSetButtonRegistration;
    private bool isSetButtonRegistration_ = false;
    public bool HasIsSetButtonRegistration {
      get { return hasIsSetButtonRegistration; }
    }
    public bool IsSetButtonRegistration {
      get { return isSetButtonRegistration_; }
    }

    public const int ButtonRegistrationSettingsFieldNumber = 2;
    /// <summary>
    /// The list is private to the instance until it is built. MakeReadOnly then freezes it, so
    /// later additions to this list fail.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting> buttonRegistrationSettings_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting> ButtonRegistrationSettingsList {
      // Callers get a read-only view; changes go through the Builder.
      get { return pbc::Lists.AsReadOnly(buttonRegistrationSettings_); }
    }
    public int ButtonRegistrationSettingsCount {
      get { return buttonRegistrationSettings_.Count; }
    }
    /// <summary>
    /// The index must be between 0 and Count-1.
    /// </summary>
    public global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting GetButtonRegistrationSettings(int index) {
      return buttonRegistrationSettings_[index];
    }

    public const int IsFirsttimeEwsGuidanceFieldNumber = 3;
    private bool hasIsFirsttimeEwsGuidance;
    private bool isFirsttimeEwsGuidance_ = false;
    public bool HasIsFirsttimeEwsGuidance {
      get { return hasIsFirsttimeEwsGuidance; }
    }
    public bool IsFirsttimeEwsGuidance {
      get { return isFirsttimeEwsGuidance_; }
    }

    /// <summary>
    /// Both boolean fields are required. The list may be empty, but every element must itself be
    /// initialized, so one element without a button number makes the whole message uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIsSetButtonRegistration) return false;
        if (!hasIsFirsttimeEwsGuidance) return false;
        foreach (global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting element in ButtonRegistrationSettingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Field names are looked up by position in the sorted array, so field 1 uses index 2 and field
    /// 3 uses index 1. An empty list writes nothing. Each element is written as its own tagged,
    /// length-prefixed entry, in list order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _buttonRegistrationSettingInfoFieldNames;
      if (hasIsSetButtonRegistration) {
        output.WriteBool(1, field_names[2], IsSetButtonRegistration);
      }
      if (buttonRegistrationSettings_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], buttonRegistrationSettings_);
      }
      if (hasIsFirsttimeEwsGuidance) {
        output.WriteBool(3, field_names[1], IsFirsttimeEwsGuidance);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Same -1 sentinel as the nested message; the cache is valid only because a built message does
    /// not change.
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
    /// Example: both booleans set and an empty list gives 2 + 2 = 4 bytes, each a one-byte tag plus
    /// a one-byte value. Each list element adds its tag, its length varint and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIsSetButtonRegistration) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsSetButtonRegistration);
      }
      foreach (global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting element in ButtonRegistrationSettingsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasIsFirsttimeEwsGuidance) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsFirsttimeEwsGuidance);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload parses into a fresh builder and ends with BuildParsed, which fails when
    /// either required boolean is missing.
    /// </summary>
    public static ButtonRegistrationSettingInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The stream must start with a varint length covering exactly one message.
    /// </summary>
    public static ButtonRegistrationSettingInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ButtonRegistrationSettingInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so a built message cannot change. It runs both from BuildPartial
    /// and when the default instance is created.
    /// </summary>
    private ButtonRegistrationSettingInfo MakeReadOnly() {
      buttonRegistrationSettings_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ButtonRegistrationSettingInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ButtonRegistrationSettingInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default; the first change copies it through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ButtonRegistrationSettingInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ButtonRegistrationSettingInfo result;

      /// <summary>
      /// Same copy-on-write as the nested builder. Here the fresh instance also brings a new,
      /// unfrozen list, and MergeFrom copies the elements of the frozen list into it. The list of
      /// an already built message is therefore never touched again.
      /// </summary>
      private ButtonRegistrationSettingInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ButtonRegistrationSettingInfo original = result;
          result = new ButtonRegistrationSettingInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ButtonRegistrationSettingInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default; the next change copies it into a new instance with an empty
      /// list.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the clone. A private one is copied, so the two builders
      /// never append to the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Descriptor; }
      }

      public override ButtonRegistrationSettingInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list through MakeReadOnly and marks the result shared. A later change on this
      /// builder starts from a copy.
      /// </summary>
      public override ButtonRegistrationSettingInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ButtonRegistrationSettingInfo) {
          return MergeFrom((ButtonRegistrationSettingInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Booleans present in other overwrite the current values. List elements are appended after
      /// the existing ones: [a] merged with [b, c] gives [a, b, c]. Unknown fields are added. The
      /// default instance is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(ButtonRegistrationSettingInfo other) {
        if (other == global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsSetButtonRegistration) {
          IsSetButtonRegistration = other.IsSetButtonRegistration;
        }
        if (other.buttonRegistrationSettings_.Count != 0) {
          result.buttonRegistrationSettings_.Add(other.buttonRegistrationSettings_);
        }
        if (other.HasIsFirsttimeEwsGuidance) {
          IsFirsttimeEwsGuidance = other.IsFirsttimeEwsGuidance;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Same read loop as the nested builder. Names from text-style input map to tags through the
      /// sorted name array, tag 0 without a name is rejected, an end-group tag returns early, and
      /// anything unrecognised is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_buttonRegistrationSettingInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _buttonRegistrationSettingInfoFieldTags[field_ordinal];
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
            // Field 1 as varint; the returned flag marks it present.
            case 8: {
              result.hasIsSetButtonRegistration = input.ReadBool(ref result.isSetButtonRegistration_);
              break;
            }
            // Each field 2 occurrence appends one element, in input order. The nested default
            // instance serves as the prototype for building each parsed element.
            case 18: {
              input.ReadMessageArray(tag, field_name, result.buttonRegistrationSettings_, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 3 as varint; like field 1, the presence flag comes from the read.
            case 24: {
              result.hasIsFirsttimeEwsGuidance = input.ReadBool(ref result.isFirsttimeEwsGuidance_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIsSetButtonRegistration {
        get { return result.hasIsSetButtonRegistration; }
      }
      public bool IsSetButtonRegistration {
        get { return result.IsSetButtonRegistration; }
        set { SetIsSetButtonRegistration(value); }
      }
      /// <summary>
      /// Sets both the value and the presence flag, so an explicit false still counts as set for
      /// IsInitialized.
      /// </summary>
      public Builder SetIsSetButtonRegistration(bool value) {
        PrepareBuilder();
        result.hasIsSetButtonRegistration = true;
        result.isSetButtonRegistration_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to false as well as clearing the flag, so the getter matches an unset
      /// field.
      /// </summary>
      public Builder ClearIsSetButtonRegistration() {
        PrepareBuilder();
        result.hasIsSetButtonRegistration = false;
        result.isSetButtonRegistration_ = false;
        return this;
      }

      /// <summary>
      /// PrepareBuilder runs first, so the returned list belongs to this builder and can be changed
      /// directly. After BuildPartial that list is frozen, so the property must be read again to
      /// get the new private copy.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting> ButtonRegistrationSettingsList {
        get { return PrepareBuilder().buttonRegistrationSettings_; }
      }
      /// <summary>
      /// Count and indexed reads go straight to the current result without copying it.
      /// </summary>
      public int ButtonRegistrationSettingsCount {
        get { return result.ButtonRegistrationSettingsCount; }
      }
      public global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting GetButtonRegistrationSettings(int index) {
        return result.GetButtonRegistrationSettings(index);
      }
      /// <summary>
      /// Replaces an element that already exists. The index must be in range, so this cannot grow
      /// the list.
      /// </summary>
      public Builder SetButtonRegistrationSettings(int index, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.buttonRegistrationSettings_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the element with Build, which checks its required fields, and then replaces the
      /// element at the index.
      /// </summary>
      public Builder SetButtonRegistrationSettings(int index, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.buttonRegistrationSettings_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end after rejecting null.
      /// </summary>
      public Builder AddButtonRegistrationSettings(global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.buttonRegistrationSettings_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the element with Build before appending it, so an element missing a required field
      /// is not added this way.
      /// </summary>
      public Builder AddButtonRegistrationSettings(global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.buttonRegistrationSettings_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values after the existing elements, in enumeration order.
      /// </summary>
      public Builder AddRangeButtonRegistrationSettings(scg::IEnumerable<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting> values) {
        PrepareBuilder();
        result.buttonRegistrationSettings_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; a message built earlier keeps its own frozen
      /// elements.
      /// </summary>
      public Builder ClearButtonRegistrationSettings() {
        PrepareBuilder();
        result.buttonRegistrationSettings_.Clear();
        return this;
      }

      public bool HasIsFirsttimeEwsGuidance {
        get { return result.hasIsFirsttimeEwsGuidance; }
      }
      public bool IsFirsttimeEwsGuidance {
        get { return result.IsFirsttimeEwsGuidance; }
        set { SetIsFirsttimeEwsGuidance(value); }
      }
      /// <summary>
      /// Marks the field present even when the value is false.
      /// </summary>
      public Builder SetIsFirsttimeEwsGuidance(bool value) {
        PrepareBuilder();
        result.hasIsFirsttimeEwsGuidance = true;
        result.isFirsttimeEwsGuidance_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to false as well as clearing the flag.
      /// </summary>
      public Builder ClearIsFirsttimeEwsGuidance() {
        PrepareBuilder();
        result.hasIsFirsttimeEwsGuidance = false;
        result.isFirsttimeEwsGuidance_ = false;
        return this;
      }

    }
    /// <summary>
    /// Same forced initialization of the Proto holder as in the nested message, so the descriptor
    /// and accessor fields are ready before first use.
    /// </summary>
    static ButtonRegistrationSettingInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
