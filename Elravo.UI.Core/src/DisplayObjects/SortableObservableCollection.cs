/*
 * Keeps its order on Add by inserting each item before the first element whose comparison with it
 * is less than or equal to zero, or at the end if none is; the constructor's initial list keeps
 * its given order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// 要素を追加した時に並び替えをします。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        private readonly Comparison<T> comparison;

        /// <summary>
        /// Hides the base Add, so only calls made through this type sort; calls through a
        /// base-typed reference append instead.
        /// </summary>
        public new void Add(T item)
        {
            int index = 0;

            foreach (T currItem in new List<T>(this))
            {
                // ≦(小なりイコール)で挿入することで同じ順序の要素を追加するとき後から追加した方が後に表示されるように配置
                if (comparison(item, currItem) <= 0)
                {
                    this.Insert(index, item);
                    return;
                }

                index++;
            }

            this.Insert(index, item);
        }

        public SortableObservableCollection(IEnumerable<T> defaultList, Comparison<T> comparison)
            : base(defaultList)
        {
            this.comparison = comparison;
        }
    }
}
