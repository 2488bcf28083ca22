/*
 * Checks ThreadCpuAffinity by reading the calling thread's allowed CPU list from Linux /proc after
 * each call. Each test body runs on a fresh thread, so whatever affinity it sets stays on that
 * thread.
 */
namespace Obmemex.Tests.Base
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Obmemex.Base.Threading;
    using Xunit;

    public class ThreadCpuAffinityTests
    {
        /// <summary>
        /// The CPUs the calling thread may run on, from Cpus_allowed_list ("0-1", "0,2-3").
        /// </summary>
        private static List<int> AllowedCpus()
        {
            // Takes the text after "Cpus_allowed_list:". For example, "0,2-3" splits into the
            // ranges "0" and "2-3": a range with one end yields just that number, and "2-3" yields
            // 2 and 3.
            string sList = File.ReadAllLines("/proc/thread-self/status").First(s => s.StartsWith("Cpus_allowed_list:")).Split(':')[1].Trim();
            var lCpus = new List<int>();
            foreach (string sRange in sList.Split(','))
            {
                string[] aEnds = sRange.Split('-');
                for (int i = int.Parse(aEnds[0]); i <= int.Parse(aEnds[aEnds.Length - 1]); i++) lCpus.Add(i);
            }
            return lCpus;
        }

        /// <summary>
        /// Runs the body on a thread of its own, so pinning it leaves the test runner alone.
        /// </summary>
        private static void OnOwnThread(Action body)
        {
            Exception oFailure = null;
            // Exceptions, including failed assertions, are caught on the worker thread and
            // rethrown after Join; left unhandled on that thread, an exception would end the
            // process instead of failing the test.
            var oThread = new Thread(() => { try { body(); } catch (Exception e) { oFailure = e; } });
            oThread.Start();
            oThread.Join();
            if (oFailure != null) throw oFailure;
        }

        [Fact]
        public void CpuIdPinsWrapsOrLeavesTheThread()
        {
            // Id 0 returns true and leaves the affinity alone. Id iCount + 2 without wrapping
            // fails. Id 1 pins the thread to CPU 0, so ids count from 1. Id iCount + 2 with
            // wrapping pins to (iCount + 1) % iCount; with 4 CPUs, id 6 gives CPU 1.
            int iCount = Environment.ProcessorCount;
            OnOwnThread(() =>
            {
                List<int> lAll = AllowedCpus();
                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityX(0, false));
                Assert.Equal(lAll, AllowedCpus());
                Assert.False(ThreadCpuAffinity.SetThreadCpuAffinityX(iCount + 2, false));
                Assert.Equal(lAll, AllowedCpus());

                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityX(1, false));
                Assert.Equal(new[] { 0 }, AllowedCpus());
                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityX(iCount + 2, true));
                Assert.Equal(new[] { (iCount + 1) % iCount }, AllowedCpus());
            });
        }

        [Fact]
        public void MaskPinsAndResets()
        {
            // Mask 1 pins the thread to CPU 0, and mask 0 restores the full list. A mask whose
            // only bit is iCount names a CPU past the count and returns false. As the final
            // assertion shows, that failed call still leaves the thread on every allowed CPU, even
            // though it had just been pinned to CPU 0.
            int iCount = Environment.ProcessorCount;
            OnOwnThread(() =>
            {
                List<int> lAll = AllowedCpus();
                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityMask(1));
                Assert.Equal(new[] { 0 }, AllowedCpus());
                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityMask(0));
                Assert.Equal(lAll, AllowedCpus());

                Assert.True(ThreadCpuAffinity.SetThreadCpuAffinityMask(1));
                Assert.False(ThreadCpuAffinity.SetThreadCpuAffinityMask(1UL << iCount));
                Assert.Equal(lAll, AllowedCpus());
            });
        }
    }
}
