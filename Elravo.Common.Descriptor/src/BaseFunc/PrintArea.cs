/*
 * Defines an immutable protocol buffer message with three sub-message fields (a RectSize paper
 * size, a Resolution and an ImageableArea) that IsInitialized requires to be present, plus the
 * Builder that creates and edits it. Reading goes through the ParseFrom overloads, which feed
 * bytes or streams into the Builder's MergeFrom(ICodedInputStream) and then build. Writing goes
 * through WriteTo, which first caches the encoded size. The Builder shares a read-only instance
 * (the default or a prototype) until its first change, when PrepareBuilder copies it into a
 * private mutable instance. BuildPartial hands that instance out and marks it read-only again, so
 * any later edit copies first.
 */
using Elravo.Common.Descriptor.Element;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Diagnostics;
using System.IO;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc

{
    /// <summary>
    /// Message value whose fields are set only through its nested Builder, which writes the private
    /// fields directly. Each field pairs a has-flag with a reference that may stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PrintArea : GeneratedMessage<PrintArea, PrintArea.Builder>
    {
        /// <summary>
        /// Private, so instances come only from defaultInstance and from Builder.PrepareBuilder.
        /// </summary>
        private PrintArea() { }

        /// <summary>
        /// Shared empty message with no has-flags set, so it reports IsInitialized false. Builders
        /// start from it, and MergeFrom skips it by reference.
        /// </summary>
        private static readonly PrintArea defaultInstance = new PrintArea().MakeReadOnly();
        /// <summary>
        /// Field names are kept in ordinal sort order rather than field-number order, so MergeFrom
        /// can binary-search them. Each entry lines up with the tag at the same index in
        /// _printAreaFieldTags, and WriteTo indexes into this array by that sorted position.
        /// </summary>
        private static readonly string[] _printAreaFieldNames = new string[] { "imageable_area", "paper_size", "resolution" };
        /// <summary>
        /// Wire tags matching the names above, each being the field number shifted left three bits
        /// plus wire type 2 (length-delimited). For example, imageable_area is field 3, giving
        /// 3*8+2 = 26; paper_size gives 1*8+2 = 10; resolution gives 2*8+2 = 18.
        /// </summary>
        private static readonly uint[] _printAreaFieldTags = new uint[] { 26, 10, 18 };

        public static PrintArea DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override PrintArea DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override PrintArea ThisMessage
        {
            get { return this; }
        }

        /// <summary>
        /// The schema descriptor comes from the separate Proto.PrintArea holder class, and the
        /// Builder's DescriptorForType returns this same object.
        /// </summary>
        public static pbd::MessageDescriptor Descriptor
        {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__Descriptor; }
        }

        /// <summary>
        /// Reflection accessor table, also held by that holder class, which the generic base class
        /// uses to reach fields by descriptor.
        /// </summary>
        protected override pb::FieldAccess.FieldAccessorTable<PrintArea, PrintArea.Builder> InternalFieldAccessors
        {
            get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__FieldAccessorTable; }
        }

        /// <summary>
        /// Field 1. Presence is recorded by the has-flag, not by the reference, because the getter
        /// substitutes RectSize.DefaultInstance when paperSize_ is null.
        /// </summary>
        public const int PaperSizeFieldNumber = 1;
        private bool hasPaperSize;
        private RectSize paperSize_;
        public bool HasPaperSize
        {
            get { return hasPaperSize; }
        }
        public RectSize PaperSize
        {
            // Never returns null: an unset or cleared field reads as the shared RectSize default,
            // so check HasPaperSize to tell an absent field from an empty value.
            get { return paperSize_ ?? RectSize.DefaultInstance; }
        }

        public const int ResolutionFieldNumber = 2;
        private bool hasResolution;
        private Resolution resolution_;
        public bool HasResolution
        {
            get { return hasResolution; }
        }
        public Resolution Resolution
        {
            get { return resolution_ ?? Resolution.DefaultInstance; }
        }

        /// <summary>
        /// Field 3. Like the other two fields, its getter falls back to the type's default instance
        /// when the reference is null.
        /// </summary>
        public const int ImageableAreaFieldNumber = 3;
        private bool hasImageableArea;
        private ImageableArea imageableArea_;
        public bool HasImageableArea
        {
            get { return hasImageableArea; }
        }
        public ImageableArea ImageableArea
        {
            get { return imageableArea_ ?? ImageableArea.DefaultInstance; }
        }

        /// <summary>
        /// True only when all three fields are present. Of the sub-messages, only ImageableArea's
        /// own IsInitialized is consulted, so an incomplete RectSize or Resolution still passes
        /// this check.
        /// </summary>
        public override bool IsInitialized
        {
            get
            {
                if (!hasPaperSize) return false;
                if (!hasResolution) return false;
                if (!hasImageableArea) return false;
                if (!ImageableArea.IsInitialized) return false;
                return true;
            }
        }

        public override void WriteTo(pb::ICodedOutputStream output)
        {
            // Computes and caches the encoded size before any bytes are written. The return value
            // is discarded here; only the cached value matters.
            CalcSerializedSize();
            // field_names is indexed by sorted position: [1] is paper_size, [2] is resolution and
            // [0] is imageable_area, which is why the indices below do not run 1, 2, 3.
            string[] field_names = _printAreaFieldNames;
            // Fields are written in field-number order, each only if its has-flag is set; an
            // absent field writes nothing.
            if (hasPaperSize)
            {
                output.WriteMessage(1, field_names[1], PaperSize);
            }
            if (hasResolution)
            {
                output.WriteMessage(2, field_names[2], Resolution);
            }
            if (hasImageableArea)
            {
                output.WriteMessage(3, field_names[0], ImageableArea);
            }
            // Unrecognized fields kept from parsing are written after the known ones, so they
            // survive a parse-then-write round trip.
            UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 marks the size as not yet computed. Once a size is set, nothing in this class resets
        /// it.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize
        {
            get
            {
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                return CalcSerializedSize();
            }
        }

        /// <summary>
        /// For each present field, adds ComputeMessageSize, which covers the tag, the length prefix
        /// and the nested body. For example, a 5-byte RectSize under field 1 adds 1 tag byte + 1
        /// length byte + 5 = 7. Unknown-field bytes are added last, and the total is cached.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (hasPaperSize)
            {
                size += pb::CodedOutputStream.ComputeMessageSize(1, PaperSize);
            }
            if (hasResolution)
            {
                size += pb::CodedOutputStream.ComputeMessageSize(2, Resolution);
            }
            if (hasImageableArea)
            {
                size += pb::CodedOutputStream.ComputeMessageSize(3, ImageableArea);
            }
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Each ParseFrom overload creates a fresh Builder, merges the whole input into it and
        /// finishes with BuildParsed. The overloads differ only in the input source and in whether
        /// an extension registry is passed.
        /// </summary>
        public static PrintArea ParseFrom(pb::ByteString data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PrintArea ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PrintArea ParseFrom(byte[] data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PrintArea ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PrintArea ParseFrom(Stream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PrintArea ParseFrom(Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// The delimited variants read a length prefix first and consume only that many bytes, so
        /// several messages can be read one after another from the same stream.
        /// </summary>
        public static PrintArea ParseDelimitedFrom(Stream input)
        {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PrintArea ParseDelimitedFrom(Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PrintArea ParseFrom(pb::ICodedInputStream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PrintArea ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Returns the same instance. Read-only status is tracked by the Builder's resultIsReadOnly
        /// flag, not by the message itself.
        /// </summary>
        private PrintArea MakeReadOnly()
        {
            return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// ToBuilder starts a builder that shares this instance until its first edit.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PrintArea prototype)
        {
            return new Builder(prototype);
        }

        /// <summary>
        /// Copy-on-write builder: result points at a shared read-only message until a change is
        /// made, and after that at a private copy that the setters edit in place.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : GeneratedBuilder<PrintArea, Builder>
        {
            /// <summary>
            /// True while result may be shared (the default instance, a prototype, or a message
            /// already returned by BuildPartial) and so must not be modified.
            /// </summary>
            private bool resultIsReadOnly;
            private PrintArea result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            public Builder()
            {
                // Starts by sharing the default instance; nothing is allocated until
                // PrepareBuilder runs.
                result = PrintArea.DefaultInstance;
                resultIsReadOnly = true;
            }

            internal Builder(PrintArea cloneFrom)
            {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Makes result safe to edit: if it is shared, allocates a new message, clears the flag
            /// and merges the old content in. The flag is cleared before MergeFrom so that
            /// MergeFrom's own call to PrepareBuilder finds the copy already writable and does not
            /// recurse. For a default original, MergeFrom returns at once and leaves an empty copy.
            /// </summary>
            private PrintArea PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    PrintArea original = result;
                    result = new PrintArea();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized
            {
                // Checks the current result without copying it.
                get { return result.IsInitialized; }
            }

            protected override PrintArea MessageBeingBuilt
            {
                // Because this goes through PrepareBuilder, base-class code that reaches the
                // message this way always gets a writable copy.
                get { return PrepareBuilder(); }
            }

            public override Builder Clear()
            {
                // Drops any private copy and goes back to sharing the default, so a cleared
                // builder allocates nothing until its next edit.
                result = PrintArea.DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A shared result can also be shared by the clone. A writable result must be copied,
            /// because otherwise both builders would edit the same instance.
            /// </summary>
            public override Builder Clone()
            {
                if (resultIsReadOnly)
                {
                    return new Builder(result);
                }
                else
                {
                    return new Builder().MergeFrom(result);
                }
            }

            public override pbd::MessageDescriptor DescriptorForType
            {
                get { return global::Elravo.Common.Descriptor.BaseFunc.PrintArea.Descriptor; }
            }

            public override global::Elravo.Common.Descriptor.BaseFunc.PrintArea DefaultInstanceForType
            {
                get { return global::Elravo.Common.Descriptor.BaseFunc.PrintArea.DefaultInstance; }
            }

            /// <summary>
            /// Returns result without checking IsInitialized. The flag is set first so that any
            /// later edit on this builder copies, leaving the returned message unchanged; calling
            /// this twice returns the same instance.
            /// </summary>
            public override global::Elravo.Common.Descriptor.BaseFunc.PrintArea BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// Merges a PrintArea field by field; any other message type goes to the base class's
            /// generic merge.
            /// </summary>
            public override Builder MergeFrom(pb::IMessage other)
            {
                if (other is PrintArea)
                {
                    return MergeFrom((PrintArea)other);
                }
                else
                {
                    base.MergeFrom(other);
                    return this;
                }
            }

            public override Builder MergeFrom(PrintArea other)
            {
                // Reference check: merging the empty default changes nothing, so the copy in
                // PrepareBuilder is skipped as well.
                if (other == global::Elravo.Common.Descriptor.BaseFunc.PrintArea.DefaultInstance) return this;
                PrepareBuilder();
                // Only fields present in other are merged. Each goes through its Merge method, so
                // an existing sub-message is combined with the incoming one rather than replaced.
                if (other.HasPaperSize)
                {
                    MergePaperSize(other.PaperSize);
                }
                if (other.HasResolution)
                {
                    MergeResolution(other.Resolution);
                }
                if (other.HasImageableArea)
                {
                    MergeImageableArea(other.ImageableArea);
                }
                this.MergeUnknownFields(other.UnknownFields);
                return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input)
            {
                return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tag after tag until the input ends or an end-group tag appears. Unknown fields
            /// are collected in a builder created lazily from the current UnknownFields and stored
            /// back only on exit, so input with no unknown fields leaves UnknownFields untouched.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
            {
                PrepareBuilder();
                pb::UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name))
                {
                    // A zero tag with a name means the input identified the field by name. The
                    // name is looked up in the sorted name array and mapped to its binary tag; for
                    // example, "resolution" sits at index 2 and becomes 18. Names that are not
                    // found go straight to the unknown set.
                    if(tag == 0 && field_name != null)
                    {
                        int field_ordinal = global::System.Array.BinarySearch(_printAreaFieldNames, field_name, global::System.StringComparer.Ordinal);
                        if(field_ordinal >= 0)
                            tag = _printAreaFieldTags[field_ordinal];
                        else
                        {
                            if (unknownFields == null)
                            {
                                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                            continue;
                        }
                    }
                    switch (tag)
                    {
                        // Reached only for a zero tag with no name, which is not a valid tag.
                        case 0:
                            {
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            }
                        default:
                            {
                                // An end-group tag closes the group this message was read inside.
                                // Parsing stops here and returns to the enclosing reader after
                                // saving any unknown fields.
                                if (pb::WireFormat.IsEndGroupTag(tag))
                                {
                                    if (unknownFields != null)
                                    {
                                        this.UnknownFields = unknownFields.Build();
                                    }
                                    return this;
                                }
                                // Any other tag, including a known field number with an unexpected
                                // wire type (which yields a different tag value), is kept as an
                                // unknown field.
                                if (unknownFields == null)
                                {
                                    unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                                }
                                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                                break;
                            }
                        case 10:
                            {
                                // If a paper size is already present, its current value seeds the
                                // sub-builder, so a repeated occurrence of the field merges into
                                // it instead of replacing it. BuildPartial accepts an incomplete
                                // sub-message, and the property setter also sets the has-flag.
                                global::Elravo.Common.Descriptor.Element.RectSize.Builder subBuilder = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
                                if (result.hasPaperSize)
                                {
                                    subBuilder.MergeFrom(PaperSize);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                PaperSize = subBuilder.BuildPartial();
                                break;
                            }
                        case 18:
                            {
                                global::Elravo.Common.Descriptor.Element.Resolution.Builder subBuilder = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
                                if (result.hasResolution)
                                {
                                    subBuilder.MergeFrom(Resolution);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                Resolution = subBuilder.BuildPartial();
                                break;
                            }
                        case 26:
                            {
                                // Same merge-on-repeat handling. A partial ImageableArea is
                                // accepted here, and only PrintArea.IsInitialized reports it
                                // later.
                                global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.CreateBuilder();
                                if (result.hasImageableArea)
                                {
                                    subBuilder.MergeFrom(ImageableArea);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                ImageableArea = subBuilder.BuildPartial();
                                break;
                            }
                    }
                }

                // Reached at the end of the input; pending unknown fields are stored before
                // returning.
                if (unknownFields != null)
                {
                    this.UnknownFields = unknownFields.Build();
                }
                return this;
            }

            public bool HasPaperSize
            {
                get { return result.hasPaperSize; }
            }
            public global::Elravo.Common.Descriptor.Element.RectSize PaperSize
            {
                get { return result.PaperSize; }
                set { SetPaperSize(value); }
            }
            /// <summary>
            /// Replaces any current value. Null is rejected before PrepareBuilder runs, so a failed
            /// call leaves the builder unchanged.
            /// </summary>
            public Builder SetPaperSize(global::Elravo.Common.Descriptor.Element.RectSize value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasPaperSize = true;
                result.paperSize_ = value;
                return this;
            }
            /// <summary>
            /// Stores the message returned by builderForValue.Build(), not the builder itself.
            /// </summary>
            public Builder SetPaperSize(global::Elravo.Common.Descriptor.Element.RectSize.Builder builderForValue)
            {
                pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasPaperSize = true;
                result.paperSize_ = builderForValue.Build();
                return this;
            }
            /// <summary>
            /// Combines with the current value only when one is present and is not the shared
            /// default; otherwise value is stored as is. For example, with no paper size set,
            /// MergePaperSize(x) behaves like SetPaperSize(x).
            /// </summary>
            public Builder MergePaperSize(global::Elravo.Common.Descriptor.Element.RectSize value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasPaperSize &&
                    result.paperSize_ != global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance)
                {
                    result.paperSize_ = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder(result.paperSize_).MergeFrom(value).BuildPartial();
                }
                else
                {
                    result.paperSize_ = value;
                }
                result.hasPaperSize = true;
                return this;
            }
            /// <summary>
            /// Nulling the reference lets the getter fall back to RectSize.DefaultInstance.
            /// </summary>
            public Builder ClearPaperSize()
            {
                PrepareBuilder();
                result.hasPaperSize = false;
                result.paperSize_ = null;
                return this;
            }

            public bool HasResolution
            {
                get { return result.hasResolution; }
            }
            public global::Elravo.Common.Descriptor.Element.Resolution Resolution
            {
                get { return result.Resolution; }
                set { SetResolution(value); }
            }
            public Builder SetResolution(global::Elravo.Common.Descriptor.Element.Resolution value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasResolution = true;
                result.resolution_ = value;
                return this;
            }
            public Builder SetResolution(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue)
            {
                pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasResolution = true;
                result.resolution_ = builderForValue.Build();
                return this;
            }
            /// <summary>
            /// Follows the same rules as MergePaperSize: merging into an absent or default
            /// resolution stores value directly, and the has-flag ends up true either way.
            /// </summary>
            public Builder MergeResolution(global::Elravo.Common.Descriptor.Element.Resolution value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasResolution &&
                    result.resolution_ != global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance)
                {
                    result.resolution_ = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(result.resolution_).MergeFrom(value).BuildPartial();
                }
                else
                {
                    result.resolution_ = value;
                }
                result.hasResolution = true;
                return this;
            }
            public Builder ClearResolution()
            {
                PrepareBuilder();
                result.hasResolution = false;
                result.resolution_ = null;
                return this;
            }

            public bool HasImageableArea
            {
                get { return result.hasImageableArea; }
            }
            public global::Elravo.Common.Descriptor.BaseFunc.ImageableArea ImageableArea
            {
                get { return result.ImageableArea; }
                set { SetImageableArea(value); }
            }
            public Builder SetImageableArea(global::Elravo.Common.Descriptor.BaseFunc.ImageableArea value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasImageableArea = true;
                result.imageableArea_ = value;
                return this;
            }
            public Builder SetImageableArea(global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.Builder builderForValue)
            {
                pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasImageableArea = true;
                result.imageableArea_ = builderForValue.Build();
                return this;
            }
            /// <summary>
            /// Same pattern. The merged ImageableArea is built with BuildPartial, so an incomplete
            /// result is kept and shows up only through IsInitialized.
            /// </summary>
            public Builder MergeImageableArea(global::Elravo.Common.Descriptor.BaseFunc.ImageableArea value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasImageableArea &&
                    result.imageableArea_ != global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.DefaultInstance)
                {
                    result.imageableArea_ = global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.CreateBuilder(result.imageableArea_).MergeFrom(value).BuildPartial();
                }
                else
                {
                    result.imageableArea_ = value;
                }
                result.hasImageableArea = true;
                return this;
            }
            /// <summary>
            /// After this call, HasImageableArea is false, so PrintArea.IsInitialized fails until
            /// the field is set again.
            /// </summary>
            public Builder ClearImageableArea()
            {
                PrepareBuilder();
                result.hasImageableArea = false;
                result.imageableArea_ = null;
                return this;
            }
        }

        /// <summary>
        /// Reads the holder class's Descriptor and discards the comparison result. The access makes
        /// that class set up its static descriptor data before this type is used.
        /// </summary>
        static PrintArea()
        {
            object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.Descriptor, null);
        }
    }
}
