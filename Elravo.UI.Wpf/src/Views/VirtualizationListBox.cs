/*
 * Keeps images loaded only for list items whose containers lie inside the scroll viewport, plus
 * the one item with the tallest height-to-width ratio, and unloads the rest. Loaded finds the
 * ScrollViewer, subscribes to its ScrollChanged and to the ItemsSource's CollectionChanged, and
 * runs a first pass. Each scroll or collection change then reruns HandleVirtualization. Unloaded
 * removes every subscription and re-arms Loaded, so handlers are attached once per load cycle.
 * Subclasses choose the decode width passed to LoadImage.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Wpf.Views.Helper;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views
{
    public abstract class VirtualizationListBox : ListBox
    {
        /// <summary>
        /// The ScrollViewer from the control template; it stays null until one is found in Loaded
        /// or on a later collection change.
        /// </summary>
        private ScrollViewer scrollViewer;
        private INotifyCollectionChanged collection;
        /// <summary>
        /// True while ScrollViewer_ScrollChanged is attached to scrollViewer, which stops a second
        /// subscription when CollectionChanged searches again.
        /// </summary>
        private bool scrollChangedRegistered;

        /// <summary>
        /// Read on every virtualization pass, so a computed override is evaluated again each time.
        /// </summary>
        protected abstract int DecodePixelWidth { get; }

        public VirtualizationListBox()
        {
            Loaded += VirtualizationListBox_Loaded;
            Unloaded += VirtualizationListBox_Unloaded;
            TargetUpdated += VirtualizationListBox_TargetUpdated;
        }

        private void VirtualizationListBox_Loaded(object sender, RoutedEventArgs e)
        {
            scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                scrollChangedRegistered = true;
                // Initial pass: no scroll event has fired yet, so the images visible on first
                // display are loaded here.
                HandleVirtualization(this, scrollViewer, null, DecodePixelWidth);
            }

            UpdateCollectionChangedEvent();

            // Removing before adding leaves exactly one subscription, whether the constructor or
            // the last Unloaded left these handlers attached or detached.
            TargetUpdated -= VirtualizationListBox_TargetUpdated;
            TargetUpdated += VirtualizationListBox_TargetUpdated;
            Unloaded -= VirtualizationListBox_Unloaded;
            Unloaded += VirtualizationListBox_Unloaded;

            // Detaches itself until the next Unloaded attaches it again.
            Loaded -= VirtualizationListBox_Loaded;
        }

        private void VirtualizationListBox_Unloaded(object sender, RoutedEventArgs e)
        {
            if (scrollViewer != null && scrollChangedRegistered)
            {
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
                scrollChangedRegistered = false;
            }
            if (collection != null)
            {
                collection.CollectionChanged -= VirtualizationListBox_CollectionChanged;
            }
            // Every handler is detached and Loaded is attached again, so a control that is
            // unloaded and then reloaded resumes virtualizing.
            TargetUpdated -= VirtualizationListBox_TargetUpdated;
            Unloaded -= VirtualizationListBox_Unloaded;
            Loaded += VirtualizationListBox_Loaded;
        }

        /// <summary>
        /// WPF raises TargetUpdated only for bindings with NotifyOnTargetUpdated set, so a
        /// rebinding of ItemsSource is noticed only when its binding enables that flag.
        /// </summary>
        private void VirtualizationListBox_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            if (e.Property == ItemsSourceProperty)
            {
                UpdateCollectionChangedEvent();
            }
        }

        private void VirtualizationListBox_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Looks for the ScrollViewer again for controls where none was found at Loaded time.
            if (!scrollChangedRegistered)
            {
                scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
                if (scrollViewer != null)
                {
                    scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                    scrollChangedRegistered = true;
                }
            }

            if (scrollViewer != null)
            {
                HandleVirtualization(this, scrollViewer, null, DecodePixelWidth);
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            HandleVirtualization(this, (FrameworkElement)sender, e, DecodePixelWidth);
        }

        /// <summary>
        /// Unsubscribing from the previous source first means a replaced ItemsSource stops driving
        /// passes and the new one is subscribed once. A source that does not implement
        /// INotifyCollectionChanged leaves collection null.
        /// </summary>
        private void UpdateCollectionChangedEvent()
        {
            if (collection != null)
            {
                collection.CollectionChanged -= VirtualizationListBox_CollectionChanged;
            }
            collection = ItemsSource as INotifyCollectionChanged;
            if (collection != null)
            {
                collection.CollectionChanged += VirtualizationListBox_CollectionChanged;
            }
        }

        private static void HandleVirtualization(ListBox listBox, FrameworkElement scrollViewer,
            ScrollChangedEventArgs eventArgs, int decodePixelWidth)
        {
            // The viewport in the scroll viewer's own coordinates, against which the bounds of
            // each container are tested.
            var scrollViewerRect = new Rect(new Point(0, 0), scrollViewer.RenderSize);

            var cnt = 0;
            // Counted over all items; see GetMaxAspectRatioItemIndex.
            var maxAspectItemIndex = GetMaxAspectRatioItemIndex(listBox);

            foreach (var item in listBox.Items)
            {
                var virtualizableItem = item as IVirtualizableImageItem;
                // Null for items without a realized container; those items are skipped but still
                // advance cnt.
                object entry = listBox.ItemContainerGenerator.ContainerFromItem(virtualizableItem);
                if (entry is FrameworkElement child)
                {
                    // Forces layout so the container's RenderSize and position are current before
                    // its bounds are mapped.
                    listBox.UpdateLayout();
                    Rect childRect = child.TransformToAncestor(scrollViewer).TransformBounds(
                        new Rect(new Point(0, 1), child.RenderSize));

                    // cnt and maxAspectItemIndex both count every item, so the two share one
                    // index space.
                    if (cnt == maxAspectItemIndex)
                    {
                        // This item keeps its image even when it is scrolled out of view.
                        if (virtualizableItem.Image == null)
                        {
                            virtualizableItem.LoadImage(decodePixelWidth);
                        }
                    }
                    else if (scrollViewerRect.IntersectsWith(childRect))
                    {
                        // LoadImage is called only when no image is held, so repeated scroll
                        // events do not reload visible items.
                        if (virtualizableItem.Image == null)
                        {
                            virtualizableItem.LoadImage(decodePixelWidth);
                        }
                    }
                    else
                    {
                        // Example: with a viewport 500 pixels high, a container mapped to 600..800
                        // does not intersect it, so its image is released.
                        virtualizableItem.UnloadImage();
                    }
                }

                cnt++;
            }
        }

        /// <summary>
        /// Returns the index, counted over all items, of the largest height/width ratio among
        /// non-empty sizes; the first item wins ties, and the result is -1 when there are none.
        /// For example, sizes 100x140, empty and 100x200 give 2.
        /// </summary>
        private static int GetMaxAspectRatioItemIndex(ListBox listBox)
        {
            // Starting at 0 means any positive ratio replaces it, and -1 is returned when no size
            // yields a positive ratio.
            double aspectRatio = 0;
            var maxAspectRatioItemIndex = -1;
            var i = 0;
            foreach (var item in listBox.Items)
            {
                var imageItem = item as IVirtualizableImageItem;
                var size = imageItem.GetImageSize();
                if (!size.isEmpty())
                {
                    double r = (double)size.Height / (double)size.Width;
                    if (r > aspectRatio)
                    {
                        aspectRatio = r;
                        maxAspectRatioItemIndex = i;
                    }
                }
                i++;
            }
            return maxAspectRatioItemIndex;
        }
    }
}
