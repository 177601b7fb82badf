/*
 * Closes the wait event and drops references to the owner and callbacks; the finalizer calls the
 * same Dispose.
 */
using System;

namespace QUASAREL.Common.Async
{
    public partial class AsyncProcess : IDisposable
    {
        // IDisposable.Dispose
        public void Dispose()
        {
            try
            {
                if (null != waitEvent)
                {
                    waitEvent.Close();
                    // Setting the field to null means a second Dispose, such as from the
                    // finalizer, skips Close.
                    waitEvent = null;
                }
                root = null;
                processWork = null;
                asyncProcessCompleted = null;
            }
            catch
            {
            }
            finally
            {
            }
        }

        ~AsyncProcess()
        {
            this.Dispose();
        }
    }
}
