/* Stand-in for Windows' winInet.dll, which can't be had here: only InternetGetConnectedState, which
 * Program.Main calls through [DllImport("winInet.dll")]. Built as libwinInet.so beside melnonex.exe,
 * where Mono finds it. It does the real check: some network interface other than loopback is up
 * and running. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 2

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *ifa;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa != NULL; ifa = ifa->ifa_next) {
        unsigned int up = IFF_UP | IFF_RUNNING;
        if ((ifa->ifa_flags & up) == up && !(ifa->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    }
    freeifaddrs(list);
    if (connected && flags != NULL)
        *flags = INTERNET_CONNECTION_LAN;
    return connected;
}
