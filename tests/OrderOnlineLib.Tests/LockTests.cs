/*
 * Checks that a service call needing the shared lock waits while another thread holds it, fails
 * with TimeoutException once the configured wait runs out, and succeeds again after the lock is
 * released.
 */
using System;
using System.Diagnostics;
using System.Threading;
using OO4Service;
using Xunit;

namespace OrderOnlineLib.Tests
{
    public class LockTests
    {
        [Fact]
        public void ACallWaitsForTheLockAndTimesOut()
        {
            Company.Init();
            var held = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            var holder = new Thread(() =>
            {
                lock (CommonsLib.Locks.TheLock) { held.Set(); release.Wait(); }
            });
            holder.Start();
            // Blocks until the holder owns the lock, so the call below cannot take it first and
            // skip the wait.
            held.Wait();
            var req = new SearchCustomerRequest { SearchField = SearchCustomerField.Name, SearchValue = "x", UserId = -1 };
            try
            {
                var watch = Stopwatch.StartNew();
                Assert.Throws<TimeoutException>(() => new OrderOnlineService().SearchCustomer(req));
                Assert.InRange(watch.Elapsed.TotalSeconds, 29, 45);   // MutexLockTimeInSeconds, 30 by default
            }
            finally
            {
                // Released in finally so the holder thread ends and Join returns even when an
                // assertion above failed.
                release.Set();
                holder.Join();
            }

            Assert.Empty(new OrderOnlineService().SearchCustomer(req).Items);
        }
    }
}
