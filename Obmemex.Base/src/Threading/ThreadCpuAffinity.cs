/*
 * Pins the calling thread to CPUs through the Windows SetThreadAffinityMask call, either by a
 * one-based CPU number or by a bit mask. Both methods act only on the current thread, so they must
 * be called from the thread that is to be pinned.
 */
namespace Obmemex.Base.Threading
{
    using System.Runtime.InteropServices;
    using System;
    public class ThreadCpuAffinity
    {
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentThread();

        [DllImport("kernel32.dll")]
        private static extern IntPtr SetThreadAffinityMask(IntPtr hThread, IntPtr dwThreadAffinityMask);

        public static bool SetThreadCpuAffinityX(int iCpuID, bool Accomodate)
        {
            // Zero or a negative id means no pinning, and the thread is left as it is.
            if (iCpuID <= 0)
                return true;

            iCpuID--;

            int cpuNum = System.Environment.ProcessorCount;

            if (iCpuID >= cpuNum)
            {
                if (Accomodate)
                {
                    // Wraps around to a present CPU: with 4 CPUs, id 6 becomes index 5, and 5 % 4
                    // = 1.
                    int newCpuId = iCpuID % cpuNum;
                    SetThreadAffinityMask(GetCurrentThread(), new IntPtr(1L << newCpuId));
                    return true;
                }
                return false;
            }
            else
            {
                SetThreadAffinityMask(GetCurrentThread(), new IntPtr(1L << iCpuID));
                return true;
            }
        }

        public static bool SetThreadCpuAffinityMask(ulong iCpuMask)
        {
            if (iCpuMask == 0)
            {
                SetThreadAffinityMask(GetCurrentThread(), new IntPtr(-1));
                return true;
            }

            int cpuNum = System.Environment.ProcessorCount;
            ulong mask = 0;
            for (int i = 0; i < cpuNum && i < 64; i++)
            {
                mask |= 1UL << i;
            }
            // The bits set here lie above the CPUs that exist. With 8 CPUs, that is every bit from
            // 8 up.
            ulong cpuMask = ulong.MaxValue ^ mask;

            // A mask that names an absent CPU resets affinity to all CPUs and reports failure.
            if ((iCpuMask & cpuMask) > 0)
            {
                SetThreadAffinityMask(GetCurrentThread(), new IntPtr(-1));
                return false;
            }

            //set cpu 
            SetThreadAffinityMask(GetCurrentThread(), new IntPtr((long)iCpuMask));

            return true;
        }
    }
}
