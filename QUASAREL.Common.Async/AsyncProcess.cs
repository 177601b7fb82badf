/*
 * Tracks one unit of work started by AsyncRoot. On the background thread, RunAsyncProcess runs the
 * work, records completion and any exception under the lock, sets the manual-reset event, and then
 * calls the completion callback. Callers block with WaitComplete or WaitHandle, then call Throw to
 * raise a failure wrapped in an outer exception. An exception from the completion callback goes to
 * the unhandled-exception delegate. SetCompleted rejects a second completion.
 */
using System;
using System.Threading;
using QUASAREL.Common;

namespace QUASAREL.Common.Async
{
    public partial class AsyncProcess : IDisposable
    {
        // delegates
        internal delegate void AsyncProcessUnhandledException(System.Exception exception);

        // enums
        public enum Timeout
        {
            /// <summary>
            /// Values are milliseconds passed to WaitOne, where -1 means wait forever. For example,
            /// Short waits 3000 ms, which is 3 seconds.
            /// </summary>
            Never = -1,
            Short = 3000,
            Mediun = 6000,
            Long = 12000
        }

        // private instance fields
        private AsyncRoot root = null;
        /// <summary>
        /// Manual reset keeps the event signalled after Set, so every waiter passes, including ones
        /// that arrive later.
        /// </summary>
        private ManualResetEvent waitEvent = null;
        private bool completed = false;
        private AsyncRoot.ProcessWork processWork = null;
        private AsyncRoot.AsyncRootProcessCompleted asyncProcessCompleted = null;
        private AsyncProcessUnhandledException asyncProcessUnhandledException = null;
        private object syncAccess = new object();
        private System.Exception exception = null;

        // internal constructors
        internal AsyncProcess(AsyncRoot root, AsyncRoot.ProcessWork processWork, AsyncRoot.AsyncRootProcessCompleted asyncProcessCompleted, AsyncProcessUnhandledException asyncProcessUnhandledException)
        {
            Verify.Reference(root, "root");
            Verify.Reference(processWork, "processWork");
            Verify.Reference(asyncProcessUnhandledException, "asyncProcessUnhandledException");

            waitEvent = new ManualResetEvent(false);
            this.root = root;
            this.processWork = processWork;
            this.asyncProcessCompleted = asyncProcessCompleted;
            this.asyncProcessUnhandledException = asyncProcessUnhandledException;
        }

        // public methods
        public void Throw()
        {
            // Valid only after completion. A recorded failure becomes the InnerException of the
            // thrown exception.
            lock (syncAccess)
            {
                if (false == completed)
                {
                    throw new InvalidOperationException("Process not yet Completed");
                }
                if (null != Exception)
                {
                    throw new System.Exception("Async Process Exception", Exception);
                }
            }
        }

        public void WaitComplete(Timeout timeout = Timeout.Never)
        {
            lock (syncAccess)
            {
                if (true == completed)
                {
                    return;
                }
            }

            // The wait is outside the lock so that RunAsyncProcess can take it in SetCompleted.
            // This only waits and does not raise the work's exception; check Exception or call
            // Throw.
            if (false == waitEvent.WaitOne((int)timeout))
            {
                throw new TimeoutException();
            }
        }

        // public attributes
        public AsyncRoot Root
        {
            get
            {
                return root;
            }
        }

        public System.Threading.WaitHandle WaitHandle
        {
            get
            {
                return waitEvent;
            }
        }

        public bool Completed
        {
            get
            {
                return completed;
            }
        }

        public System.Exception Exception
        {
            get
            {
                return exception;
            }
        }

        // internal methods
        internal void RunAsyncProcess()
        {
            try
            {
                try
                {
                    processWork();
                    SetCompleted(null);
                }
                catch (System.Exception exception)
                {
                    SetCompleted(exception);
                }
            }
            finally
            {
                // Set sits in finally so waiters are released even if recording completion throws.
                waitEvent.Set();
            }

            try
            {
                // The callback runs after the event is set, so waiters may resume while it runs.
                // With AsyncRoot's default callback, a failed work item makes Throw raise here,
                // and the catch sends that exception on to asyncProcessUnhandledException.
                asyncProcessCompleted(this);
            }
            catch (System.Exception exception)
            {
                try
                {                
                    asyncProcessUnhandledException(exception);
                }
                catch
                {
                }
            }
        }

        // private methods
        private void SetCompleted(System.Exception exception)
        {
            lock (syncAccess)
            {
                if (true == completed)
                {
                    throw new InvalidOperationException("Process already Completed");
                }
                this.exception = exception;
                completed = true;
            }
        }
    }
}
