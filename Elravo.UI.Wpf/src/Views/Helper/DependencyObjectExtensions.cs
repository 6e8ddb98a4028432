/*
 * Extension methods that walk WPF element trees. They go upward through the visual or logical tree
 * to the nearest ancestor of a type, and downward through the visual tree to children and
 * descendants. The downward methods are lazy iterators built on VisualTreeHelper: Descendants
 * recurses through Children, and the generic overloads filter those same sequences by type. The
 * starting element itself is never returned by any of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Helper
{
    [SuppressMessage("Major Code Smell", "S4136:Method overloads should be grouped together", Justification = "<保留中>")]
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Visualツリーから、指定した型の親コントロールを取得します。
        /// </summary>
        /// <typeparam name="T">親コントロールの型。</typeparam>
        /// <returns>指定した型の最初の親コントロール。見つからない場合はnull。</returns>
        [SuppressMessage("Maintainability", "CA1508:Avoid dead conditional code", Justification = "This is a false positive.")]
        public static T? FindVisualAncestor<T>(this DependencyObject target)
                where T : DependencyObject
        {
            // Checks only the parent and then recurses from it, so the target is never a
            // candidate; reaching the visual root, where there is no parent, yields null. A null
            // target throws at once because this method is not an iterator.
            if (target is not null)
            {
                var parent = VisualTreeHelper.GetParent(target);
                if (parent is null)
                {
                    return default; // 該当するコントロールがツリーになかった場合はnullを返します。
                }

                // 探しているコントロールが見つかったら、そのコントロールを返します。
                return parent is T ? (T)parent : FindVisualAncestor<T>(parent);
            }

            throw new System.ArgumentNullException(nameof(target));
        }

        /// <summary>
        /// Loops over LogicalTreeHelper parents, starting above depObj, until an object of type T
        /// is found or the root is passed, in which case the result is null.
        /// </summary>
        public static T? FindLogicalAncestor<T>(this DependencyObject depObj) where T : class
        {
            DependencyObject? obj = depObj;
            try
            {
                do
                {
                    obj = LogicalTreeHelper.GetParent(obj);
                } while ((obj is not null) && (obj is not T));
                return obj as T;
            }
            finally
            {
                obj = null;
                depObj = null;
            }
        }

        #region descendant

        /// <summary>
        /// 指定した要素の子要素のコレクションを取得します。
        /// </summary>
        /// <param name="target">ターゲット要素。</param>
        /// <returns>子要素の列挙子。</returns>
        [SuppressMessage("Performance", "HAA0401:Possible allocation of reference type enumerator", Justification = "Wrong condition")]
        public static IEnumerable<DependencyObject> Children(this DependencyObject target)
        {
            // Because this is an iterator, the null check and the ArgumentNullException run only
            // when enumeration starts, not at the call.
            if (target is not null)
            {
                var childrenCount = VisualTreeHelper.GetChildrenCount(target);
                for (var i = 0; i < childrenCount; i++)
                {
                    yield return VisualTreeHelper.GetChild(target, i);
                }
            }
            else
            {
                throw new ArgumentNullException(nameof(target));
            }
        }


        /// <summary>
        /// 指定した要素の子孫要素のコレクションを取得します。
        /// </summary>
        /// <param name="target">ターゲット要素。</param>
        /// <returns>子孫要素の列挙子。</returns>
        public static IEnumerable<DependencyObject> Descendants(this DependencyObject target)
        {
            if (target is not null)
            {

                // Pre-order depth-first: each child is yielded before its own subtree, so for Grid
                // > Border > Button the order is Border, then Button. Each level adds a nested
                // iterator, so cost grows with tree depth.
                foreach (var child in target.Children())
                {
                    yield return child;
                    foreach (var innerChild in child.Descendants())
                    {
                        yield return innerChild;
                    }
                }
            }
            else
            {
                throw new ArgumentNullException(nameof(target));
            }
        }

        /// <summary>
        /// 指定した要素の子要素のコレクションを取得します。
        /// </summary>
        /// <param name="obj">ターゲット要素。</param>
        /// <returns>子要素の列挙子。</returns>
        public static IEnumerable<T> Children<T>(this DependencyObject obj)
            where T : DependencyObject
        {
            return obj.Children().OfType<T>();
        }


        /// <summary>
        /// 指定した要素の子孫要素のコレクションを取得します。
        /// </summary>
        /// <param name="obj">ターゲット要素。</param>
        /// <returns>子孫要素の列挙子。</returns>
        public static IEnumerable<T> Descendants<T>(this DependencyObject obj)
            where T : DependencyObject
        {
            // OfType only filters the output, and nodes of other types are still walked, so a
            // Button under a Border is still found.
            return obj.Descendants().OfType<T>();
        }
        #endregion
    }
}
