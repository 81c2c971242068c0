/*
 * Checks session lifetime for the synchronous and asynchronous wrappers. A synchronous instance,
 * built with no arguments or with a project name and option, opens its session on the first read
 * and throws ObjectDisposedException once disposed. A project that cannot be opened fails the
 * first synchronous call, but it fails the asynchronous constructor itself, because that
 * constructor opens at once. The asynchronous wrapper also replaces the handle inside the caller's
 * EventWaitHandle, so the caller ends up waiting on the session's event.
 */
using System;
using System.Threading;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> Open and close a session. </summary>
    public class SessionTests
    {
        /// <summary>
        /// Shared read request for batch BATCH-001, whose value the named-project read expects to
        /// be 80.5.
        /// </summary>
        private static readonly RdReadReq Temp = new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "TEMP" };

        [Fact]
        public void DefaultAndNamedProjectsOpenOnFirstCallAndDisposeCloses()
        {
            RdReadAns[] ans;
            // byDefault sits outside the using block so it can be disposed by hand and then called
            // again to prove that disposal is enforced.
            RdbhSyncronization byDefault = new RdbhSyncronization();
            using (RdbhSyncronization named = new RdbhSyncronization("default", Constants.DefaultOption))
            {
                Assert.Equal(0ul, byDefault.RdWaitRead(0, 1, new[] { Temp }, out ans));
                Assert.Equal(0ul, named.RdWaitRead(0, 1, new[] { Temp }, out ans));
                Assert.Equal(80.5, ans[0].Rd);
            }
            byDefault.Dispose();
            Assert.Throws<ObjectDisposedException>(() => byDefault.RdWaitRead(0, 1, new[] { Temp }, out ans));
        }

        [Fact]
        public void MissingProjectFailsTheFirstCall()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization("NOPRJT", 0))
            {
                InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => rdbh.RdWaitRead(0, 1, new[] { Temp }, out ans));
                Assert.Equal("RdOpen faild.", ex.Message);
            }
            EventWaitHandle hEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
            Assert.Throws<InvalidOperationException>(() => new RdbhAsynchronous("NOPRJT", 0, hEvent));
        }

        [Fact]
        public void AsynchronousOpensAtOnceAndHandsOverTheSessionEvent()
        {
            EventWaitHandle hEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
            IntPtr own = hEvent.SafeWaitHandle.DangerousGetHandle();
            using (RdbhAsynchronous rdbh = new RdbhAsynchronous("", 0, hEvent))
            {
                // A different handle afterwards shows the constructor put its own handle into the
                // caller's event object.
                Assert.NotEqual(own, hEvent.SafeWaitHandle.DangerousGetHandle());
                // The event starts unsignalled, and a Set followed by a zero-timeout wait shows
                // the caller can still signal and wait on it.
                Assert.False(hEvent.WaitOne(0));
                hEvent.Set();
                Assert.True(hEvent.WaitOne(0));
            }
            Assert.Throws<ArgumentNullException>(() => new RdbhAsynchronous("", 0, null));
        }
    }
}
