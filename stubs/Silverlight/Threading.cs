// Stand-in for the Silverlight runtime: the one UI thread, its Dispatcher and DispatcherTimer.
// Work posted to the dispatcher runs on that thread in order; its SynchronizationContext counts
// the asynchronous operations started on it, so "idle" means no queued work and none pending.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    public class DispatcherOperation
    {
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly object sync = new object();
        private readonly Thread thread;
        private int pending;
        private bool busy;

        internal Dispatcher()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        public bool CheckAccess()
        {
            return Thread.CurrentThread == thread;
        }

        public DispatcherOperation BeginInvoke(Action a)
        {
            Enqueue(a);
            return new DispatcherOperation();
        }

        public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
        {
            Enqueue(() => d.DynamicInvoke(args));
            return new DispatcherOperation();
        }

        /// <summary>Host side: runs the action on the UI thread and waits for it.</summary>
        public void Invoke(Action a)
        {
            if (CheckAccess()) { a(); return; }
            Exception error = null;
            var done = new ManualResetEventSlim();
            Enqueue(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } }, false);
            done.Wait();
            if (null != error) throw new Reflection.TargetInvocationException(error);
        }

        /// <summary>Host side: waits until no work is queued, running or pending; false on timeout.</summary>
        public bool WaitIdle(int timeoutMilliseconds = 30000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            lock (sync)
            {
                while (queue.Count > 0 || busy || pending > 0)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(sync, left);
                }
            }
            return true;
        }

        internal void Enqueue(Action a, bool report = true)
        {
            lock (sync)
            {
                queue.Enqueue(report ? () => Run(a) : a);
                Monitor.PulseAll(sync);
            }
        }

        internal void OperationStarted() { lock (sync) pending++; }

        internal void OperationCompleted() { lock (sync) { pending--; Monitor.PulseAll(sync); } }

        private static void Run(Action a)
        {
            try { a(); }
            catch (Exception e) { Application.ReportUnhandled(e is Reflection.TargetInvocationException && null != e.InnerException ? e.InnerException : e); }
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
            while (true)
            {
                Action next;
                lock (sync)
                {
                    while (queue.Count == 0) Monitor.Wait(sync);
                    next = queue.Dequeue();
                    busy = true;
                }
                next();
                lock (sync) { busy = false; Monitor.PulseAll(sync); }
            }
        }
    }

    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        public DispatcherSynchronizationContext(Dispatcher dispatcher) { this.dispatcher = dispatcher; }

        public override void Post(SendOrPostCallback d, object state) { dispatcher.Enqueue(() => d(state)); }

        public override void Send(SendOrPostCallback d, object state) { dispatcher.Invoke(() => d(state)); }

        public override void OperationStarted() { dispatcher.OperationStarted(); }

        public override void OperationCompleted() { dispatcher.OperationCompleted(); }

        public override SynchronizationContext CreateCopy() { return this; }
    }

    public class DispatcherTimer
    {
        private Timer timer;

        public TimeSpan Interval { get; set; }

        public bool IsEnabled { get { return null != timer; } }

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            Dispatcher dispatcher = Deployment.Current.Dispatcher;
            timer = new Timer(_ => dispatcher.Enqueue(() => { if (IsEnabled && null != Tick) Tick(this, EventArgs.Empty); }), null, Interval, Interval);
        }

        public void Stop()
        {
            if (null != timer) timer.Dispose();
            timer = null;
        }
    }
}
