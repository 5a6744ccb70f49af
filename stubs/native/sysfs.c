/*
 * Shared by the native stand-ins iphlpapi.c (network interfaces) and nanrtl.c (USB devices): reads
 * one line of a Linux sysfs attribute, where the Windows host would answer from its own tables.
 */
#include <stdio.h>
#include <string.h>
#include "sysfs.h"

int read_sysfs_line(const char *pcDir, const char *pcEntry, const char *pcFile, char *pcOut, size_t nOut)
{
    char acPath[512];
    FILE *pFile;
    size_t nLen;

    snprintf(acPath, sizeof(acPath), "%s/%s/%s", pcDir, pcEntry, pcFile);
    pcOut[0] = '\0';
    pFile = fopen(acPath, "r");
    if (pFile == NULL)
    {
        return 0;
    }
    if (fgets(pcOut, (int)nOut, pFile) == NULL)
    {
        pcOut[0] = '\0';
    }
    fclose(pFile);
    nLen = strlen(pcOut);
    while (nLen > 0 && (pcOut[nLen - 1] == '\n' || pcOut[nLen - 1] == '\r'))
    {
        pcOut[--nLen] = '\0';
    }
    return 1;
}
