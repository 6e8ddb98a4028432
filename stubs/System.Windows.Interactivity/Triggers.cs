// Stands in for the Blend SDK's System.Windows.Interactivity triggers: Interaction.Triggers, EventTrigger, TriggerAction and InvokeCommandAction, which run a command when an element raises an event.
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    /// <summary>Something a trigger does when it fires; attached to the trigger's element while the trigger is.</summary>
    public abstract class TriggerAction : Freezable
    {
        private readonly Type associatedType;

        internal TriggerAction(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// Unlike the Blend SDK, which throws InvalidOperationException when an action already
        /// attached to one element is attached to another, this stub just replaces
        /// AssociatedObject.
        /// </summary>
        internal void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != null && !associatedType.IsInstanceOfType(dependencyObject))
                throw new InvalidOperationException(GetType().Name + " attaches only to " + associatedType.Name);
            AssociatedObject = dependencyObject;
        }

        internal void Detach() => AssociatedObject = null;

        /// <summary>
        /// Always calls Invoke; the Blend SDK's TriggerAction has an IsEnabled property and skips
        /// Invoke when it is false.
        /// </summary>
        internal void CallInvoke(object parameter) => Invoke(parameter);

        /// <summary>Runs the action; parameter is the event's arguments.</summary>
        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected TriggerAction() : base(typeof(T)) { }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    /// <summary>The actions of one trigger; each joins the trigger's element when the trigger is attached.</summary>
    public sealed class TriggerActionCollection : FreezableCollection<TriggerAction>
    {
        private readonly TriggerBase owner;

        internal TriggerActionCollection(TriggerBase owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Clear raises Reset with no OldItems, so cleared actions stay attached in this stub,
            // unlike the Blend SDK collection, which detaches them.
            if (e.OldItems != null) foreach (TriggerAction action in e.OldItems) action.Detach();
            if (e.NewItems != null && owner.AssociatedObject != null)
                foreach (TriggerAction action in e.NewItems) action.Attach(owner.AssociatedObject);
        }

        protected override Freezable CreateInstanceCore() => new TriggerActionCollection(owner);
    }

    /// <summary>Runs its actions, in order, each time it fires.</summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly("Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new PropertyMetadata(null));

        protected TriggerBase()
        {
            // held in a dependency property so that the actions' bindings find the element's DataContext
            SetValue(ActionsPropertyKey, new TriggerActionCollection(this));
        }

        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsPropertyKey.DependencyProperty);

        protected internal DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, AssociatedObject)) return;
            if (AssociatedObject != null) throw new InvalidOperationException("The trigger is attached to another object already");
            AssociatedObject = dependencyObject;
            foreach (var action in Actions) action.Attach(dependencyObject);
            OnAttached();
        }

        public void Detach()
        {
            if (AssociatedObject == null) return;
            OnDetaching();
            foreach (var action in Actions) action.Detach();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }

        /// <summary>
        /// Calls each action directly; the Blend SDK first raises a PreviewInvoke event, whose
        /// handler can cancel the actions.
        /// </summary>
        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions) action.CallInvoke(parameter);
        }

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>Fires when the element it is attached to raises the event named by EventName (found by reflection).</summary>
    public class EventTrigger : TriggerBase
    {
        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register("EventName", typeof(string), typeof(EventTrigger), new PropertyMetadata("Loaded", OnEventNameChanged));

        private EventInfo subscribedEvent;
        private Delegate handler;

        public EventTrigger() { }

        public EventTrigger(string eventName)
        {
            EventName = eventName;
        }

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        private static void OnEventNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (EventTrigger)d;
            if (trigger.AssociatedObject == null) return;
            trigger.Unsubscribe();
            trigger.Subscribe();
        }

        protected override void OnAttached() => Subscribe();

        protected override void OnDetaching() => Unsubscribe();

        private void Subscribe()
        {
            if (string.IsNullOrEmpty(EventName)) return;
            var source = AssociatedObject;
            subscribedEvent = source.GetType().GetEvent(EventName)
                ?? throw new ArgumentException("Cannot find an event named " + EventName + " on type " + source.GetType().Name);
            handler = Delegate.CreateDelegate(subscribedEvent.EventHandlerType, this,
                typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            subscribedEvent.AddEventHandler(source, handler);
        }

        private void Unsubscribe()
        {
            if (subscribedEvent == null) return;
            subscribedEvent.RemoveEventHandler(AssociatedObject, handler);
            subscribedEvent = null;
            handler = null;
        }

        private void OnEvent(object sender, EventArgs e) => InvokeActions(e);

        protected override Freezable CreateInstanceCore() => new EventTrigger();
    }

    /// <summary>The triggers of one element; adding one attaches it to the element, removing one detaches it.</summary>
    public sealed class TriggerCollection : FreezableCollection<TriggerBase>
    {
        private readonly DependencyObject owner;

        internal TriggerCollection(DependencyObject owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // As with actions, a Clear leaves the removed triggers attached and subscribed here,
            // whereas the Blend SDK detaches them.
            if (e.OldItems != null) foreach (TriggerBase trigger in e.OldItems) trigger.Detach();
            if (e.NewItems != null) foreach (TriggerBase trigger in e.NewItems) trigger.Attach(owner);
        }

        protected override Freezable CreateInstanceCore() => new TriggerCollection(owner);
    }

    public static partial class Interaction
    {
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>The element's triggers (XAML: i:Interaction.Triggers), created on first use.</summary>
        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    /// <summary>Executes Command with CommandParameter when the trigger fires, if the command can execute then.</summary>
    public sealed class InvokeCommandAction : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// Only Command is used; the Blend SDK action can also look up a command by CommandName
        /// among the attached element's ICommand properties.
        /// </summary>
        protected override void Invoke(object parameter)
        {
            var command = Command;
            if (command != null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
        }

        protected override Freezable CreateInstanceCore() => new InvokeCommandAction();
    }
}
