/*
 * Extends ObservableCollection so that a property change on any item is reported as a collection
 * Replace at that item's index. Handlers owned by a dispatcher object on another thread are
 * invoked on that thread. The constructor subscribes the collection to its own CollectionChanged,
 * attaching item handlers as items arrive and detaching them as they leave. ClearItems detaches
 * them itself, because a Reset carries no old items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace DeviceMonitor.Core.Utils
{
    public sealed class TrulyObservableCollection<T>: ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public TrulyObservableCollection()
        {
            // Subscribing in the constructor makes this the first handler in the list; its target
            // is the collection, not a DispatcherObject, so it runs inline and items are hooked
            // before later subscribers run.
            CollectionChanged += FullObservableCollectionCollectionChanged;
        }
        /// <summary>
        /// Redeclaring the event gives OnCollectionChanged a delegate field of its own to walk.
        /// </summary>
        public override event NotifyCollectionChangedEventHandler CollectionChanged;
        public TrulyObservableCollection(IEnumerable<T> pItems) : this()
        {
            foreach (var item in pItems)
            {
                // Each Add raises CollectionChanged, which attaches the item's PropertyChanged
                // handler.
                this.Add(item);
            }
        }

        private void FullObservableCollectionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Object item in e.NewItems)
                    ((INotifyPropertyChanged)item).PropertyChanged += ItemPropertyChanged;
            }
            if (e.OldItems != null)
            {
                foreach (Object item in e.OldItems)
                    ((INotifyPropertyChanged)item).PropertyChanged -= ItemPropertyChanged;
            }
        }

        protected override void ClearItems()
        {
            // Base ClearItems raises a Reset without OldItems, so handlers must be removed here or
            // cleared items would keep reporting changes.
            foreach (T item in Items)
                item.PropertyChanged -= ItemPropertyChanged;
            base.ClearItems();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Copying the delegate to a local means a concurrent unsubscribe cannot null it
            // between the check and the use.
            var eventHandler = CollectionChanged;
            if (eventHandler != null)
            {
                Delegate[] delegates = eventHandler.GetInvocationList();
                // Walk thru invocation list
                foreach (NotifyCollectionChangedEventHandler handler in delegates)
                {
                    var dispatcherObject = handler.Target as DispatcherObject;
                    // If the subscriber is a DispatcherObject and different thread
                    if (dispatcherObject != null)
                    {
                        Dispatcher dispatcher = dispatcherObject.Dispatcher;
                        if (dispatcher != null && !dispatcher.CheckAccess())
                        {
                            // Invoke handler in the target dispatcher's thread
                            dispatcher.BeginInvoke(DispatcherPriority.DataBind, (Action)(() =>
                                handler(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset))));
                            continue;
                        }
                    }
                    // Default handling
                    handler(this, e);
                }
            }
        }

        void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The same item is given as both old and new. IndexOf returns the first equal item, so
            // for duplicates the first position is reported.
            NotifyCollectionChangedEventArgs args =
                new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, IndexOf((T)sender));
            OnCollectionChanged(args);
        }
    }
}
