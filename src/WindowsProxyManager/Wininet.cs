using System;
using System.Runtime.InteropServices;

namespace WindowsProxyManager
{
    /// <summary>
    /// Calls WinINet's InternetSetOption to announce that the stored proxy settings changed.
    /// </summary>
    class Wininet
    {
        const int INTERNET_OPTION_REFRESH = 37;
        const int INTERNET_OPTION_SETTINGS_CHANGED = 39;

        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true)]
        static extern bool InternetSetOption(IntPtr hInternet, int option, IntPtr buffer, int bufferLength);

        public static void refreshSystemProxyConfig()
        {
            // A zero handle targets the process-wide settings; the change notice goes first, then
            // the refresh that rereads them.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SETTINGS_CHANGED, IntPtr.Zero, 0);
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_REFRESH, IntPtr.Zero, 0);
        }
    }
}
