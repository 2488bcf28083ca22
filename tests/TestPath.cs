/*
 * Test helpers that create a uniquely named temporary folder and poll a condition until it holds
 * or a timeout passes.
 */
namespace Obmemex.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// A fresh temporary folder per test, and polling for what other threads raise.
    /// </summary>
    public static class TestPath
    {
        public static string NewFolder()
        {
            // A GUID in "N" format gives 32 hex digits with no hyphens, keeping each folder name
            // unique.
            string sFolder = Path.Combine(Path.GetTempPath(), "obmemex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        public static bool WaitUntil(Func<bool> condition, int iTimeoutMs = 5000)
        {
            var oWatch = Stopwatch.StartNew();
            // The condition runs on the calling thread every 20 ms. It returns true as soon as the
            // condition holds and false once more than iTimeoutMs has elapsed.
            while (!condition())
            {
                if (oWatch.ElapsedMilliseconds > iTimeoutMs) return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
