/*
 * Runs an exception handler on a thread-pool thread instead of the caller's. It does this by
 * queueing ExecuteExceptionHandler through AsyncRoot.BeginAsyncProcess. The handler is called with
 * the stored exception, and anything it throws is swallowed. OnException only checks its argument.
 */
using QUASAREL.Common;

namespace QUASAREL.Common.Async
{
    public class AsyncException : AsyncRoot
    {
        // delegates
        public delegate void AsyncExceptionHandler(System.Exception exception);

        // private instance fields
        private System.Exception exception = null;
        private AsyncExceptionHandler asyncExceptionHandler = null;

        // internal constructors
        internal AsyncException(System.Exception exception, AsyncExceptionHandler asyncExceptionHandler)
        {
            Verify.Reference(exception, "exception");
            Verify.Reference(asyncExceptionHandler, "asyncExceptionHandler");

            this.exception = exception;
            this.asyncExceptionHandler = asyncExceptionHandler;
        }

        // public methods
        public override string Describe()
        {
            return "QUASAREL.Common.Async.AsyncException";
        }

        // protected methods
        protected override void OnException(System.Exception ex)
        {
            Verify.Reference(ex, "ex");
        }

        // public methods
        public void Execute()
        {
            // Uses the pooled default and the default completion callback, which calls Throw.
            // ExecuteExceptionHandler catches everything, so the recorded exception is null and
            // Throw raises nothing.
            BeginAsyncProcess(ExecuteExceptionHandler);
        }

        // private methods
        private void ExecuteExceptionHandler()
        {
            try
            {
                asyncExceptionHandler(exception);
            }
            catch
            {
            }
        }
    }
}
