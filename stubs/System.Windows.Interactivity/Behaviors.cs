// Stands in for the Blend SDK's System.Windows.Interactivity: Behavior<T> and Interaction.Behaviors, which attach a behaviour to an element.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
[assembly: XmlnsPrefix("http://schemas.microsoft.com/expression/2010/interactivity", "i")]

namespace System.Windows.Interactivity
{
    /// <summary>Logic attached to one element: OnAttached when it joins the element's Behaviors, OnDetaching when it leaves.</summary>
    public abstract class Behavior : DependencyObject
    {
        private readonly Type associatedType;

        internal Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, AssociatedObject)) return;
            if (AssociatedObject != null) throw new InvalidOperationException("The behavior is attached to another object already");
            if (dependencyObject != null && !associatedType.IsInstanceOfType(dependencyObject))
                throw new InvalidOperationException(GetType().Name + " attaches only to " + associatedType.Name);
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            if (AssociatedObject == null) return;
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T)) { }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    /// <summary>The behaviours of one element; adding one attaches it to the element, removing one detaches it.</summary>
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // FreezableCollection.Clear raises Reset with no OldItems, so cleared behaviours stay
            // attached here, while the Blend SDK collection detaches them.
            if (e.OldItems != null) foreach (Behavior behavior in e.OldItems) behavior.Detach();
            // A behaviour added twice is silently ignored by Attach here, whereas the Blend SDK
            // collection throws InvalidOperationException for a duplicate item.
            if (e.NewItems != null) foreach (Behavior behavior in e.NewItems) behavior.Attach(owner);
        }

        protected override Freezable CreateInstanceCore() => new BehaviorCollection(owner);
    }

    public static partial class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>The element's behaviours (XAML: i:Interaction.Behaviors), created on first use.</summary>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
