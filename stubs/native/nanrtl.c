/*
 * Stand-in for nan-rtl-lib-v2.dll, the RTL-SDR dongle library (a device; mapped by <dllmap>
 * in SoldaDor.exe.config). Plain: it looks for RTL2832U dongles on the USB bus as the real
 * library would (/sys/bus/usb/devices, vendor 0bda, products 2832/2838) but carries no USB
 * driver, so no dongle can be opened and nanrtl_IsAvailable answers 0; the program then takes
 * its own demo path. No scan data is made up: the data calls return 0 entries.
 * It keeps what the program hands it: the message ids (nanrtl_WM_NAN_*), the GUI-ready flag
 * and the callback, which nanrtl_CallbackToGUI calls.
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "sysfs.h"

#define NANRTL_STRING_SIZE 256

typedef int (*NanRtlCallback)(int iMsgID, int iParam);

static NanRtlCallback s_pfnCallback = NULL;
static uint32_t s_uiMsgSubscanCompleted = 0;
static uint32_t s_uiMsgScanDataCompleted = 0;
static uint32_t s_uiMsgDeviceUnhealthy = 0;
static uint32_t s_uiMsgNonFatalError = 0;
static uint32_t s_uiMsgRetuneFailed = 0;
static int s_iIsGuiReady = 0;
static uint32_t s_uiErrorCode = 0;

static int read_usb_attr(const char *pcDevice, const char *pcAttr, char *pcOut, size_t nOut)
{
    return read_sysfs_line("/sys/bus/usb/devices", pcDevice, pcAttr, pcOut, nOut);
}

/* Counts the RTL2832U dongles on the USB bus; the first one's sysfs name goes to pcFirst. */
static uint32_t find_dongles(char *pcFirst, size_t nFirst)
{
    DIR *pDir = opendir("/sys/bus/usb/devices");
    struct dirent *pEntry;
    char acVendor[16];
    char acProduct[16];
    uint32_t uiCount = 0;

    if (pcFirst != NULL)
    {
        pcFirst[0] = '\0';
    }
    if (pDir == NULL)
    {
        return 0;
    }
    while ((pEntry = readdir(pDir)) != NULL)
    {
        if (!read_usb_attr(pEntry->d_name, "idVendor", acVendor, sizeof(acVendor))
            || !read_usb_attr(pEntry->d_name, "idProduct", acProduct, sizeof(acProduct)))
        {
            continue;
        }
        if (strcmp(acVendor, "0bda") == 0 && (strcmp(acProduct, "2832") == 0 || strcmp(acProduct, "2838") == 0))
        {
            if (uiCount == 0 && pcFirst != NULL)
            {
                snprintf(pcFirst, nFirst, "%s", pEntry->d_name);
            }
            uiCount++;
        }
    }
    closedir(pDir);
    return uiCount;
}

/* Copies a USB string of the first dongle ("" when there is none). */
static uint32_t first_dongle_string(const char *pcAttr, char *pcOut)
{
    char acDevice[256];
    if (pcOut == NULL)
    {
        return 0;
    }
    pcOut[0] = '\0';
    if (find_dongles(acDevice, sizeof(acDevice)) == 0)
    {
        return 0;
    }
    read_usb_attr(acDevice, pcAttr, pcOut, NANRTL_STRING_SIZE);
    return (uint32_t)strlen(pcOut);
}

uint32_t nanrtl_ForceDllToLoad(void)
{
    return 0;
}

uint32_t nanrtl_SetIsGuiReady(int iTrueFalse)
{
    s_iIsGuiReady = iTrueFalse;
    return 0;
}

uint32_t nanrtl_GetDeviceCount(void)
{
    return find_dongles(NULL, 0);
}

uint32_t nanrtl_CheckDongle(void)
{
    return find_dongles(NULL, 0);
}

/* No USB driver in this stand-in: a dongle that is present still cannot be opened. */
uint32_t nanrtl_GetCanBeOpened(void)
{
    return 0;
}

uint32_t nanrtl_IsAvailable(void)
{
    return (nanrtl_GetDeviceCount() > 0 && nanrtl_GetCanBeOpened() != 0) ? 1 : 0;
}

uint32_t nanrtl_Open(intptr_t hwndMainForm)
{
    return nanrtl_IsAvailable() ? 0 : 1;
}

uint32_t nanrtl_Close(void)
{
    return 0;
}

uint32_t nanrtl_IsScanning(void)
{
    return 0;
}

uint32_t nanrtl_GetErrorCode(void)
{
    return s_uiErrorCode;
}

uint32_t nanrtl_GetCurrentTune(void)
{
    return 0;
}

uint32_t nanrtl_GetTuneCount(void)
{
    return 0;
}

uint32_t nanrtl_StopDaqThread(void)
{
    return 0;
}

/* Nothing can scan without an open dongle. */
uint32_t nanrtl_StartDaqThread(int iScanMode, int iStartFreqMHz, int iEndFreqMHz, int iStepHZ,
                               int iGain, int iIntervalSec, int iSingleScan)
{
    return 1;
}

uint32_t nanrtl_GetScanData(int64_t *ai64FreqsHz, int32_t *aiSignalStrengthsDbm, int iMaxSize)
{
    return 0;
}

uint32_t nanrtl_GetSubscanData(int64_t *ai64FreqsHz, int32_t *aiSignalStrengthsDbm, int iMaxSize)
{
    return 0;
}

uint32_t nanrtl_GetVendor(char *acVendor)
{
    return first_dongle_string("manufacturer", acVendor);
}

uint32_t nanrtl_GetProduct(char *acProduct)
{
    return first_dongle_string("product", acProduct);
}

uint32_t nanrtl_GetSerialNumber(char *acSerialNumber)
{
    return first_dongle_string("serial", acSerialNumber);
}

uint32_t nanrtl_GetDeviceName(char *acDeviceName)
{
    return first_dongle_string("product", acDeviceName);
}

void nanrtl_WM_NAN_SUBSCAN_COMPLETED(uint32_t uiMessageID)
{
    s_uiMsgSubscanCompleted = uiMessageID;
}

void nanrtl_WM_NAN_SCANDATA_COMPLETED(uint32_t uiMessageID)
{
    s_uiMsgScanDataCompleted = uiMessageID;
}

void nanrtl_WM_NAN_DEVICEUNHEALTHY(uint32_t uiMessageID)
{
    s_uiMsgDeviceUnhealthy = uiMessageID;
}

void nanrtl_WM_NAN_NONFATALERROR(uint32_t uiMessageID)
{
    s_uiMsgNonFatalError = uiMessageID;
}

void nanrtl_WM_NAN_RETUNEFAILED(uint32_t uiMessageID)
{
    s_uiMsgRetuneFailed = uiMessageID;
}

void nanrtl_SetCallback(NanRtlCallback pfnCallback)
{
    s_pfnCallback = pfnCallback;
}

void nanrtl_CallbackToGUI(int iMsgID, int iParam)
{
    if (s_pfnCallback != NULL)
    {
        s_pfnCallback(iMsgID, iParam);
    }
}
