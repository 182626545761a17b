// Stand-in for Prism.Events (Prism.Core): IEventAggregator, EventAggregator, PubSubEvent,
// PubSubEvent<T> and ThreadOption. Publish calls every subscriber; UIThread subscribers are
// called through the synchronization context of the thread that built the aggregator (the UI
// thread in the program), or directly when that thread had none.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Prism.Events
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext synchronizationContext = SynchronizationContext.Current;

        /// <summary>
        /// One event object per event type, so publishers and subscribers meet on it.
        /// </summary>
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out EventBase existing))
                {
                    existing = new TEventType { SynchronizationContext = synchronizationContext };
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    public abstract class EventBase
    {
        /// <summary>
        /// Subscribers are held by strong references and stay alive while subscribed, unlike
        /// Prism's default of weak references (keepSubscriberReferenceAlive false).
        /// </summary>
        private readonly List<KeyValuePair<Delegate, ThreadOption>> subscriptions = new List<KeyValuePair<Delegate, ThreadOption>>();

        public SynchronizationContext SynchronizationContext { get; set; }

        protected void InternalSubscribe(Delegate action, ThreadOption threadOption)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            lock (subscriptions)
            {
                subscriptions.Add(new KeyValuePair<Delegate, ThreadOption>(action, threadOption));
            }
        }

        protected void InternalUnsubscribe(Delegate action)
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Key.Equals(action));
            }
        }

        protected void InternalPublish(Action<Delegate> invoke)
        {
            KeyValuePair<Delegate, ThreadOption>[] current;
            lock (subscriptions)
            {
                current = subscriptions.ToArray();
            }
            foreach (var subscription in current)
            {
                var action = subscription.Key;
                switch (subscription.Value)
                {
                    // A UIThread subscriber with no captured context falls to the default branch
                    // and runs on the publishing thread, where Prism's Subscribe throws
                    // InvalidOperationException.
                    case ThreadOption.UIThread when SynchronizationContext != null:
                        SynchronizationContext.Post(_ => invoke(action), null);
                        break;
                    case ThreadOption.BackgroundThread:
                        Task.Run(() => invoke(action));
                        break;
                    default:
                        invoke(action);
                        break;
                }
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        /// <summary>
        /// Returns nothing rather than Prism's SubscriptionToken.
        /// </summary>
        public void Subscribe(Action action, ThreadOption threadOption = ThreadOption.PublisherThread) => InternalSubscribe(action, threadOption);

        public void Unsubscribe(Action action) => InternalUnsubscribe(action);

        public void Publish() => InternalPublish(action => ((Action)action)());
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption = ThreadOption.PublisherThread) => InternalSubscribe(action, threadOption);

        public void Unsubscribe(Action<TPayload> action) => InternalUnsubscribe(action);

        public void Publish(TPayload payload) => InternalPublish(action => ((Action<TPayload>)action)(payload));
    }
}
