/*
 * Stand-in for wlanapi.dll, the Windows Native Wi-Fi API (a Wi-Fi adapter is a device).
 *
 * Exports WlanOpenHandle, WlanCloseHandle, WlanEnumInterfaces, WlanScan, WlanGetNetworkBssList
 * and WlanFreeMemory with the Windows calling convention of x64 (the plain C one) and the Windows
 * struct layouts (WLAN_INTERFACE_INFO_LIST, WLAN_BSS_LIST / WLAN_BSS_ENTRY, DOT11_SSID,
 * WLAN_RATE_SET).
 *
 * There is always one interface. Its networks are read, on every WlanGetNetworkBssList, from the
 * text file named by the environment variable SOLDADOR_WLAN_SCAN_FILE; without the variable or the
 * file there are no networks. One network a line, fields separated by commas, '#' starts a comment:
 *
 *   SSID, BSSID, RSSI dBm, centre frequency kHz [, secure 0|1 [, PHY type [, rates in Mbps]]]
 *
 *   e.g.  HomeNet, 00-14-BF-84-94-92, -48, 2412000, 1, 7, 1 2 5.5 11 6 9 12 18
 *
 * The BSSID takes '-' or ':' between the hex pairs. Secure defaults to 1 (privacy bit of the
 * capability information set). PHY type is a DOT11_PHY_TYPE number (default 7, HT). Rates are
 * separated by blanks (default 6 9 12 18 24 36 48 54). WlanScan does nothing: the file is the air.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

#define WLANSTUB_ERROR_SUCCESS 0u
#define WLANSTUB_ERROR_INVALID_HANDLE 6u
#define WLANSTUB_ERROR_NOT_ENOUGH_MEMORY 8u
#define WLANSTUB_ERROR_INVALID_PARAMETER 87u
#define WLANSTUB_ERROR_NOT_FOUND 1168u

#define WLANSTUB_MAX_NETWORKS 256
#define WLANSTUB_MAX_RATES 126

typedef struct
{
    uint32_t Data1;
    uint16_t Data2;
    uint16_t Data3;
    uint8_t Data4[8];
} WLANSTUB_GUID;

typedef struct
{
    WLANSTUB_GUID InterfaceGuid;
    uint16_t strInterfaceDescription[256];   /* WCHAR[WLAN_MAX_NAME_LENGTH] */
    int32_t isState;                         /* WLAN_INTERFACE_STATE */
} WLANSTUB_INTERFACE_INFO;

typedef struct
{
    uint32_t dwNumberOfItems;
    uint32_t dwIndex;
    WLANSTUB_INTERFACE_INFO InterfaceInfo[1];
} WLANSTUB_INTERFACE_INFO_LIST;

typedef struct
{
    uint32_t uSSIDLength;
    uint8_t ucSSID[32];
} WLANSTUB_DOT11_SSID;

typedef struct
{
    uint32_t uRateSetLength;                 /* bytes */
    uint16_t usRateSet[WLANSTUB_MAX_RATES];  /* units of 500 kbps, 0x8000 = basic rate */
} WLANSTUB_RATE_SET;

typedef struct
{
    WLANSTUB_DOT11_SSID dot11Ssid;
    uint32_t uPhyId;
    uint8_t dot11Bssid[6];
    int32_t dot11BssType;                    /* DOT11_BSS_TYPE */
    int32_t dot11BssPhyType;                 /* DOT11_PHY_TYPE */
    int32_t lRssi;
    uint32_t uLinkQuality;
    uint8_t bInRegDomain;
    uint16_t usBeaconPeriod;
    uint64_t ullTimestamp;
    uint64_t ullHostTimestamp;
    uint16_t usCapabilityInformation;
    uint32_t ulChCenterFrequency;            /* kHz */
    WLANSTUB_RATE_SET wlanRateSet;
    uint32_t ulIeOffset;
    uint32_t ulIeSize;
} WLANSTUB_BSS_ENTRY;

typedef struct
{
    uint32_t dwTotalSize;
    uint32_t dwNumberOfItems;
    WLANSTUB_BSS_ENTRY wlanBssEntries[1];
} WLANSTUB_BSS_LIST;

/* The layouts must match Windows byte for byte */
typedef char wlanstub_check_iface[(sizeof(WLANSTUB_INTERFACE_INFO) == 532) ? 1 : -1];
typedef char wlanstub_check_entry[(sizeof(WLANSTUB_BSS_ENTRY) == 360) ? 1 : -1];

static const WLANSTUB_GUID s_wlanstub_guid =
    { 0x5e1dad0au, 0x57a1, 0x4d0e, { 0x9a, 0x11, 0x00, 0x00, 0x5e, 0x1d, 0xad, 0x01 } };

#define WLANSTUB_HANDLE_MAGIC 0x574c414eu   /* "WLAN" */

typedef struct
{
    uint32_t uMagic;
} WLANSTUB_CLIENT;

static int wlanstub_is_handle(void *hClientHandle)
{
    return hClientHandle != NULL && ((WLANSTUB_CLIENT *)hClientHandle)->uMagic == WLANSTUB_HANDLE_MAGIC;
}

static int wlanstub_is_our_interface(const WLANSTUB_GUID *pGuid)
{
    return pGuid != NULL && memcmp(pGuid, &s_wlanstub_guid, sizeof(WLANSTUB_GUID)) == 0;
}

uint32_t WlanOpenHandle(uint32_t dwClientVersion, void *pReserved, uint32_t *pdwNegotiatedVersion, void **phClientHandle)
{
    WLANSTUB_CLIENT *pClient;
    (void)pReserved;
    if ((dwClientVersion != 1 && dwClientVersion != 2) || pdwNegotiatedVersion == NULL || phClientHandle == NULL)
    {
        return WLANSTUB_ERROR_INVALID_PARAMETER;
    }
    pClient = (WLANSTUB_CLIENT *)malloc(sizeof(WLANSTUB_CLIENT));
    if (pClient == NULL)
    {
        return WLANSTUB_ERROR_NOT_ENOUGH_MEMORY;
    }
    pClient->uMagic = WLANSTUB_HANDLE_MAGIC;
    *pdwNegotiatedVersion = dwClientVersion;
    *phClientHandle = pClient;
    return WLANSTUB_ERROR_SUCCESS;
}

uint32_t WlanCloseHandle(void *hClientHandle, void *pReserved)
{
    (void)pReserved;
    if (!wlanstub_is_handle(hClientHandle))
    {
        return WLANSTUB_ERROR_INVALID_HANDLE;
    }
    ((WLANSTUB_CLIENT *)hClientHandle)->uMagic = 0;
    free(hClientHandle);
    return WLANSTUB_ERROR_SUCCESS;
}

void WlanFreeMemory(void *pMemory)
{
    free(pMemory);
}

uint32_t WlanEnumInterfaces(void *hClientHandle, void *pReserved, WLANSTUB_INTERFACE_INFO_LIST **ppInterfaceList)
{
    static const char strDescription[] = "SoldaDor Wi-Fi Stand-in Adapter";
    WLANSTUB_INTERFACE_INFO_LIST *pList;
    size_t i;
    (void)pReserved;
    if (!wlanstub_is_handle(hClientHandle))
    {
        return WLANSTUB_ERROR_INVALID_HANDLE;
    }
    if (ppInterfaceList == NULL)
    {
        return WLANSTUB_ERROR_INVALID_PARAMETER;
    }
    pList = (WLANSTUB_INTERFACE_INFO_LIST *)calloc(1, sizeof(WLANSTUB_INTERFACE_INFO_LIST));
    if (pList == NULL)
    {
        return WLANSTUB_ERROR_NOT_ENOUGH_MEMORY;
    }
    pList->dwNumberOfItems = 1;
    pList->dwIndex = 0;
    pList->InterfaceInfo[0].InterfaceGuid = s_wlanstub_guid;
    for (i = 0; i < sizeof(strDescription) - 1; i++)
    {
        pList->InterfaceInfo[0].strInterfaceDescription[i] = (uint16_t)strDescription[i];
    }
    pList->InterfaceInfo[0].isState = 4;   /* wlan_interface_state_disconnected */
    *ppInterfaceList = pList;
    return WLANSTUB_ERROR_SUCCESS;
}

uint32_t WlanScan(void *hClientHandle, const WLANSTUB_GUID *pInterfaceGuid, const WLANSTUB_DOT11_SSID *pDot11Ssid, const void *pIeData, void *pReserved)
{
    (void)pDot11Ssid;
    (void)pIeData;
    (void)pReserved;
    if (!wlanstub_is_handle(hClientHandle))
    {
        return WLANSTUB_ERROR_INVALID_HANDLE;
    }
    if (pInterfaceGuid == NULL)
    {
        return WLANSTUB_ERROR_INVALID_PARAMETER;
    }
    if (!wlanstub_is_our_interface(pInterfaceGuid))
    {
        return WLANSTUB_ERROR_NOT_FOUND;
    }
    return WLANSTUB_ERROR_SUCCESS;
}

static char *wlanstub_trim(char *s)
{
    char *pEnd;
    while (isspace((unsigned char)*s))
    {
        s++;
    }
    pEnd = s + strlen(s);
    while (pEnd > s && isspace((unsigned char)pEnd[-1]))
    {
        *--pEnd = '\0';
    }
    return s;
}

static int wlanstub_parse_bssid(const char *s, uint8_t *pBssid)
{
    unsigned int a[6];
    int i;
    if (sscanf(s, "%2x%*1[-:]%2x%*1[-:]%2x%*1[-:]%2x%*1[-:]%2x%*1[-:]%2x", &a[0], &a[1], &a[2], &a[3], &a[4], &a[5]) != 6)
    {
        return 0;
    }
    for (i = 0; i < 6; i++)
    {
        pBssid[i] = (uint8_t)a[i];
    }
    return 1;
}

static void wlanstub_set_rates(WLANSTUB_RATE_SET *pRates, const char *strRates)
{
    char strCopy[512];
    char *pTok;
    char *pSave = NULL;
    uint32_t n = 0;
    strncpy(strCopy, strRates, sizeof(strCopy) - 1);
    strCopy[sizeof(strCopy) - 1] = '\0';
    for (pTok = strtok_r(strCopy, " \t", &pSave); pTok != NULL && n < WLANSTUB_MAX_RATES; pTok = strtok_r(NULL, " \t", &pSave))
    {
        double dMbps = atof(pTok);
        if (dMbps > 0)
        {
            pRates->usRateSet[n++] = (uint16_t)(dMbps * 2.0 + 0.5);
        }
    }
    pRates->uRateSetLength = n * (uint32_t)sizeof(uint16_t);
}

/* Reads one line of the scan file into an entry; 0 for a blank, comment or malformed line. */
static int wlanstub_parse_line(char *strLine, WLANSTUB_BSS_ENTRY *pEntry)
{
    char *apField[7];
    int nFields = 0;
    char *p = strLine;
    char *pHash;
    size_t uSsidLength;
    int iRssi;
    int iLinkQuality;
    int bSecure = 1;

    pHash = strchr(strLine, '#');
    if (pHash != NULL)
    {
        *pHash = '\0';
    }
    while (nFields < 7)
    {
        char *pComma = strchr(p, ',');
        apField[nFields++] = p;
        if (pComma == NULL)
        {
            break;
        }
        *pComma = '\0';
        p = pComma + 1;
    }
    if (nFields < 4)
    {
        return 0;
    }

    memset(pEntry, 0, sizeof(*pEntry));
    apField[0] = wlanstub_trim(apField[0]);
    uSsidLength = strlen(apField[0]);
    if (uSsidLength > 32)
    {
        uSsidLength = 32;
    }
    memcpy(pEntry->dot11Ssid.ucSSID, apField[0], uSsidLength);
    pEntry->dot11Ssid.uSSIDLength = (uint32_t)uSsidLength;

    if (!wlanstub_parse_bssid(wlanstub_trim(apField[1]), pEntry->dot11Bssid))
    {
        return 0;
    }
    iRssi = atoi(wlanstub_trim(apField[2]));
    pEntry->lRssi = iRssi;
    pEntry->ulChCenterFrequency = (uint32_t)strtoul(wlanstub_trim(apField[3]), NULL, 10);
    if (pEntry->ulChCenterFrequency == 0)
    {
        return 0;
    }
    if (nFields > 4 && *wlanstub_trim(apField[4]) != '\0')
    {
        bSecure = atoi(apField[4]) != 0;
    }
    pEntry->dot11BssPhyType = 7;   /* dot11_phy_type_ht */
    if (nFields > 5 && *wlanstub_trim(apField[5]) != '\0')
    {
        pEntry->dot11BssPhyType = atoi(apField[5]);
    }
    wlanstub_set_rates(&pEntry->wlanRateSet, (nFields > 6) ? wlanstub_trim(apField[6]) : "6 9 12 18 24 36 48 54");

    /* Link quality as Windows derives it: -100 dBm is 0, -50 dBm and above 100 */
    iLinkQuality = (iRssi + 100) * 2;
    pEntry->uLinkQuality = (uint32_t)(iLinkQuality < 0 ? 0 : (iLinkQuality > 100 ? 100 : iLinkQuality));
    pEntry->uPhyId = 0;
    pEntry->dot11BssType = 1;      /* dot11_BSS_type_infrastructure */
    pEntry->bInRegDomain = 1;
    pEntry->usBeaconPeriod = 100;
    pEntry->usCapabilityInformation = (uint16_t)(0x0001 | (bSecure ? 0x0010 : 0));   /* ESS, Privacy */
    pEntry->ulIeOffset = 0;   /* no information elements */
    pEntry->ulIeSize = 0;
    return 1;
}

uint32_t WlanGetNetworkBssList(void *hClientHandle, const WLANSTUB_GUID *pInterfaceGuid, const WLANSTUB_DOT11_SSID *pDot11Ssid,
                               int32_t dot11BssType, int32_t bSecurityEnabled, void *pReserved, WLANSTUB_BSS_LIST **ppWlanBssList)
{
    WLANSTUB_BSS_ENTRY *pEntries;
    WLANSTUB_BSS_LIST *pList;
    uint32_t n = 0;
    size_t uSize;
    const char *strFile;
    (void)pReserved;
    (void)bSecurityEnabled;   /* only used together with an SSID in Windows */

    if (!wlanstub_is_handle(hClientHandle))
    {
        return WLANSTUB_ERROR_INVALID_HANDLE;
    }
    if (pInterfaceGuid == NULL || ppWlanBssList == NULL || dot11BssType < 1 || dot11BssType > 3)
    {
        return WLANSTUB_ERROR_INVALID_PARAMETER;
    }
    if (!wlanstub_is_our_interface(pInterfaceGuid))
    {
        return WLANSTUB_ERROR_NOT_FOUND;
    }

    pEntries = (WLANSTUB_BSS_ENTRY *)calloc(WLANSTUB_MAX_NETWORKS, sizeof(WLANSTUB_BSS_ENTRY));
    if (pEntries == NULL)
    {
        return WLANSTUB_ERROR_NOT_ENOUGH_MEMORY;
    }
    strFile = getenv("SOLDADOR_WLAN_SCAN_FILE");
    if (strFile != NULL && *strFile != '\0')
    {
        FILE *fp = fopen(strFile, "r");
        if (fp != NULL)
        {
            char strLine[1024];
            while (n < WLANSTUB_MAX_NETWORKS && fgets(strLine, sizeof(strLine), fp) != NULL)
            {
                WLANSTUB_BSS_ENTRY *pEntry = &pEntries[n];
                if (!wlanstub_parse_line(strLine, pEntry))
                {
                    continue;
                }
                /* The SSID filter, when given, works as in Windows: only that network */
                if (pDot11Ssid != NULL && (pDot11Ssid->uSSIDLength != pEntry->dot11Ssid.uSSIDLength
                    || memcmp(pDot11Ssid->ucSSID, pEntry->dot11Ssid.ucSSID, pEntry->dot11Ssid.uSSIDLength) != 0))
                {
                    continue;
                }
                n++;
            }
            fclose(fp);
        }
    }

    uSize = offsetof(WLANSTUB_BSS_LIST, wlanBssEntries) + (n > 0 ? n : 1) * sizeof(WLANSTUB_BSS_ENTRY);
    pList = (WLANSTUB_BSS_LIST *)calloc(1, uSize);
    if (pList == NULL)
    {
        free(pEntries);
        return WLANSTUB_ERROR_NOT_ENOUGH_MEMORY;
    }
    pList->dwTotalSize = (uint32_t)uSize;
    pList->dwNumberOfItems = n;
    if (n > 0)
    {
        memcpy(pList->wlanBssEntries, pEntries, n * sizeof(WLANSTUB_BSS_ENTRY));
    }
    free(pEntries);
    *ppWlanBssList = pList;
    return WLANSTUB_ERROR_SUCCESS;
}
