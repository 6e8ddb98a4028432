/*
 * Pairs a copy layout with a layout orientation and gives the pair value equality. Two instances
 * with the same layout and orientation are equal and hash alike, so they match in sets, dictionary
 * keys and List.Contains.
 */
using Elravo.Common.Descriptor.Element;
using System;

namespace Elravo.UI.Core.ValueObjects
{
    public class UICopyLayout : IEquatable<UICopyLayout>
    {
        public CopyLayout CustomCopyLayout { get; set; }
        public CopyLayoutOrientation CustomLayoutOrientation { get; set; }

        public UICopyLayout(CopyLayout copyLayout, CopyLayoutOrientation layoutOrientation)
        {
            CustomCopyLayout = copyLayout;
            CustomLayoutOrientation = layoutOrientation;
        }


        public override bool Equals(object obj)
        {
            // A null argument or one of any other type fails this pattern match, so the method
            // returns false.
            if (!(obj is UICopyLayout uiCopyLayout))
            {
                return false;
            }

            return Equals(uiCopyLayout);
        }

        public override int GetHashCode()
        {
            // XOR of the two member hashes, so two pairs that Equals treats as equal always
            // produce the same hash.
            return CustomCopyLayout.GetHashCode() ^ CustomLayoutOrientation.GetHashCode();
        }

        public bool Equals(UICopyLayout obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Compares both members with ==, and both must match for the pair to count as equal.
            return (CustomCopyLayout == obj.CustomCopyLayout) && (CustomLayoutOrientation == obj.CustomLayoutOrientation);
        }
    }
}
