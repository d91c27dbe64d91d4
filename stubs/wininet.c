/* Stand-in for Windows' wininet.dll under Mono, built into libwininet.so beside newHackGame.exe.
   InternetGetConnectedState answers from this machine: true when a network interface other than
   loopback is up. Description is set to 0. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

int InternetGetConnectedState(int *Description, int ReservedValue)
{
    struct ifaddrs *list, *ifa;
    int connected = 0;
    *Description = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
        if ((ifa->ifa_flags & IFF_UP) && !(ifa->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    return connected;
}
