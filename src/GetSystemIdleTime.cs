/*
 * Reports how long the user has been idle, in milliseconds, as the current tick count minus the
 * tick count Windows recorded at the last input event.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsApplication2
{
    public static class GetSystemIdleTime
    {
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }


        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        public static uint GetIdleTime()
        {
            LASTINPUTINFO LastInput = new LASTINPUTINFO();
            // GetLastInputInfo needs cbSize set to the structure size before it fills dwTime.
            LastInput.cbSize = (uint)Marshal.SizeOf(LastInput);

            GetLastInputInfo(ref LastInput);
            return (uint)Environment.TickCount - LastInput.dwTime;
        }

    }
}
