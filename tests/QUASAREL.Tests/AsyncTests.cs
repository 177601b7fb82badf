/*
 * Runs work on other threads through a small AsyncRoot subclass and an AsyncDelegate, then blocks
 * on an event, a wait list or WaitComplete before asserting. In both failure paths the work's own
 * exception is expected back as the InnerException, whether Throw rethrows it or OnException
 * receives it.
 */
using System;
using System.Threading;
using QUASAREL.Common;
using QUASAREL.Common.Async;
using Xunit;

namespace QUASAREL.Tests
{
    public class AsyncTests
    {
        /// <summary>
        /// Keeps the exception handed to OnException and signals UnhandledSeen, so a test can wait
        /// for it; one Run overload passes a completion callback, the other does not.
        /// </summary>
        class Worker : AsyncRoot
        {
            public Exception Unhandled;
            public readonly ManualResetEvent UnhandledSeen = new ManualResetEvent(false);
            public override string Describe() { return "worker"; }
            protected override void OnException(Exception ex) { Unhandled = ex; UnhandledSeen.Set(); }
            public AsyncProcess Run(ProcessWork work, AsyncRootProcessCompleted completed) { return BeginAsyncProcess(work, completed, Threading.Worker); }
            public AsyncProcess Run(ProcessWork work) { return BeginAsyncProcess(work); }
        }

        class Target : ISelfDescriptor
        {
            public string Describe() { return "target"; }
        }

        /// <summary>
        /// Throw on work that finished cleanly must not throw; on work that threw it raises an
        /// Exception wrapping the ArgumentException.
        /// </summary>
        [Fact]
        public void CompletedWorkRethrowsItsFailureThroughThrow()
        {
            var worker = new Worker();
            int ran = 0;
            AsyncProcess ok = worker.Run(() => ran++, ap => { });
            ok.WaitComplete(AsyncProcess.Timeout.Short);
            Assert.True(ok.Completed);
            Assert.Equal(1, ran);
            ok.Throw();

            AsyncProcess failed = worker.Run(() => { throw new ArgumentException("boom"); }, ap => { });
            new AsyncWaitList(new[] { ok, failed }).WaitAll();
            var error = Assert.Throws<Exception>(() => failed.Throw());
            Assert.Equal("boom", error.InnerException.Message);
        }

        /// <summary>
        /// With no completion callback, the failure goes to OnException; the wait is capped at
        /// three seconds.
        /// </summary>
        [Fact]
        public void DefaultCompletionHandsAFailureToOnException()
        {
            var worker = new Worker();
            worker.Run(() => { throw new ArgumentException("lost"); });
            Assert.True(worker.UnhandledSeen.WaitOne(3000));
            Assert.Equal("lost", worker.Unhandled.InnerException.Message);
        }

        /// <summary>
        /// While the gate blocks the work, Throw must refuse and a short wait must time out;
        /// setting the gate lets the last wait return.
        /// </summary>
        [Fact]
        public void WaitCompleteTimesOutAndThrowBeforeCompletionRefuses()
        {
            var gate = new ManualResetEvent(false);
            AsyncProcess slow = new Worker().Run(() => gate.WaitOne(), ap => { });
            Assert.Throws<InvalidOperationException>(() => slow.Throw());
            Assert.Throws<TimeoutException>(() => slow.WaitComplete(AsyncProcess.Timeout.Short));
            gate.Set();
            slow.WaitComplete(AsyncProcess.Timeout.Short);
        }

        /// <summary>
        /// The countdown starts at 2, one Signal per remaining handler; the unregistered one would
        /// signal 5. Once fired, Register must throw, and the status is polled until Terminated.
        /// </summary>
        [Fact]
        public void AsyncDelegateFiresOnceAndThenRefusesRegistration()
        {
            var target = new Target();
            var fired = new CountdownEvent(2);
            var asyncDelegate = new AsyncDelegate<Target>(target);
            AsyncDelegate<Target>.Delegate removed = t => fired.Signal(5);
            asyncDelegate.Register(t => { Assert.Same(target, t); fired.Signal(); });
            asyncDelegate.Register(t => fired.Signal());
            asyncDelegate.Register(removed);
            asyncDelegate.UnRegister(removed);
            asyncDelegate.Start(AsyncDelegate<Target>.Threading.Worker);
            asyncDelegate.Start();
            Assert.True(fired.Wait(3000));
            Assert.Throws<AsyncDelegate<Target>.NotIdleDelegateException>(() => asyncDelegate.Register(t => { }));
            SpinWait.SpinUntil(() => asyncDelegate.Status == AsyncDelegate<Target>.ActivityStatus.Terminated, 3000);
            Assert.Equal(AsyncDelegate<Target>.ActivityStatus.Terminated, asyncDelegate.Status);
        }
    }
}
