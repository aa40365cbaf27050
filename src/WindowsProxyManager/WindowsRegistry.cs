/*
 * Reads and writes four values under the current user's Internet Settings key through
 * Microsoft.Win32.Registry. Reading prints them one per line in a fixed order. Writing replaces
 * all four at once, then has Wininet signal the change so running programs reload it.
 */
using System;

namespace WindowsProxyManager
{
    class WindowsRegistry
    {
        const string IE_KEY_NAME = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        const string PROXY_ENABLE = "ProxyEnable";
        const string PROXY_SERVER = "ProxyServer";
        const string PROXY_OVERRIDE = "ProxyOverride";
        const string AUTO_CONFIG_URL = "AutoConfigURL";

        public static void getProxyConfig()
        {
            // ProxyEnable is unboxed as int, matching the DWORD that setProxyConfig writes; the
            // string values are cast the same way.
            int proxyEnable = (int)Microsoft.Win32.Registry.GetValue(IE_KEY_NAME, PROXY_ENABLE, 0);
            string proxyServer = (string)Microsoft.Win32.Registry.GetValue(IE_KEY_NAME, PROXY_SERVER, "");
            string proxyOverride = (string)Microsoft.Win32.Registry.GetValue(IE_KEY_NAME, PROXY_OVERRIDE, "");
            string autoConfigURL = (string)Microsoft.Win32.Registry.GetValue(IE_KEY_NAME, AUTO_CONFIG_URL, "");
            Console.WriteLine(proxyEnable);
            Console.WriteLine(proxyServer);
            Console.WriteLine(proxyOverride);
            Console.WriteLine(autoConfigURL);
        }

        public static void setProxyConfig(int enable = 0, 
            String server = "", 
            String proxyOverride = "", 
            String autoConfigURL = "")
        {
            // Anything but 0 or 1 becomes 0, so an input of 5 disables the proxy.
            if (enable != 0 && enable != 1)
            {
                enable = 0;
            }
            
            // An int argument makes SetValue store a DWORD, while the three strings are stored as
            // string values.
            Microsoft.Win32.Registry.SetValue(IE_KEY_NAME, PROXY_ENABLE, enable);

            // Empty arguments overwrite the existing values with empty strings rather than leaving
            // them unchanged.
            Microsoft.Win32.Registry.SetValue(IE_KEY_NAME, PROXY_SERVER, server);
            Microsoft.Win32.Registry.SetValue(IE_KEY_NAME, PROXY_OVERRIDE, proxyOverride);
            Microsoft.Win32.Registry.SetValue(IE_KEY_NAME, AUTO_CONFIG_URL, autoConfigURL);

            // The notification comes after all four writes, so the reload sees the complete new
            // configuration.
            Wininet.refreshSystemProxyConfig();
        }
    }
}
