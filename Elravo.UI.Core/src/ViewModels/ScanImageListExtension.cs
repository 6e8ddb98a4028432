/*
 * Finds a scan image's position in a list by comparing image paths, and returns the first match or
 * -1.
 */
using Elravo.UI.Core.DisplayObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Core.ViewModels
{
    public static class ScanImageListExtension
    {
        /// <summary>
        /// The target and its path must be non-null, because items are matched by path equality
        /// rather than by reference.
        /// </summary>
        public static int GetTargetIndex(this List<ScanImage> list, ScanImage target)
        {
            int index = -1;

            for (int i = 0; i < list.Count; i++)
            {
                var item = list.ElementAt(i);
                if (target.ScanImagePath.Equals(item.ScanImagePath))
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
    }
}
