/*
 * Exposes the user32 EnableWindow call, which enables or disables mouse and keyboard input to a
 * window given its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnableWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool bEnable);
    }
}
