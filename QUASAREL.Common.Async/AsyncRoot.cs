/*
 * Base for objects that run work in the background. BeginAsyncProcess wraps a ProcessWork delegate
 * in an AsyncProcess tied to this object's OnException, queues it on the pool or a new thread, and
 * returns it for waiting. Subclasses supply Describe and OnException. HandleExceptionSafe passes
 * an exception to a handler on another thread through AsyncException, using OnException as the
 * handler when none is given.
 */
using System;
using QUASAREL.Common;

namespace QUASAREL.Common.Async
{
    public abstract class AsyncRoot : ISelfDescriptor
    {
        // delegates
        public delegate void AsyncRootProcessCompleted(AsyncProcess ap);
        public delegate void ProcessWork();

        // enums
        protected enum Threading
        {
            Pooled,
            Worker,
            /// <summary>
            /// STA has no case in BeginAsyncProcess's switch, so it runs on the thread pool.
            /// </summary>
            STA,
        }

        // public methods
        public abstract string Describe();

        // protected methods
        protected abstract void OnException(System.Exception ex);

        protected AsyncRoot()
        {
        }

        /// <summary>
        /// Returns before the handler runs. Any failure while building or queueing the
        /// AsyncException is swallowed.
        /// </summary>
        protected void HandleExceptionSafe(System.Exception exception, AsyncException.AsyncExceptionHandler exceptionHandler = null)
        {
            if(null == exceptionHandler)
            {
                exceptionHandler = new AsyncException.AsyncExceptionHandler(OnException);
            }

            try
            {
                AsyncException asyncException = new AsyncException(exception, exceptionHandler);
                asyncException.Execute();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses AsyncProcessCallbackDefault, so a failure in the work reaches OnException without
        /// the caller waiting.
        /// </summary>
        protected AsyncProcess BeginAsyncProcess(ProcessWork processWork, Threading threading = Threading.Pooled)
        {
            return BeginAsyncProcess(processWork, new AsyncRootProcessCompleted(AsyncProcessCallbackDefault), threading);
        }

        protected AsyncProcess BeginAsyncProcess(ProcessWork processWork, AsyncRootProcessCompleted asyncProcessCompleted, Threading threading = Threading.Pooled)
        {
            Verify.Reference(processWork, "processWork");
            Verify.Reference(asyncProcessCompleted, "asyncProcessCompleted");

            AsyncProcess asyncProcess = null;

            try
            {
                // Failures in the completion callback, including those raised by the default
                // callback's Throw, are routed to this instance's OnException.
                asyncProcess = new AsyncProcess(this, processWork, asyncProcessCompleted, new AsyncProcess.AsyncProcessUnhandledException(this.OnException));

                switch (threading)
                {
                    case Threading.Worker:
                        System.Threading.Thread thread = new System.Threading.Thread(ThreadProc);
                        thread.Start(asyncProcess);
                        break;

                    // Use the ThreadPool for two reasons:
                    // 1) for performance and
                    // 2) to avoid hitting a 32-bit process data structure limitation:
                    // The maximum number of data slots and thread-local variables for any given process The maximum possible value is 1,024.:: https://msdn.microsoft.com/en-us/library/79b4ee22(v=vs.71).aspx
                    case Threading.Pooled:
                    default:
                        System.Threading.ThreadPool.QueueUserWorkItem(ThreadProc, asyncProcess);
                        break;
                }
            }
            catch
            {
                // Construction or queueing failures are swallowed and null is returned, so callers
                // must check the result for null.
                asyncProcess = null;
            }

            return asyncProcess;
        }

        // internal methods
        internal static void ThreadProc(object obj)
        {
            AsyncProcess asyncProcess = (AsyncProcess)obj;

            asyncProcess.RunAsyncProcess();
            asyncProcess = null;
        }

        // private - default AsyncProcessCompleted delegate
        private static void AsyncProcessCallbackDefault(AsyncProcess ap)
        {
            // Called after completion. When the work failed, Throw raises the wrapped exception,
            // which RunAsyncProcess routes to OnException.
            ap.Throw();
        }
    }
}
