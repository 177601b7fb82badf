/*
 * Collects AsyncProcess objects and blocks until each has completed, waiting on them in the order
 * they were added and without a timeout.
 */
using System.Collections.Generic;
using QUASAREL.Common;
using QUASAREL.Common.Async;

namespace QUASAREL.Common.Async
{
    public class AsyncWaitList
    {
        // private instance fields
        List<AsyncProcess> list = new List<AsyncProcess>();

        public AsyncWaitList(AsyncProcess[] array = null)
        {
            if(null != array)
            {
                list.AddRange(array);
            }
        }

        public void WaitAll()
        {
            foreach(AsyncProcess asyncProcess in list)
            {
                // Uses Timeout.Never, so this blocks until completion. Work failures are not
                // raised here; check each process's Exception or call Throw.
                asyncProcess.WaitComplete();
            }
        }

        public void Add(AsyncProcess asyncProcess)
        {
            Verify.Reference(asyncProcess, "asyncProcess");

            list.Add(asyncProcess);
        }
    }
}
