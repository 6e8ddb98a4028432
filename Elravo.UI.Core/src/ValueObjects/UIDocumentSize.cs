/*
 * Represents a document size choice as either a fixed DocumentSize or automatic detection. The
 * private constructor means only the two factories build one: a size with auto off, or no size
 * with auto on. Equality compares sizes when both sides have one and otherwise compares
 * IsAutoDetection.
 */
using Elravo.Common.Descriptor.Element;
using System;

namespace Elravo.UI.Core.ValueObjects
{
    public class UIDocumentSize : IEquatable<UIDocumentSize>
    {
        public DocumentSize? DocumentSize { get; private set; }

        public bool IsAutoDetection { get; private set; }

        private UIDocumentSize(DocumentSize? documentSize, bool isAutoDetection)
        {
            this.DocumentSize = documentSize;
            this.IsAutoDetection = isAutoDetection;
        }

        public static UIDocumentSize CreateStandardSize(Elravo.Common.Descriptor.Element.DocumentSize documentSize)
        {
            return new UIDocumentSize(documentSize, false);
        }

        public static UIDocumentSize CreateAutoDetectionSize()
        {
            return new UIDocumentSize(null, true);
        }

        public override bool Equals(object obj)
        {
            var other = obj as UIDocumentSize;
            if (other == null)
            {
                return false;
            }

            return this.Equals(other);
        }

        public override int GetHashCode()
        {
            // Both parts enter the hash; a null DocumentSize hashes to zero, so an auto instance
            // hashes as true alone.
            return this.DocumentSize.GetHashCode() ^ this.IsAutoDetection.GetHashCode();
        }

        public bool Equals(UIDocumentSize obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Example: two standard sizes compare by value. Standard against auto falls through to
            // false versus true and is unequal. Two auto instances are equal.
            if (this.DocumentSize.HasValue && obj.DocumentSize.HasValue)
            {
                return this.DocumentSize.GetValueOrDefault() == obj.DocumentSize.GetValueOrDefault();
            }
            return this.IsAutoDetection == obj.IsAutoDetection;
        }
    }
}
