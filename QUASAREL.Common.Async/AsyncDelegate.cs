/*
 * Runs a set of registered callbacks once on a background thread, passing each the single value
 * given to the constructor. Callers add or remove delegates only while the status is Idle. Start
 * moves the status to Started under the lock and hands the instance to a new thread or the thread
 * pool. ThreadProc then invokes each delegate, clears the list and the value, and marks the
 * instance Terminated. Status only moves forward, so each instance queues at most one run.
 */
using System;
using QUASAREL.Common;

namespace QUASAREL.Common.Async
{
    public class AsyncDelegate<T> where T : ISelfDescriptor
    {
        // delegates
        public delegate void Delegate(T t);

        // exceptions
        public class NotIdleDelegateException : System.Exception
        {
            public NotIdleDelegateException() : base("Can not register non-idle delegate")
            {
            }
        }

        // enums
        public enum Threading
        {
            Pooled,
            Worker,
            /// <summary>
            /// STA has no case in Start's switch, so it falls to default and runs on the thread
            /// pool like Pooled.
            /// </summary>
            STA
        }

        public enum ActivityStatus
        {
            Idle,
            Started,
            Terminated
        }

        // private instance fields
        ActivityStatus status;
        /// <summary>
        /// Guards status, delegateRegistrar and t, which are shared between caller threads and the
        /// thread that runs ThreadProc.
        /// </summary>
        object syncAccess = new object();

        private AsyncDelegate<T>.Delegate delegateRegistrar = null;
        private T t = default(T);

        public AsyncDelegate(T t)
        {
            Verify.Reference(t, "t");

            this.t = t;
        }

        public ActivityStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Delegates are combined with +=, so registering the same delegate twice makes it run
        /// twice. Once Start has been called, this throws NotIdleDelegateException.
        /// </summary>
        public void Register(Delegate d)
        {
            lock(syncAccess)
            {
                if(ActivityStatus.Idle != status)
                {
                    throw new NotIdleDelegateException();
                }
                delegateRegistrar += d;
            }
        }

        /// <summary>
        /// Once Start has been called, this silently does nothing, because the invocation list is
        /// being or has been run.
        /// </summary>
        public void UnRegister(Delegate d)
        {
            lock(syncAccess)
            {
                if(ActivityStatus.Idle == status)
                {
                    delegateRegistrar -= d;
                }
            }
        }

        public void Start(Threading threading = Threading.Pooled)
        {
            lock(syncAccess)
            {
                // The check and the change to Started are one locked step, so two racing Start
                // calls queue only one run. The thread dispatch below happens outside the lock.
                if(ActivityStatus.Terminated == status || ActivityStatus.Started == status)
                {
                    return;
                }
                status = ActivityStatus.Started;
            }

            try
            {
                switch (threading)
                {
                    case Threading.Worker:
                        System.Threading.Thread thread = new System.Threading.Thread(AsyncDelegate<T>.ThreadProc);
                        thread.Start(this);
                        break;

                    // Use the ThreadPool for two reasons:
                    // 1) for performance and
                    // 2) to avoid hitting a 32-bit process data structure limitation:
                    // The maximum number of data slots and thread-local variables for any given process The maximum possible value is 1,024.:: https://msdn.microsoft.com/en-us/library/79b4ee22(v=vs.71).aspx
                    case Threading.Pooled:
                    default:
                        System.Threading.ThreadPool.QueueUserWorkItem(AsyncDelegate<T>.ThreadProc, this);
                        break;
                }
            }
            catch
            {
            }
        }

        private static void ThreadProc(object obj)
        {
            try
            {
                AsyncDelegate<T> asyncDelegate = (AsyncDelegate<T>)obj;

                // The registrar is null when nothing was registered, and GetInvocationList cannot
                // be called on null.
                if(null != asyncDelegate.delegateRegistrar)
                {
                    // Each delegate runs in its own try, so an exception from one is swallowed and
                    // the rest of the invocation list still runs.
                    foreach (AsyncDelegate<T>.Delegate registered in asyncDelegate.delegateRegistrar.GetInvocationList())
                    {
                        try
                        {
                            registered(asyncDelegate.t);
                        }
                        catch
                        {
                        }
                    }
                }
                
                // This runs after every delegate has returned. Clearing the registrar and t drops
                // the references, and Terminated makes any later Start return at once.
                lock(asyncDelegate.syncAccess)
                {
                    asyncDelegate.delegateRegistrar = null;
                    asyncDelegate.t = default(T);
                    asyncDelegate.status = ActivityStatus.Terminated;
                }
            }
            #pragma warning disable 168
            catch(System.Exception exception)
            {
            }
            #pragma warning restore 168
        }
    }
}
