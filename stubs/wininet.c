/* Stand-in for Windows' wininet.dll, a host part that is not here: only the one
   function that Wininet.cs calls. There is no WinINet to tell of the change, so
   it accepts the call and returns TRUE. */
int InternetSetOption(void *hInternet, int option, void *buffer, int bufferLength)
{
    return 1;
}
