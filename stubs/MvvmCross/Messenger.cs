// Stands in for MvvmCross (MvvmCross.Plugin.Messenger): publish/subscribe of messages between view models and services.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; private set; }
    }

    /// <summary>Weak: the subscription lasts while its token is referenced; Strong: until it is unsubscribed.</summary>
    public enum MvxReference
    {
        Weak,
        Strong
    }

    /// <summary>Returned by Subscribe; Dispose unsubscribes. It also keeps a weak subscription's action alive.</summary>
    public class MvxSubscriptionToken : IDisposable
    {
        private readonly Action disposeMe;
        private readonly object[] dependentObjects;
        private bool disposed;

        public MvxSubscriptionToken(Guid id, Action disposeMe, params object[] dependentObjects)
        {
            Id = id;
            this.disposeMe = disposeMe;
            this.dependentObjects = dependentObjects;
        }

        public Guid Id { get; private set; }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            disposeMe?.Invoke();
        }
    }

    /// <summary>
    /// This stub's interface declares no SubscribeOnThreadPoolThread, RequestPurge or
    /// subscription-count and tag queries, all of which the MvvmCross IMvxMessenger declares.
    /// </summary>
    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
        void Publish(MvxMessage message);
    }

    /// <summary>
    /// Delivers each published message to the subscriptions for its runtime type: on the publishing
    /// thread or on the main thread (through the dispatcher), as subscribed.
    /// </summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        private enum Delivery { Publisher, MainThread }

        private sealed class Subscription
        {
            public Guid Id;
            public Delivery Delivery;
            public Action<Delegate, MvxMessage> Invoke;
            public Delegate Strong;
            public WeakReference<Delegate> Weak;

            public Delegate Action
            {
                get
                {
                    if (Strong != null) return Strong;
                    return Weak.TryGetTarget(out var action) ? action : null;
                }
            }
        }

        private readonly Dictionary<Type, Dictionary<Guid, Subscription>> subscriptions = new Dictionary<Type, Dictionary<Guid, Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, Delivery.Publisher);

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, Delivery.MainThread);

        public void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage
        {
            if (mvxSubscriptionId != null) Remove(typeof(TMessage), mvxSubscriptionId.Id);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage => Publish((MvxMessage)message);

        public void Publish(MvxMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            var type = message.GetType();
            List<(Subscription subscription, Delegate action)> targets;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(type, out var forType)) return;
                targets = forType.Values.Select(s => (s, s.Action)).ToList();
                foreach (var dead in targets.Where(t => t.action == null)) forType.Remove(dead.subscription.Id);
            }
            foreach (var (subscription, action) in targets.Where(t => t.action != null))
            {
                void Deliver() => subscription.Invoke(action, message);
                switch (subscription.Delivery)
                {
                    case Delivery.MainThread: MvxMainThread.Run(Deliver); break;
                    default: Deliver(); break;
                }
            }
        }

        /// <summary>The token type handed out (the MvvmCross 5 hub hands out its own).</summary>
        protected virtual MvxSubscriptionToken CreateToken(Guid id, Action disposeMe, object dependent)
            => new MvxSubscriptionToken(id, disposeMe, dependent);

        private MvxSubscriptionToken Add<TMessage>(Action<TMessage> deliveryAction, MvxReference reference, string tag, Delivery delivery) where TMessage : MvxMessage
        {
            if (deliveryAction == null) throw new ArgumentNullException(nameof(deliveryAction));
            // The tag argument is never stored or read in this stub, whereas MvvmCross keeps it
            // with the subscription so that subscriptions can be counted and listed by tag.
            var subscription = new Subscription { Id = Guid.NewGuid(), Delivery = delivery, Invoke = (action, message) => ((Action<TMessage>)action)((TMessage)message) };
            if (reference == MvxReference.Strong) subscription.Strong = deliveryAction;
            else subscription.Weak = new WeakReference<Delegate>(deliveryAction);
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(typeof(TMessage), out var forType))
                    subscriptions[typeof(TMessage)] = forType = new Dictionary<Guid, Subscription>();
                // Adding or removing a subscription publishes nothing in this stub, whereas the
                // MvvmCross hub publishes an MvxSubscriberChangeMessage when the subscriber count
                // for a message type changes.
                forType[subscription.Id] = subscription;
            }
            return CreateToken(subscription.Id, () => Remove(typeof(TMessage), subscription.Id), deliveryAction);
        }

        private void Remove(Type messageType, Guid id)
        {
            lock (subscriptions)
                if (subscriptions.TryGetValue(messageType, out var forType)) forType.Remove(id);
        }
    }

    /// <summary>Loading the messenger plugin registers one hub as IMvxMessenger (under both the newer and the MvvmCross 5 name).</summary>
    public class PluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            var ioc = Mvx.IoCProvider;
            if (ioc.CanResolve<IMvxMessenger>()) return;
            var hub = new global::MvvmCross.Plugins.Messenger.MvxMessengerHub();
            ioc.RegisterSingleton<IMvxMessenger>(hub);
            ioc.RegisterSingleton<global::MvvmCross.Plugins.Messenger.IMvxMessenger>(hub);
        }
    }
}
