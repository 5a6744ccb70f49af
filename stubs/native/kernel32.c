/*
 * Stand-in for the Windows host's kernel32.dll (mapped by <dllmap> in SoldaDor.exe.config).
 * GetPrivateProfileString / WritePrivateProfileString do the real work on INI files, as
 * Windows does: sections and keys match without regard to case, a NULL section lists the
 * sections, a NULL key lists the keys of a section, a NULL value deletes a key, a NULL key
 * deletes a section. Backslash paths are taken as '/' and a file name that differs only
 * in case is found, as on the Windows file system.
 * LoadLibraryA / FreeLibrary / GetModuleHandleA / GetModuleFileName are plain: the modules
 * this host provides (the system DLLs served by this library and the C runtime) count as
 * present; no Windows DLL can be loaded here.
 * Strings arrive as 8-bit (UTF-8) text: Mono marshals the DllImports as written (no CharSet
 * or CharSet.Ansi) that way on Linux.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

/* ---------------------------------------------------------------- paths */

/* Turns a Windows-style path into a host path and, when no file has exactly that name,
   picks the one in the same folder whose name differs only in case. */
static void ini_host_path(const char *pcPath, char *pcOut, size_t nOut)
{
    size_t i;
    char *pcSlash;
    DIR *pDir;
    struct dirent *pEntry;

    snprintf(pcOut, nOut, "%s", pcPath);
    for (i = 0; pcOut[i] != '\0'; i++)
    {
        if (pcOut[i] == '\\')
        {
            pcOut[i] = '/';
        }
    }
    if (access(pcOut, F_OK) == 0)
    {
        return;
    }
    pcSlash = strrchr(pcOut, '/');
    if (pcSlash == NULL)
    {
        return;
    }
    *pcSlash = '\0';
    pDir = opendir(pcOut[0] != '\0' ? pcOut : "/");
    *pcSlash = '/';
    if (pDir == NULL)
    {
        return;
    }
    while ((pEntry = readdir(pDir)) != NULL)
    {
        if (strcasecmp(pEntry->d_name, pcSlash + 1) == 0)
        {
            snprintf(pcSlash + 1, nOut - (size_t)(pcSlash + 1 - pcOut), "%s", pEntry->d_name);
            break;
        }
    }
    closedir(pDir);
}

/* ---------------------------------------------------------------- file as lines */

typedef struct
{
    char **apcLines;
    int iCount;
    int iCapacity;
    int bCrLf;
} IniLines;

static void ini_add_line(IniLines *pLines, int iAt, const char *pcText, size_t nLen)
{
    char *pcCopy = (char *)malloc(nLen + 1);
    memcpy(pcCopy, pcText, nLen);
    pcCopy[nLen] = '\0';
    if (pLines->iCount == pLines->iCapacity)
    {
        pLines->iCapacity = pLines->iCapacity ? pLines->iCapacity * 2 : 32;
        pLines->apcLines = (char **)realloc(pLines->apcLines, sizeof(char *) * (size_t)pLines->iCapacity);
    }
    memmove(&pLines->apcLines[iAt + 1], &pLines->apcLines[iAt], sizeof(char *) * (size_t)(pLines->iCount - iAt));
    pLines->apcLines[iAt] = pcCopy;
    pLines->iCount++;
}

static void ini_remove_line(IniLines *pLines, int iAt)
{
    free(pLines->apcLines[iAt]);
    memmove(&pLines->apcLines[iAt], &pLines->apcLines[iAt + 1], sizeof(char *) * (size_t)(pLines->iCount - iAt - 1));
    pLines->iCount--;
}

static void ini_free(IniLines *pLines)
{
    int i;
    for (i = 0; i < pLines->iCount; i++)
    {
        free(pLines->apcLines[i]);
    }
    free(pLines->apcLines);
    memset(pLines, 0, sizeof(*pLines));
}

/* Returns 0 when the file cannot be read. */
static int ini_load(const char *pcHostPath, IniLines *pLines)
{
    FILE *pFile;
    char *pcData;
    long lSize;
    long lStart = 0;
    long i;

    memset(pLines, 0, sizeof(*pLines));
    pLines->bCrLf = 1;
    pFile = fopen(pcHostPath, "rb");
    if (pFile == NULL)
    {
        return 0;
    }
    fseek(pFile, 0, SEEK_END);
    lSize = ftell(pFile);
    fseek(pFile, 0, SEEK_SET);
    pcData = (char *)malloc((size_t)lSize + 1);
    lSize = (long)fread(pcData, 1, (size_t)lSize, pFile);
    fclose(pFile);
    pcData[lSize] = '\0';

    pLines->bCrLf = (strstr(pcData, "\r\n") != NULL || strchr(pcData, '\n') == NULL);
    for (i = 0; i <= lSize; i++)
    {
        if (i == lSize || pcData[i] == '\n')
        {
            long lEnd = i;
            if (lEnd > lStart && pcData[lEnd - 1] == '\r')
            {
                lEnd--;
            }
            if (i < lSize || lEnd > lStart)
            {
                ini_add_line(pLines, pLines->iCount, pcData + lStart, (size_t)(lEnd - lStart));
            }
            lStart = i + 1;
        }
    }
    free(pcData);
    return 1;
}

static int ini_save(const char *pcHostPath, const IniLines *pLines)
{
    int i;
    FILE *pFile = fopen(pcHostPath, "wb");
    if (pFile == NULL)
    {
        return 0;
    }
    for (i = 0; i < pLines->iCount; i++)
    {
        fputs(pLines->apcLines[i], pFile);
        fputs(pLines->bCrLf ? "\r\n" : "\n", pFile);
    }
    return fclose(pFile) == 0;
}

/* ---------------------------------------------------------------- line parsing */

/* Copies the trimmed span [pcStart, pcEnd) into pcOut. */
static void ini_trim_copy(const char *pcStart, const char *pcEnd, char *pcOut, size_t nOut)
{
    size_t nLen;
    while (pcStart < pcEnd && isspace((unsigned char)*pcStart))
    {
        pcStart++;
    }
    while (pcEnd > pcStart && isspace((unsigned char)pcEnd[-1]))
    {
        pcEnd--;
    }
    nLen = (size_t)(pcEnd - pcStart);
    if (nLen >= nOut)
    {
        nLen = nOut - 1;
    }
    memcpy(pcOut, pcStart, nLen);
    pcOut[nLen] = '\0';
}

/* Returns 1 and the name when the line is a [section] header. */
static int ini_section_of(const char *pcLine, char *pcName, size_t nName)
{
    const char *pcOpen = pcLine;
    const char *pcClose;
    while (isspace((unsigned char)*pcOpen))
    {
        pcOpen++;
    }
    if (*pcOpen != '[')
    {
        return 0;
    }
    pcClose = strchr(pcOpen, ']');
    if (pcClose == NULL)
    {
        return 0;
    }
    ini_trim_copy(pcOpen + 1, pcClose, pcName, nName);
    return 1;
}

/* Returns 1 with key (and value, quotes stripped) when the line is key=value. */
static int ini_key_of(const char *pcLine, char *pcKey, size_t nKey, char *pcValue, size_t nValue)
{
    const char *pcEquals;
    const char *pcFirst = pcLine;
    size_t nLen;
    while (isspace((unsigned char)*pcFirst))
    {
        pcFirst++;
    }
    if (*pcFirst == ';' || *pcFirst == '[' || *pcFirst == '\0')
    {
        return 0;
    }
    pcEquals = strchr(pcFirst, '=');
    if (pcEquals == NULL)
    {
        return 0;
    }
    ini_trim_copy(pcFirst, pcEquals, pcKey, nKey);
    if (pcValue != NULL)
    {
        ini_trim_copy(pcEquals + 1, pcEquals + strlen(pcEquals), pcValue, nValue);
        nLen = strlen(pcValue);
        if (nLen >= 2 && (pcValue[0] == '"' || pcValue[0] == '\'') && pcValue[nLen - 1] == pcValue[0])
        {
            memmove(pcValue, pcValue + 1, nLen - 2);
            pcValue[nLen - 2] = '\0';
        }
    }
    return 1;
}

/* Index of the header line of the section, or -1. */
static int ini_find_section(const IniLines *pLines, const char *pcSection)
{
    int i;
    char acName[1024];
    for (i = 0; i < pLines->iCount; i++)
    {
        if (ini_section_of(pLines->apcLines[i], acName, sizeof(acName)) && strcasecmp(acName, pcSection) == 0)
        {
            return i;
        }
    }
    return -1;
}

/* Index of the line after the last line of the section that starts at iHeader. */
static int ini_section_end(const IniLines *pLines, int iHeader)
{
    int i;
    char acName[1024];
    for (i = iHeader + 1; i < pLines->iCount; i++)
    {
        if (ini_section_of(pLines->apcLines[i], acName, sizeof(acName)))
        {
            break;
        }
    }
    return i;
}

/* ---------------------------------------------------------------- buffer output */

/* Appends one name to a double-NUL-terminated list; returns 0 once the buffer is full. */
static int ini_list_add(char *pcBuffer, uint32_t nSize, uint32_t *pnUsed, const char *pcName)
{
    size_t nLen = strlen(pcName);
    if (*pnUsed + nLen + 2 > nSize)
    {
        size_t nFit = (nSize >= *pnUsed + 2) ? nSize - *pnUsed - 2 : 0;
        memcpy(pcBuffer + *pnUsed, pcName, nFit);
        *pnUsed += (uint32_t)nFit;
        return 0;
    }
    memcpy(pcBuffer + *pnUsed, pcName, nLen + 1);
    *pnUsed += (uint32_t)nLen + 1;
    return 1;
}

static uint32_t ini_list_end(char *pcBuffer, uint32_t nSize, uint32_t nUsed, int bComplete)
{
    if (nSize < 2)
    {
        if (nSize == 1)
        {
            pcBuffer[0] = '\0';
        }
        return 0;
    }
    if (!bComplete)
    {
        pcBuffer[nSize - 2] = '\0';
        pcBuffer[nSize - 1] = '\0';
        return nSize - 2;
    }
    pcBuffer[nUsed] = '\0';
    if (nUsed == 0)
    {
        pcBuffer[1] = '\0';
    }
    return nUsed;
}

static uint32_t ini_copy_value(char *pcBuffer, uint32_t nSize, const char *pcValue)
{
    size_t nLen = strlen(pcValue);
    if (nSize == 0)
    {
        return 0;
    }
    if (nLen > nSize - 1)
    {
        nLen = nSize - 1;
    }
    memcpy(pcBuffer, pcValue, nLen);
    pcBuffer[nLen] = '\0';
    return (uint32_t)nLen;
}

/* ---------------------------------------------------------------- exports */

uint32_t GetPrivateProfileString(const char *pcSection, const char *pcKey, const char *pcDefault,
                                 char *pcReturned, uint32_t nSize, const char *pcFileName)
{
    IniLines oLines;
    char acPath[4096];
    char acName[1024];
    char acValue[8192];
    char acDefault[8192];
    uint32_t nUsed = 0;
    int bComplete = 1;
    int i;
    int iHeader;
    int iEnd;

    if (pcReturned == NULL)
    {
        return 0;
    }
    /* As on Windows, trailing blanks of the default are dropped. */
    snprintf(acDefault, sizeof(acDefault), "%s", pcDefault ? pcDefault : "");
    for (i = (int)strlen(acDefault); i > 0 && isspace((unsigned char)acDefault[i - 1]); i--)
    {
        acDefault[i - 1] = '\0';
    }
    ini_host_path(pcFileName ? pcFileName : "win.ini", acPath, sizeof(acPath));
    if (!ini_load(acPath, &oLines))
    {
        if (pcSection == NULL || pcKey == NULL)
        {
            return ini_list_end(pcReturned, nSize, 0, 1);
        }
        return ini_copy_value(pcReturned, nSize, acDefault);
    }

    if (pcSection == NULL)
    {
        for (i = 0; i < oLines.iCount && bComplete; i++)
        {
            if (ini_section_of(oLines.apcLines[i], acName, sizeof(acName)))
            {
                bComplete = ini_list_add(pcReturned, nSize, &nUsed, acName);
            }
        }
        ini_free(&oLines);
        return ini_list_end(pcReturned, nSize, nUsed, bComplete);
    }

    iHeader = ini_find_section(&oLines, pcSection);
    iEnd = (iHeader < 0) ? iHeader : ini_section_end(&oLines, iHeader);
    if (pcKey == NULL)
    {
        for (i = iHeader + 1; iHeader >= 0 && i < iEnd && bComplete; i++)
        {
            if (ini_key_of(oLines.apcLines[i], acName, sizeof(acName), NULL, 0))
            {
                bComplete = ini_list_add(pcReturned, nSize, &nUsed, acName);
            }
        }
        ini_free(&oLines);
        return ini_list_end(pcReturned, nSize, nUsed, bComplete);
    }

    for (i = iHeader + 1; iHeader >= 0 && i < iEnd; i++)
    {
        if (ini_key_of(oLines.apcLines[i], acName, sizeof(acName), acValue, sizeof(acValue)) && strcasecmp(acName, pcKey) == 0)
        {
            ini_free(&oLines);
            return ini_copy_value(pcReturned, nSize, acValue);
        }
    }
    ini_free(&oLines);
    return ini_copy_value(pcReturned, nSize, acDefault);
}

/* Returns a BOOL widened to the register: the callers declare it both as int and as long. */
long WritePrivateProfileString(const char *pcSection, const char *pcKey, const char *pcValue, const char *pcFileName)
{
    IniLines oLines;
    char acPath[4096];
    char acName[1024];
    char acLine[16384];
    int iHeader;
    int iEnd;
    int i;
    long lResult;

    if (pcSection == NULL)
    {
        return 0;
    }
    ini_host_path(pcFileName ? pcFileName : "win.ini", acPath, sizeof(acPath));
    ini_load(acPath, &oLines);

    iHeader = ini_find_section(&oLines, pcSection);
    if (pcKey == NULL)
    {
        if (iHeader >= 0)
        {
            iEnd = ini_section_end(&oLines, iHeader);
            for (i = iEnd - 1; i >= iHeader; i--)
            {
                ini_remove_line(&oLines, i);
            }
        }
    }
    else
    {
        int iFound = -1;
        if (iHeader < 0 && pcValue == NULL)
        {
            ini_free(&oLines);
            return 1;
        }
        if (iHeader < 0)
        {
            snprintf(acLine, sizeof(acLine), "[%s]", pcSection);
            ini_add_line(&oLines, oLines.iCount, acLine, strlen(acLine));
            iHeader = oLines.iCount - 1;
        }
        iEnd = ini_section_end(&oLines, iHeader);
        for (i = iHeader + 1; i < iEnd; i++)
        {
            if (ini_key_of(oLines.apcLines[i], acName, sizeof(acName), NULL, 0) && strcasecmp(acName, pcKey) == 0)
            {
                iFound = i;
                break;
            }
        }
        if (pcValue == NULL)
        {
            if (iFound >= 0)
            {
                ini_remove_line(&oLines, iFound);
            }
        }
        else
        {
            snprintf(acLine, sizeof(acLine), "%s=%s", pcKey, pcValue);
            if (iFound >= 0)
            {
                ini_remove_line(&oLines, iFound);
                ini_add_line(&oLines, iFound, acLine, strlen(acLine));
            }
            else
            {
                /* New keys go after the last non-blank line of the section. */
                while (iEnd - 1 > iHeader && oLines.apcLines[iEnd - 1][strspn(oLines.apcLines[iEnd - 1], " \t")] == '\0')
                {
                    iEnd--;
                }
                ini_add_line(&oLines, iEnd, acLine, strlen(acLine));
            }
        }
    }

    lResult = ini_save(acPath, &oLines);
    ini_free(&oLines);
    return lResult;
}

/* ---------------------------------------------------------------- modules (plain) */

static const char *s_apcHostModules[] =
{
    "kernel32", "user32", "iphlpapi", "wlanapi", "nan-rtl-lib-v2", "msvcr100", "msvcrt"
};
#define HOST_MODULE_COUNT ((int)(sizeof(s_apcHostModules) / sizeof(s_apcHostModules[0])))

/* Handle of a module this host provides, by file or module name, or 0. */
static int host_module_handle(const char *pcName)
{
    const char *pcBase;
    char acBase[256];
    size_t nLen;
    int i;

    if (pcName == NULL)
    {
        return 0;
    }
    pcBase = pcName + strlen(pcName);
    while (pcBase > pcName && pcBase[-1] != '\\' && pcBase[-1] != '/')
    {
        pcBase--;
    }
    snprintf(acBase, sizeof(acBase), "%s", pcBase);
    nLen = strlen(acBase);
    if (nLen > 4 && strcasecmp(acBase + nLen - 4, ".dll") == 0)
    {
        acBase[nLen - 4] = '\0';
    }
    for (i = 0; i < HOST_MODULE_COUNT; i++)
    {
        if (strcasecmp(acBase, s_apcHostModules[i]) == 0)
        {
            return (i + 1) << 16;
        }
    }
    return 0;
}

intptr_t GetModuleHandleA(const char *pcModuleName)
{
    return host_module_handle(pcModuleName);
}

intptr_t LoadLibraryA(const char *pcLibFileName)
{
    return host_module_handle(pcLibFileName);
}

int FreeLibrary(intptr_t hLibModule)
{
    intptr_t iIndex = hLibModule >> 16;
    return (hLibModule != 0 && (hLibModule & 0xFFFF) == 0 && iIndex >= 1 && iIndex <= HOST_MODULE_COUNT) ? 1 : 0;
}

uint32_t GetModuleFileName(intptr_t hModule, char *pcFilename, uint32_t nSize)
{
    char acPath[4096];
    Dl_info oInfo;
    ssize_t nLen;

    acPath[0] = '\0';
    if (hModule == 0)
    {
        nLen = readlink("/proc/self/exe", acPath, sizeof(acPath) - 1);
        acPath[nLen > 0 ? nLen : 0] = '\0';
    }
    else if (FreeLibrary(hModule) && dladdr((void *)&GetModuleFileName, &oInfo) && oInfo.dli_fname != NULL)
    {
        snprintf(acPath, sizeof(acPath), "%s", oInfo.dli_fname);
    }
    if (acPath[0] == '\0' || pcFilename == NULL || nSize == 0)
    {
        return 0;
    }
    nLen = (ssize_t)strlen(acPath);
    if ((uint32_t)nLen >= nSize)
    {
        memcpy(pcFilename, acPath, nSize - 1);
        pcFilename[nSize - 1] = '\0';
        return nSize;
    }
    memcpy(pcFilename, acPath, (size_t)nLen + 1);
    return (uint32_t)nLen;
}
