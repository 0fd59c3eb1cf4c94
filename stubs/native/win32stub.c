/* Stand-in for the Windows DLLs that Mono lacks (kernel32, wininet, mpr): the few entry points
   the program calls, answered from this machine. Mapped by the dllmap lines of src/App.config. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>

#define ERROR_NO_MORE_ITEMS 259
#define ERROR_NO_NETWORK 1222
#define INTERNET_CONNECTION_LAN 0x2

/* kernel32: the file system holding root, told in 512-byte sectors. */
int GetDiskFreeSpace(const char *root, uint32_t *sectorsPerCluster, uint32_t *bytesPerSector,
                     uint32_t *freeClusters, uint32_t *totalClusters)
{
    struct statvfs st;
    if (root == NULL || statvfs(root, &st) != 0)
        return 0;
    unsigned long cluster = st.f_frsize ? st.f_frsize : st.f_bsize;
    *bytesPerSector = cluster < 512 ? cluster : 512;
    *sectorsPerCluster = cluster / *bytesPerSector;
    *freeClusters = st.f_bavail > UINT32_MAX ? UINT32_MAX : (uint32_t)st.f_bavail;
    *totalClusters = st.f_blocks > UINT32_MAX ? UINT32_MAX : (uint32_t)st.f_blocks;
    return 1;
}

/* wininet: connected when the routing table has a default route that is up. */
int InternetGetConnectedState(uint32_t *flags, uint32_t reserved)
{
    char line[256], iface[64];
    unsigned long dest, gateway, rflags;
    int up = 0;
    FILE *f = fopen("/proc/net/route", "r");
    if (f != NULL)
    {
        while (!up && fgets(line, sizeof line, f) != NULL)
            if (sscanf(line, "%63s %lx %lx %lx", iface, &dest, &gateway, &rflags) == 4 && dest == 0 && (rflags & 1))
                up = 1;
        fclose(f);
    }
    if (flags != NULL)
        *flags = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}

/* mpr: there is no Windows network to browse here. */
uint32_t WNetOpenEnum(uint32_t scope, uint32_t type, uint32_t usage, void *resource, void **handle)
{
    if (handle != NULL)
        *handle = NULL;
    return ERROR_NO_NETWORK;
}

uint32_t WNetEnumResource(void *handle, uint32_t *count, void *buffer, uint32_t *bufferSize)
{
    if (count != NULL)
        *count = 0;
    return ERROR_NO_MORE_ITEMS;
}

uint32_t WNetCloseEnum(void *handle)
{
    return 0;
}
