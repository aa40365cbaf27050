/*
 * Reads a numeric command from the first argument and either prints the current user's proxy
 * settings or writes new ones through WindowsRegistry; with no arguments it prints usage and
 * exits.
 */
using System;

namespace WindowsProxyManager
{
    class Program
    {
        const int GET_SYSTEM_PROXY = 1;
        const int SET_SYSTEM_PROXY = 2;

        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Windows Proxy Manager");
                Console.WriteLine();
                Console.WriteLine("1. get system proxy config");
                Console.WriteLine("WindowsProxyManager.exe 1");
                Console.WriteLine();
                Console.WriteLine("2. set system proxy config");
                Console.WriteLine("WindowsProxyManager.exe 2 enable [\"server\"] [\"override\"] [\"autoConfigURL\"]");
                return;
            }

            // Only the first argument selects the command; any number other than 1 or 2 reaches
            // the default branch.
            int command = Convert.ToInt32(args[0]);

            switch (command)
            {
                case GET_SYSTEM_PROXY:
                    WindowsRegistry.getProxyConfig();
                    break;

                case SET_SYSTEM_PROXY:
                    // Absent arguments fall back to 0 and empty strings, so "2" alone disables the
                    // proxy and blanks server, override and auto-config URL.
                    int enable = (args.Length > 1) ? Convert.ToInt32(args[1]) : 0;
                    String server = (args.Length > 2) ? args[2] : "";
                    String proxyOverride = (args.Length > 3) ? args[3] : "";
                    String autoConfigURL = (args.Length > 4) ? args[4] : "";
                    WindowsRegistry.setProxyConfig(enable, server, proxyOverride, autoConfigURL);
                    break;

                default:
                    Console.WriteLine("invalid command {0}", command);
                    break;
            }
            
        }
    }
}
