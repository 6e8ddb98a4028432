/*
 * Defines an image-scaling parameter protocol buffer message and its Builder. The message holds a
 * list of source files, an output directory, a nested file-name rule, and horizontal and vertical
 * ratios. The static ParseFrom overloads feed input into a new Builder's MergeFrom loop and finish
 * with BuildParsed. Serialization runs through WriteTo and the memoized SerializedSize. The
 * Builder shares a read-only message until its first mutation, when PrepareBuilder copies it, so a
 * message it has already handed out is not changed through it. IsInitialized requires all four
 * singular fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.Editor {
  [DebuggerNonUserCode]
  public sealed partial class ImageScalingParam : pb::GeneratedMessage<ImageScalingParam, ImageScalingParam.Builder> {
    /// <summary>
    /// The shared empty instance. The Builder starts from it, MergeFrom(ImageScalingParam) returns
    /// early on it by reference comparison, and Clear resets to it.
    /// </summary>
    private static readonly ImageScalingParam defaultInstance = new ImageScalingParam().MakeReadOnly();

    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom looks names up with Array.BinarySearch.
    /// WriteTo indexes it by position: 0 horizontal, 1 directory, 2 rule, 3 src, 4 vertical.
    /// </summary>
    private static readonly string[] _imageScalingParamFieldNames = new string[] { "horizontal_ratio", "output_directory", "output_file_name_rule", "src_file", "vertical_ratio" };

    /// <summary>
    /// Parallel to the names array; each entry is (field number &lt;&lt; 3) | wire type. For
    /// example, src_file is 1&lt;&lt;3|2 = 10 (length-delimited) and horizontal_ratio is
    /// 5&lt;&lt;3|1 = 41 (64-bit).
    /// </summary>
    private static readonly uint[] _imageScalingParamFieldTags = new uint[] { 41, 26, 34, 10, 49 };

    static ImageScalingParam() {
      // Reading the static Descriptor of the Proto holder class forces that class's static
      // initializer to run before this type is used. The comparison result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Editor.Proto.ImageScalingParam.Descriptor, null);
    }

    private ImageScalingParam() {
    }

    public static ImageScalingParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ImageScalingParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ImageScalingParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Editor.Proto.ImageScalingParam.internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ImageScalingParam, ImageScalingParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Editor.Proto.ImageScalingParam.internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__FieldAccessorTable; }
    }

    public const int SrcFileFieldNumber = 1;
    /// <summary>
    /// Repeated field 1. MakeReadOnly freezes this list when a message is built, so after that
    /// point only a Builder copy can change it.
    /// </summary>
    private pbc::PopsicleList<string> srcFile_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SrcFileList {
      // Wraps the list read-only so callers of a built message cannot edit it; the Builder's
      // SrcFileList exposes the mutable list instead.
      get { return pbc::Lists.AsReadOnly(srcFile_); }
    }
    public int SrcFileCount {
      get { return srcFile_.Count; }
    }
    public string GetSrcFile(int index) {
      return srcFile_[index];
    }

    public const int OutputDirectoryFieldNumber = 3;
    private bool hasOutputDirectory;
    /// <summary>
    /// Defaults to the empty string while unset; HasOutputDirectory, not the value, tells whether
    /// the field was present.
    /// </summary>
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    public const int OutputFileNameRuleFieldNumber = 4;
    private bool hasOutputFileNameRule;
    private global::Elravo.Common.Descriptor.Element.FileNameRule outputFileNameRule_;
    public bool HasOutputFileNameRule {
      get { return hasOutputFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
      // A null backing field means unset or cleared, and the getter then substitutes
      // FileNameRule.DefaultInstance, so callers never receive null.
      get { return outputFileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }

    public const int HorizontalRatioFieldNumber = 5;
    private bool hasHorizontalRatio;
    private double horizontalRatio_;
    public bool HasHorizontalRatio {
      get { return hasHorizontalRatio; }
    }
    public double HorizontalRatio {
      get { return horizontalRatio_; }
    }

    public const int VerticalRatioFieldNumber = 6;
    private bool hasVerticalRatio;
    private double verticalRatio_;
    public bool HasVerticalRatio {
      get { return hasVerticalRatio; }
    }
    public double VerticalRatio {
      get { return verticalRatio_; }
    }

    /// <summary>
    /// All four singular fields must be set, and the nested rule must itself be initialized;
    /// src_file may be empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOutputDirectory) return false;
        if (!hasOutputFileNameRule) return false;
        if (!hasHorizontalRatio) return false;
        if (!hasVerticalRatio) return false;
        if (!OutputFileNameRule.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _imageScalingParamFieldNames;
      // Fields are written in field-number order (1, 3, 4, 5, 6) and only when present, followed
      // by any unknown fields kept from parsing.
      if (srcFile_.Count > 0) {
        output.WriteStringArray(1, field_names[3], srcFile_);
      }
      if (hasOutputDirectory) {
        output.WriteString(3, field_names[1], OutputDirectory);
      }
      if (hasOutputFileNameRule) {
        output.WriteMessage(4, field_names[2], OutputFileNameRule);
      }
      if (hasHorizontalRatio) {
        output.WriteDouble(5, field_names[0], HorizontalRatio);
      }
      if (hasVerticalRatio) {
        output.WriteDouble(6, field_names[4], VerticalRatio);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed". SerializedSize and CalcSerializedSize both return the cached
    /// value once it is set.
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

      size = 0;
      {
        int dataSize = 0;
        // Strings are measured without their tag here, because every element of field 1 uses tag
        // 10. That tag fits in one varint byte, so the next lines add one byte per element; for
        // example, three entries of 4 bytes each cost 3×(1+4) = 15 bytes.
        foreach (string element in SrcFileList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * srcFile_.Count;
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(3, OutputDirectory);
      }
      if (hasOutputFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, OutputFileNameRule);
      }
      if (hasHorizontalRatio) {
        size += pb::CodedOutputStream.ComputeDoubleSize(5, HorizontalRatio);
      }
      if (hasVerticalRatio) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, VerticalRatio);
      }
      // Unknown fields retained from parsing are counted so the size matches exactly what WriteTo
      // emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ImageScalingParam ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload finishes with BuildParsed rather than BuildPartial, so the
      // library's initialization check applies to parsed data.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ImageScalingParam ParseDelimitedFrom(Stream input) {
      // The delimited forms read a length prefix first, which lets several messages be read one
      // after another from a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ImageScalingParam ParseDelimitedFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageScalingParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the repeated list and returns the same instance. BuildPartial calls this as the
    /// message leaves the Builder.
    /// </summary>
    private ImageScalingParam MakeReadOnly() {
      srcFile_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ImageScalingParam prototype) {
      return new Builder(prototype);
    }
    
    [DebuggerNonUserCode]
    public sealed partial class Builder : pb::GeneratedBuilder<ImageScalingParam, Builder> {
      /// <summary>
      /// When true, result may be shared with DefaultInstance, a prototype or a built message, and
      /// must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ImageScalingParam result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the prototype without copying. The first mutating call copies it through
      /// PrepareBuilder.
      /// </summary>
      internal Builder(ImageScalingParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write: on the first write after construction, Clear or BuildPartial, this swaps in
      /// a fresh message and merges the old contents into it. Every setter calls this first, so
      /// earlier built messages stay unchanged.
      /// </summary>
      private ImageScalingParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ImageScalingParam original = result;
          result = new ImageScalingParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ImageScalingParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, because result may
      /// already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging, so
      /// the two builders do not write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Editor.ImageScalingParam.Descriptor; }
      }
      public override ImageScalingParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Editor.ImageScalingParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and freezes its list before returning it. A later setter on this
      /// builder therefore copies it first, and repeated calls without changes return the same
      /// instance.
      /// </summary>
      public override ImageScalingParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ImageScalingParam) {
          return MergeFrom((ImageScalingParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ImageScalingParam other) {
        // Merging the default instance would add nothing. The reference check skips the copy that
        // PrepareBuilder would otherwise make.
        if (other == global::Elravo.Common.Descriptor.Editor.ImageScalingParam.DefaultInstance) return this;
        PrepareBuilder();
        // Repeated entries are appended after the existing ones; singular scalars below are
        // overwritten only where other has them set.
        if (other.srcFile_.Count != 0) {
          result.srcFile_.Add(other.srcFile_);
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        if (other.HasOutputFileNameRule) {
          // The nested rule is merged field by field rather than replaced. See
          // MergeOutputFileNameRule.
          MergeOutputFileNameRule(other.OutputFileNameRule);
        }
        if (other.HasHorizontalRatio) {
          HorizontalRatio = other.HorizontalRatio;
        }
        if (other.HasVerticalRatio) {
          VerticalRatio = other.VerticalRatio;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, seeded with the current unknown fields, and assigned back only when
        // something unknown was read.
        UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that identifies fields by name. The name
          // is mapped to its numeric tag, and unrecognised names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_imageScalingParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _imageScalingParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A plain zero tag is never valid on the wire.
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. The loop
              // stops there, returning after storing any unknown fields gathered so far.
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
              // Appends to the existing list, so repeated occurrences of field 1 accumulate.
              input.ReadStringArray(tag, field_name, result.srcFile_);
              break;
            }
            case 26: {
              // ReadString's return value becomes the has-flag, and the value is written straight
              // into result, which PrepareBuilder made mutable at the start.
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
            case 34: {
              // When field 4 occurs more than once, its contents are merged into the rule already
              // read rather than replacing it, which is how protocol buffers treat a repeated
              // singular message field.
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              if (result.hasOutputFileNameRule) {
                subBuilder.MergeFrom(OutputFileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial is used so that a partially filled nested rule does not stop parsing;
              // completeness is checked later through IsInitialized.
              OutputFileNameRule = subBuilder.BuildPartial();
              break;
            }
            case 41: {
              result.hasHorizontalRatio = input.ReadDouble(ref result.horizontalRatio_);
              break;
            }
            case 49: {
              result.hasVerticalRatio = input.ReadDouble(ref result.verticalRatio_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      

      #region Repeated, Scalar, Enum, and Message Properties
      public pbc::IPopsicleList<string> SrcFileList {
        // Returns the mutable list itself after copy-on-write, so edits made through it change
        // this builder directly.
        get { return PrepareBuilder().srcFile_; }
      }
      public int SrcFileCount {
        // Read-only accessors use result as it is; reading needs no copy.
        get { return result.SrcFileCount; }
      }
      public string GetSrcFile(int index) {
        return result.GetSrcFile(index);
      }
      public Builder SetSrcFile(int index, string value) {
        // A null element is rejected before the copy-on-write step, so a failed call leaves the
        // builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.srcFile_[index] = value;
        return this;
      }
      public Builder AddSrcFile(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.srcFile_.Add(value);
        return this;
      }
      public Builder AddRangeSrcFile(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.srcFile_.Add(values);
        return this;
      }
      public Builder ClearSrcFile() {
        PrepareBuilder();
        result.srcFile_.Clear();
        return this;
      }

      public bool HasOutputDirectory {
        get { return result.hasOutputDirectory; }
      }
      public string OutputDirectory {
        get { return result.OutputDirectory; }
        set { SetOutputDirectory(value); }
      }
      public Builder SetOutputDirectory(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputDirectory = true;
        result.outputDirectory_ = value;
        return this;
      }
      public Builder ClearOutputDirectory() {
        PrepareBuilder();
        result.hasOutputDirectory = false;
        // Clearing restores the unset state: the flag goes false and the value returns to the
        // empty-string default.
        result.outputDirectory_ = "";
        return this;
      }

      public bool HasOutputFileNameRule {
        get { return result.hasOutputFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
        get { return result.OutputFileNameRule; }
        set { SetOutputFileNameRule(value); }
      }
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        result.outputFileNameRule_ = value;
        return this;
      }
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        // The nested builder is finished with Build, not BuildPartial, before being stored.
        result.outputFileNameRule_ = builderForValue.Build();
        return this;
      }
      public Builder MergeOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default rule is already present; otherwise value is stored as it
        // is. For example, with no rule set, merging R simply stores R.
        if (result.hasOutputFileNameRule &&
            result.outputFileNameRule_ != global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) {
          result.outputFileNameRule_ = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder(result.outputFileNameRule_).MergeFrom(value).BuildPartial();
        } else {
          result.outputFileNameRule_ = value;
        }
        result.hasOutputFileNameRule = true;
        return this;
      }
      public Builder ClearOutputFileNameRule() {
        PrepareBuilder();
        result.hasOutputFileNameRule = false;
        // Null rather than the default instance, so the OutputFileNameRule getter falls back to
        // FileNameRule.DefaultInstance.
        result.outputFileNameRule_ = null;
        return this;
      }

      public bool HasHorizontalRatio {
        get { return result.hasHorizontalRatio; }
      }
      public double HorizontalRatio {
        get { return result.HorizontalRatio; }
        set { SetHorizontalRatio(value); }
      }
      /// <summary>
      /// No range check is applied, so any double is stored, including zero, negative values and
      /// NaN.
      /// </summary>
      public Builder SetHorizontalRatio(double value) {
        PrepareBuilder();
        result.hasHorizontalRatio = true;
        result.horizontalRatio_ = value;
        return this;
      }
      public Builder ClearHorizontalRatio() {
        PrepareBuilder();
        result.hasHorizontalRatio = false;
        // The flag, not the value, records absence; 0 is only the default returned while unset.
        result.horizontalRatio_ = 0D;
        return this;
      }

      public bool HasVerticalRatio {
        get { return result.hasVerticalRatio; }
      }
      public double VerticalRatio {
        get { return result.VerticalRatio; }
        set { SetVerticalRatio(value); }
      }
      /// <summary>
      /// No range check is applied, so any double is stored, including zero, negative values and
      /// NaN.
      /// </summary>
      public Builder SetVerticalRatio(double value) {
        PrepareBuilder();
        result.hasVerticalRatio = true;
        result.verticalRatio_ = value;
        return this;
      }
      public Builder ClearVerticalRatio() {
        PrepareBuilder();
        result.hasVerticalRatio = false;
        // Clearing restores the unset state: the flag goes false and the value returns to its 0
        // default.
        result.verticalRatio_ = 0D;
        return this;
      }
      #endregion
    }
  }
}
