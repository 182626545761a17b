// Stand-in for WPF's WindowsBase (System.Windows, System.Windows.Threading) in test runs under Mono,
// whose own WindowsBase lacks Dispatcher.Invoke(Action) and Invoke(Action, DispatcherPriority): the
// members DeviceMonitor's services and view models call. Each thread has its dispatcher (made on
// first use, as in WPF); its callbacks run on a thread of its own that stands in for the UI thread's
// message loop: Invoke runs the callback there and waits, InvokeAsync queues it (in the order
// queued; the priority is not used).
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public sealed class DependencyProperty
    {
        private DependencyProperty()
        {
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty();
        }
    }

    public class DependencyObject : Threading.DispatcherObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            lock (values)
            {
                return values.TryGetValue(dp, out object value) ? value : null;
            }
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            lock (values)
            {
                values[dp] = value;
            }
        }
    }
}

namespace System.Windows.Threading
{
    public enum DispatcherPriority
    {
        Invalid = -1, Inactive, SystemIdle, ApplicationIdle, ContextIdle, Background, Input, Loaded, Render, DataBind, Normal, Send
    }

    public class DispatcherObject
    {
        public Dispatcher Dispatcher { get; } = Dispatcher.CurrentDispatcher;
    }

    public sealed class DispatcherOperation
    {
        internal readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        internal bool Awaited;
        internal Exception Error;
    }

    public sealed class Dispatcher
    {
        [ThreadStatic]
        private static Dispatcher current;
        private readonly BlockingCollection<KeyValuePair<Action, DispatcherOperation>> queue = new BlockingCollection<KeyValuePair<Action, DispatcherOperation>>();
        private Thread pump;

        private Dispatcher(Thread thread)
        {
            Thread = thread;
        }

        /// <summary>The dispatcher of the calling thread, made on first use.</summary>
        public static Dispatcher CurrentDispatcher => current ?? (current = new Dispatcher(Thread.CurrentThread));

        public Thread Thread { get; }

        public bool CheckAccess()
        {
            return Thread.CurrentThread == Thread || Thread.CurrentThread == pump;
        }

        public void Invoke(Action callback)
        {
            Invoke(callback, DispatcherPriority.Send);
        }

        public void Invoke(Action callback, DispatcherPriority priority)
        {
            if (Thread.CurrentThread == pump)
            {
                callback();
                return;
            }
            DispatcherOperation operation = Queue(callback, true);
            operation.Done.Wait();
            if (operation.Error != null)
            {
                throw operation.Error;
            }
        }

        public DispatcherOperation InvokeAsync(Action callback, DispatcherPriority priority)
        {
            return Queue(callback, false);
        }

        private DispatcherOperation Queue(Action callback, bool awaited)
        {
            lock (queue)
            {
                if (pump == null)
                {
                    pump = new Thread(Run) { IsBackground = true, Name = "Dispatcher" };
                    pump.Start();
                }
            }
            var operation = new DispatcherOperation { Awaited = awaited };
            queue.Add(new KeyValuePair<Action, DispatcherOperation>(callback, operation));
            return operation;
        }

        /// <summary>Called by Mono's ObservableCollection (System.dll) when raised off its dispatcher's thread.</summary>
        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method)
        {
            return InvokeAsync(() => method.DynamicInvoke(), priority);
        }

        private void Run()
        {
            current = this;
            foreach (var item in queue.GetConsumingEnumerable())
            {
                try
                {
                    item.Key();
                }
                catch (Exception e)
                {
                    // Invoke hands it to its caller; WPF raises that of a queued callback on the UI
                    // thread, here it is written out.
                    item.Value.Error = e;
                    if (!item.Value.Awaited)
                    {
                        Console.Error.WriteLine("Dispatcher: " + e);
                    }
                }
                item.Value.Done.Set();
            }
        }
    }

    public class DispatcherTimer
    {
        public Dispatcher Dispatcher { get; } = Dispatcher.CurrentDispatcher;

        private Timer timer;

        public event EventHandler Tick;

        public TimeSpan Interval { get; set; }

        public bool IsEnabled => timer != null;

        public void Start()
        {
            if (timer == null)
            {
                timer = new Timer(_ => Dispatcher.InvokeAsync(() => Tick?.Invoke(this, EventArgs.Empty), DispatcherPriority.Background), null, Interval, Interval);
            }
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
