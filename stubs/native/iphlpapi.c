/*
 * Stand-in for the Windows host's iphlpapi.dll GetAdaptersAddresses (mapped by <dllmap> in
 * SoldaDor.exe.config). Plain: it lists this host's network interfaces (/sys/class/net) as
 * IP_ADAPTER_ADDRESSES records with name, MAC, index, MTU, type and state, and no address
 * lists. The name strings are 8-bit text, as Mono's PtrToStringAuto reads them on Linux.
 * Size protocol as on Windows: 111 (ERROR_BUFFER_OVERFLOW) with the size needed.
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "sysfs.h"

#define ERROR_SUCCESS           0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_BUFFER_OVERFLOW   111
#define ERROR_NO_DATA           232
#define MAX_ADAPTERS            64

typedef struct IP_ADAPTER_ADDRESSES
{
    uint32_t Length;
    uint32_t IfIndex;
    struct IP_ADAPTER_ADDRESSES *Next;
    char *AdapterName;
    void *FirstUnicastAddress;
    void *FirstAnycastAddress;
    void *FirstMulticastAddress;
    void *FirstDnsServerAddress;
    char *DnsSuffix;
    char *Description;
    char *FriendlyName;
    uint8_t PhysicalAddress[8];
    uint32_t PhysicalAddressLength;
    uint32_t Flags;
    uint32_t Mtu;
    uint32_t IfType;
    uint32_t OperStatus;
    uint32_t Ipv6IfIndex;
    uint32_t ZoneIndices[16];
    void *FirstPrefix;
} IP_ADAPTER_ADDRESSES;

typedef struct
{
    char acName[256];
    uint32_t uiIndex;
    uint32_t uiMtu;
    uint32_t uiType;
    uint32_t uiOperStatus;
    uint8_t abMac[8];
    uint32_t uiMacLength;
} HostAdapter;

static int read_sys(const char *pcName, const char *pcFile, char *pcOut, size_t nOut)
{
    return read_sysfs_line("/sys/class/net", pcName, pcFile, pcOut, nOut);
}

static int list_host_adapters(HostAdapter *aoAdapters)
{
    DIR *pDir = opendir("/sys/class/net");
    struct dirent *pEntry;
    char acText[128];
    int iCount = 0;
    unsigned int auiMac[8];
    int iBytes;

    if (pDir == NULL)
    {
        return 0;
    }
    while ((pEntry = readdir(pDir)) != NULL && iCount < MAX_ADAPTERS)
    {
        HostAdapter *pAdapter = &aoAdapters[iCount];
        if (pEntry->d_name[0] == '.')
        {
            continue;
        }
        memset(pAdapter, 0, sizeof(*pAdapter));
        snprintf(pAdapter->acName, sizeof(pAdapter->acName), "%s", pEntry->d_name);
        read_sys(pEntry->d_name, "ifindex", acText, sizeof(acText));
        pAdapter->uiIndex = (uint32_t)strtoul(acText, NULL, 10);
        read_sys(pEntry->d_name, "mtu", acText, sizeof(acText));
        pAdapter->uiMtu = (uint32_t)strtoul(acText, NULL, 10);
        read_sys(pEntry->d_name, "type", acText, sizeof(acText));
        /* ARPHRD_LOOPBACK (772) -> IF_TYPE_SOFTWARE_LOOPBACK, ARPHRD_ETHER (1) -> ETHERNET_CSMACD */
        pAdapter->uiType = (strtoul(acText, NULL, 10) == 772) ? 24 : (strtoul(acText, NULL, 10) == 1 ? 6 : 1);
        read_sys(pEntry->d_name, "operstate", acText, sizeof(acText));
        pAdapter->uiOperStatus = (strcmp(acText, "up") == 0 || strcmp(acText, "unknown") == 0) ? 1 : 2;
        read_sys(pEntry->d_name, "address", acText, sizeof(acText));
        iBytes = sscanf(acText, "%x:%x:%x:%x:%x:%x:%x:%x", &auiMac[0], &auiMac[1], &auiMac[2], &auiMac[3],
                        &auiMac[4], &auiMac[5], &auiMac[6], &auiMac[7]);
        for (pAdapter->uiMacLength = 0; (int)pAdapter->uiMacLength < iBytes; pAdapter->uiMacLength++)
        {
            pAdapter->abMac[pAdapter->uiMacLength] = (uint8_t)auiMac[pAdapter->uiMacLength];
        }
        if (pAdapter->uiType == 24)
        {
            pAdapter->uiMacLength = 0;
        }
        iCount++;
    }
    closedir(pDir);
    return iCount;
}

uint32_t GetAdaptersAddresses(uint32_t uiFamily, uint32_t uiFlags, void *pReserved,
                              IP_ADAPTER_ADDRESSES *pAdapterAddresses, uint32_t *puiSizePointer)
{
    HostAdapter aoAdapters[MAX_ADAPTERS];
    int iCount;
    int i;
    size_t nNeeded;
    char *pcStrings;

    if (puiSizePointer == NULL)
    {
        return ERROR_INVALID_PARAMETER;
    }
    iCount = list_host_adapters(aoAdapters);
    if (iCount == 0)
    {
        return ERROR_NO_DATA;
    }
    nNeeded = sizeof(IP_ADAPTER_ADDRESSES) * (size_t)iCount + 1;
    for (i = 0; i < iCount; i++)
    {
        nNeeded += strlen(aoAdapters[i].acName) + 1;
    }
    if (pAdapterAddresses == NULL || *puiSizePointer < nNeeded)
    {
        *puiSizePointer = (uint32_t)nNeeded;
        return ERROR_BUFFER_OVERFLOW;
    }

    memset(pAdapterAddresses, 0, nNeeded);
    pcStrings = (char *)&pAdapterAddresses[iCount];
    *pcStrings++ = '\0';    /* the empty DNS suffix shared by all records */
    for (i = 0; i < iCount; i++)
    {
        IP_ADAPTER_ADDRESSES *pRecord = &pAdapterAddresses[i];
        size_t nLen = strlen(aoAdapters[i].acName) + 1;

        memcpy(pcStrings, aoAdapters[i].acName, nLen);
        pRecord->Length = (uint32_t)sizeof(IP_ADAPTER_ADDRESSES);
        pRecord->IfIndex = aoAdapters[i].uiIndex;
        pRecord->Next = (i + 1 < iCount) ? &pAdapterAddresses[i + 1] : NULL;
        pRecord->AdapterName = pcStrings;
        pRecord->DnsSuffix = (char *)&pAdapterAddresses[iCount];
        pRecord->Description = pcStrings;
        pRecord->FriendlyName = pcStrings;
        memcpy(pRecord->PhysicalAddress, aoAdapters[i].abMac, sizeof(pRecord->PhysicalAddress));
        pRecord->PhysicalAddressLength = aoAdapters[i].uiMacLength;
        pRecord->Mtu = aoAdapters[i].uiMtu;
        pRecord->IfType = aoAdapters[i].uiType;
        pRecord->OperStatus = aoAdapters[i].uiOperStatus;
        pRecord->Ipv6IfIndex = aoAdapters[i].uiIndex;
        pcStrings += nLen;
    }
    return ERROR_SUCCESS;
}
